/*
 * Extension methods that build and style chart series from PointObj lists. Series are created by
 * name with the legend text equal to that name, and later steps find them again by that legend.
 * AddChartSeries or AddChartSeriesPointAndLine creates the series, CreateChartPoints or
 * CreateChartBubbles fills them, and the grid-based setters restyle them. Each DataPoint keeps its
 * PointObj in Tag, and GetSeriesDatapoint lets callers recover that point after a mouse hit test.
 */
using System.Windows.Forms.DataVisualization.Charting;

namespace ObdeVik
{
    public static class ExtChart
    {
        /// <summary>
        /// Tag keeps the source PointObj, so a hit-tested point leads back to its data.
        /// </summary>
        public static void AddDataPoint(this Series s, PointObj po)
        {
            DataPoint p = new();
            p.XValue = po.x;
            p.SetValueY(po.y);
            p.Tag = po;
            s.Points.Add(p);
        }


        /// <summary>
        /// Every series first gets a random colour. A series whose legend equals a row's column 2
        /// text then takes that row's column 0 back colour, and the first matching row wins. Series
        /// with no matching row keep the random colour.
        /// </summary>
        public static void SetColorsFrom(this Chart chart, DataGridView dgv, Random randomGenerator)
        {
            foreach (Series s in chart.Series)
            {
                s.Color = ExtColor.GetRandomColor(0.8f);
            }

            foreach (Series s in chart.Series)
            {
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    if (r.Cells[2].Value.ToString() == s.LegendText)
                    {
                        s.Color = r.Cells[0].Style.BackColor;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Column 3 must name a MarkerStyle member, or Enum.Parse throws. There is no break, so
        /// when several rows match the legend, the last one decides.
        /// </summary>
        public static void SetMarkerStyleFrom(this Chart chart, DataGridView dgv)
        {
            foreach (Series s in chart.Series)
            {
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    if (s.LegendText == r.Cells[2].Value.ToString())
                    {
                        s.MarkerStyle = (MarkerStyle)Enum.Parse(typeof(MarkerStyle), r.Cells[3].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// With no points, this returns double.MaxValue and the max getters return double.MinValue.
        /// The Y getters read only the first Y value of each point.
        /// </summary>
        public static double GetMinXFromChart(this Chart chart)
        {
            double min = double.MaxValue;
            foreach (Series s in chart.Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    if (p.XValue < min)
                        min = p.XValue;
                }
            }
            return min;
        }
        public static double GetMaxXFromChart(this Chart chart)
        {
            double max = double.MinValue;
            foreach (Series s in chart.Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    if (p.XValue > max)
                        max = p.XValue;
                }
            }
            return max;
        }
        public static double GetMinYFromChart(this Chart chart)
        {
            double min = double.MaxValue;
            foreach (Series s in chart.Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    if (p.YValues[0] < min)
                        min = p.YValues[0];
                }
            }
            return min;
        }
        public static double GetMaxYFromChart(this Chart chart)
        {
            double max = double.MinValue;
            foreach (Series s in chart.Series)
            {
                foreach (DataPoint p in s.Points)
                {
                    if (p.YValues[0] > max)
                        max = p.YValues[0];
                }
            }
            return max;
        }

        /// <summary>
        /// Returns null, with s set to null, when the chart has no series, the hit is not on a data
        /// point, or HitTest throws.
        /// </summary>
        public static DataPoint? GetSeriesDatapoint(this Chart chart, MouseEventArgs e, out Series s)
        {
            DataPoint? dp = null;
            s = null;
            if (chart.Series.Count == 0) return null;
            try
            {
                // Call HitTest
              
                var hit = chart.HitTest(e.X, e.Y);
                if (hit.ChartElementType == ChartElementType.DataPoint)
                {
                    dp = hit.Series.Points[hit.PointIndex];
                    s = hit.Series;
                }
            }
            catch
            {
               
                return null;
            }



            return dp;
           
        }
        /// <summary>
        /// Shows one square per series and time bucket, sized by how many points fell into that
        /// bucket. AddChartSeries runs first only so that each legend has a series index to use in
        /// the key. Those series are then replaced by a single series named seriesName in colour
        /// col.
        /// </summary>
        public static void CreateChartBubbles(this Chart chart, int maxSeries, List<PointObj> listPoints, int intervalMinutes,
            string seriesName, Color col, int limit = Int32.MaxValue)
        {
            AddChartSeries(chart, maxSeries, listPoints, new(), SeriesChartType.Point,
                              ChartValueType.DateTime, MarkerStyle.Square, "");
            Dictionary<long, PointObj> dic = new();
            foreach (var pointObj in listPoints)
            {
                DateTime dt = DateTime.FromOADate(pointObj.x);
                long bucketKey = chart.Series.IndexOf(pointObj.sLegendText);
                // The key is built from decimal digit fields: index times 10^12+1, year times
                // 10^8, month times 10^6, day times 10^4, hour times 100, then the minute slot.
                // With intervalMinutes 15, minute 37 gives slot 2, so minutes 30 to 44 of one hour
                // share a key. An intervalMinutes of 0 throws on the division.
                bucketKey += bucketKey * 1000 * 1000 * 1000 * 1000L;
                bucketKey += dt.Year * 1000 * 100 * 1000L;
                bucketKey += dt.Month * 1000 * 1000L;
                bucketKey += dt.Day * 10 * 1000L;
                bucketKey += dt.Hour * 100L;
                bucketKey += dt.Minute / intervalMinutes;
                // The first point of a bucket stands for the whole bucket, and its count field is
                // overwritten on the caller's object.
                if (!dic.ContainsKey(bucketKey))
                {
                    dic.Add(bucketKey, pointObj);
                    dic[bucketKey].count = 1;
                }
                else
                {
                    dic[bucketKey].count++;
                }
            }

            chart.Series.Clear();
            CreateSeries(chart, seriesName, SeriesChartType.Point, ChartValueType.DateTime, MarkerStyle.Square, col);
            int count = dic.Keys.Count - limit;
            foreach (Series series in chart.Series)
            {
                series.Points.Clear();
                foreach (var key in dic.Keys)
                {
                    if (count <= 0)
                    {
                        series.AddDataPoint(dic[key]);
                        // The size is 1 plus twice the truncated natural log of the count: 1 point
                        // gives 1, 3 points give 3, and 10 points give 5.
                        series.Points[^1].MarkerSize = 1 + (int)Math.Log(dic[key].count) + (int)Math.Log(dic[key].count);
                    }

                    count--;
                }
            }
        }

        /// <summary>
        /// The skip counter drops on every point, whether filtered or not, so limit keeps the last
        /// limit entries of the whole list. With 10 points and limit 3, only indices 7 to 9 can be
        /// drawn. A point goes to each series whose legend starts with the point's own legend, so a
        /// name's points series and line series both receive it.
        /// </summary>
        public static void CreateChartPoints(this Chart chart, List<PointObj> listPoints, int limit = Int32.MaxValue,
            bool addSameToEachSeries = false, bool skipZero = false)
        {
            foreach (Series s in chart.Series)
            {
                s.Points.Clear();
                int count = listPoints.Count - limit;

                foreach (PointObj po in listPoints)
                {
                    if (!skipZero || po.y != 0d)
                    {
                        if (addSameToEachSeries || s.LegendText.StartsWith(po.sLegendText))
                        {
                            if (count <= 0)
                                s.AddDataPoint(po);
                        }
                    }
                    count--;
                }
            }


        }


        /// <summary>
        /// Each distinct sY, in first-seen order, gets band i running from i*100 to i*100+100. Each
        /// point's y is rewritten to the band centre, 50+i*100, so values a, b, a become 50, 150,
        /// 50 on an axis from 0 to 200. A null list leaves the labels cleared and the axis range
        /// unchanged.
        /// </summary>
        public static void CreateYCustomLabels(this Chart chart, List<PointObj> lpo)
        {
            chart.ChartAreas[0].AxisY.CustomLabels.Clear();
            if (lpo == null) return;
            List<string> list = new();
            foreach (var o in lpo)
            {
                if (!list.Contains(o.sY))
                    list.Add(o.sY);
                o.y = 50 + list.IndexOf(o.sY) * 100;
            }

            foreach (var s in list)
            {
                CustomLabel cl = new();
                int i = chart.ChartAreas[0].AxisY.CustomLabels.Count;
                cl.FromPosition = i * 100;
                cl.ToPosition = cl.FromPosition + 100;
                cl.Text = s;
                chart.ChartAreas[0].AxisY.CustomLabels.Add(cl);
            }

            chart.ChartAreas[0].AxisY.Maximum = chart.ChartAreas[0].AxisY.CustomLabels.Count * 100;
            chart.ChartAreas[0].AxisY.Minimum = 0;
            chart.ChartAreas[0].AxisY.Interval = 100;
        }

        /// <summary>
        /// Uses the same band layout for a given list of labels, after emptying every series.
        /// Points need y = 50 + index * 100 to sit centred in their band.
        /// </summary>
        public static void AddYAxisCustomLabelsToGraph(this Chart chart, List<string> list)
        {

            foreach (var s in chart.Series) s.Points.Clear();

            chart.ChartAreas[0].AxisY.CustomLabels.Clear();
            foreach (var s in list)
            {
                CustomLabel cl = new();
                int i = chart.ChartAreas[0].AxisY.CustomLabels.Count;
                cl.FromPosition = i * 100;
                cl.ToPosition = cl.FromPosition + 100;
                cl.Text = s;
                chart.ChartAreas[0].AxisY.CustomLabels.Add(cl);
            }

            chart.ChartAreas[0].AxisY.Maximum = chart.ChartAreas[0].AxisY.CustomLabels.Count * 100;
            chart.ChartAreas[0].AxisY.Minimum = 0;
            chart.ChartAreas[0].AxisY.Interval = 100;
        }

        /// <summary>
        /// Returns 0, or -1 for a null list, or -2 when the cap was passed. A new name is accepted
        /// while no more than maxSeries names are held, so up to maxSeries+1 series appear. For
        /// example, maxSeries 2 with legends A, B, C, D creates A, B and C, skips D and returns -2.
        /// </summary>
        public static int AddChartSeries(this Chart chart, int maxSeries, List<PointObj> listPoints,
            List<Color> listColors, SeriesChartType sct = SeriesChartType.Point,
            ChartValueType cvt = ChartValueType.DateTime,
            MarkerStyle ms = MarkerStyle.Square, string additionalName = "")
        {
            if (listPoints == null) return -1;
            List<string> listSeries = new();
            foreach (var point in listPoints)
            {
                string proposedName = string.IsNullOrEmpty(additionalName)
                    ? point.sLegendText
                    : point.sLegendText + " " + additionalName;
                if (!listSeries.Contains(proposedName))
                {
                    if (listSeries.Count > maxSeries)
                    {
                        continue;
                    }
                    listSeries.Add(proposedName);
                    var id = listSeries.IndexOf(proposedName);
                    // An existing colour at the name's index is reused; otherwise a random colour
                    // is appended. The colour list therefore never falls behind the names, so [^1]
                    // below is the entry at id, and the caller's list keeps its colours across
                    // calls.
                    if (listColors.Count > id)
                    {
                        if (chart.Series.FindByName(proposedName) == null)
                            chart.CreateSeries(proposedName, sct, cvt, ms, listColors[id]);
                    }
                    else
                    {
                        listColors.Add(ExtColor.GetRandomColor(0.8f));
                        if (chart.Series.FindByName(proposedName) == null)
                            chart.CreateSeries(proposedName, sct, cvt, ms, listColors[^1]);
                    }
                }
            }

            if (listSeries.Count > maxSeries) return -2;
            return 0;
        }

        /// <summary>
        /// Each distinct legend, or fixedName once, gets a points series and a line series. Each
        /// series is coloured by its own index, so listColors needs two entries per name.
        /// </summary>
        public static void AddChartSeriesPointAndLine(this Chart chart,
            List<PointObj> listPoints, List<Color> listColors, string fixedName = "")
        {
            chart.Series.Clear();
            List<string> listSeries = new();
            foreach (var point in listPoints)
            {
                string proposedName = string.IsNullOrEmpty(fixedName) ? point.sLegendText : fixedName;
                if (!listSeries.Contains(proposedName + " points"))
                {
                    string proposedNameP = proposedName + " points";
                    listSeries.Add(proposedNameP);
                    chart.CreateSeries(proposedNameP, SeriesChartType.Point,
                                                 ChartValueType.DateTime, MarkerStyle.Square, listColors[listSeries.IndexOf(proposedNameP)]);

                    string proposedNameL = proposedName + " line";
                    listSeries.Add(proposedNameL);
                    chart.CreateSeries(proposedNameL, SeriesChartType.Line,
                                                 ChartValueType.DateTime, MarkerStyle.None, listColors[listSeries.IndexOf(proposedNameL)]);
                }
            }
        }
        /// <summary>
        /// LegendText equals the name because the other methods match points and grid rows against
        /// it.
        /// </summary>
        public static void CreateSeries(this Chart chart, string name, SeriesChartType sct, ChartValueType cvt,
            MarkerStyle ms, Color col)
        {
            chart.Series.Add(name);
            var s = chart.Series.FindByName(name);
            s.LegendText = name;
            s.ChartType = sct;
            s.XValueType = cvt;
            s.MarkerStyle = ms;
            s.Color = col;
        }

    }
}
