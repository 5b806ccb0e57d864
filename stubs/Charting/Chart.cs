// Plain stand-in for the charting library, written for this project because Mono does not
// implement System.Windows.Forms.DataVisualization. The Chart control keeps what the program
// sets and paints the first chart area plainly: axes, grid, labels, lines and markers.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; } = ChartElementType.Nothing;
        public Series Series { get; set; }
        /// <summary>Index of the hit point in Series.Points, or -1.</summary>
        public int PointIndex { get; set; } = -1;
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] fallbackColors =
        {
            Color.RoyalBlue, Color.OrangeRed, Color.ForestGreen, Color.DarkViolet, Color.Goldenrod,
            Color.Teal, Color.Crimson, Color.SaddleBrown, Color.SlateGray, Color.DeepPink
        };

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            Series = new SeriesCollection(this);
            ChartAreas = new ChartAreaCollection(this);
            Legends = new LegendCollection(this);
            Titles = new TitleCollection(this);
        }

        public SeriesCollection Series { get; }
        public ChartAreaCollection ChartAreas { get; }
        public LegendCollection Legends { get; }
        public TitleCollection Titles { get; }
        public ChartColorPalette Palette { get; set; } = ChartColorPalette.None;

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() => Invalidate();

        // ---------- layout shared by painting and hit testing ----------

        private sealed class Layout
        {
            public RectangleF Area, Plot;
            public double XMin, XMax, YMin, YMax;
            public bool XDate;

            public float Px(double x) => Clamp(Plot.Left + (x - XMin) / (XMax - XMin) * Plot.Width);
            public float Py(double y) => Clamp(Plot.Bottom - (y - YMin) / (YMax - YMin) * Plot.Height);
            private static float Clamp(double v) => (float)(double.IsNaN(v) ? -1e5 : Math.Max(-1e5, Math.Min(1e5, v)));
        }

        private static RectangleF Percent(RectangleF outer, ElementPosition p) =>
            new RectangleF(outer.X + outer.Width * p.X / 100f, outer.Y + outer.Height * p.Y / 100f,
                           outer.Width * p.Width / 100f, outer.Height * p.Height / 100f);

        private static bool Usable(double v) => !double.IsNaN(v) && !double.IsInfinity(v);

        private Layout ComputeLayout(ChartArea area)
        {
            var l = new Layout();
            RectangleF client = ClientRectangle;
            l.Area = area.Position.Auto ? RectangleF.Inflate(client, -4, -4) : Percent(client, area.Position);
            if (area.InnerPlotPosition.Auto)
                l.Plot = RectangleF.FromLTRB(l.Area.Left + 70, l.Area.Top + 10, l.Area.Right - 15, l.Area.Bottom - 40);
            else
                l.Plot = Percent(l.Area, area.InnerPlotPosition);
            if (l.Plot.Width < 1) l.Plot.Width = 1;
            if (l.Plot.Height < 1) l.Plot.Height = 1;

            double dxMin = double.MaxValue, dxMax = double.MinValue, dyMin = double.MaxValue, dyMax = double.MinValue;
            foreach (Series s in Series)
            {
                if (!s.Enabled) continue;
                if (s.XValueType == ChartValueType.DateTime) l.XDate = true;
                foreach (DataPoint p in s.Points)
                {
                    double x = p.XValue, y = p.YValues.Length > 0 ? p.YValues[0] : double.NaN;
                    if (Usable(x)) { dxMin = Math.Min(dxMin, x); dxMax = Math.Max(dxMax, x); }
                    if (Usable(y)) { dyMin = Math.Min(dyMin, y); dyMax = Math.Max(dyMax, y); }
                }
            }
            Range(area.AxisX, dxMin, dxMax, l.XDate, out l.XMin, out l.XMax);
            Range(area.AxisY, dyMin, dyMax, false, out l.YMin, out l.YMax);
            return l;
        }

        /// <summary>
        /// Uses the axis' Minimum/Maximum where set and sensible, the data elsewhere; an empty
        /// range is widened so scaling never divides by zero.
        /// </summary>
        private static void Range(Axis axis, double dMin, double dMax, bool date, out double min, out double max)
        {
            bool hasData = dMin <= dMax;
            double pad = hasData ? (dMax - dMin) * 0.02 : 0;
            min = Usable(axis.Minimum) ? axis.Minimum : hasData ? dMin - pad : 0;
            max = Usable(axis.Maximum) ? axis.Maximum : hasData ? dMax + pad : 1;
            if (!(max >= min) || !Usable(max - min) || max - min > 1e12 && hasData)
            {
                min = hasData ? dMin - pad : 0;
                max = hasData ? dMax + pad : 1;
            }
            if (max - min <= 0)
            {
                double d = date ? 1d / 24 : (min == 0 ? 1 : Math.Abs(min) * 0.1);
                min -= d;
                max += d;
            }
        }

        // ---------- ticks and labels ----------

        private static readonly double[] dateSteps =
        {
            1d / 1440, 2d / 1440, 5d / 1440, 10d / 1440, 15d / 1440, 30d / 1440,
            1d / 24, 2d / 24, 3d / 24, 6d / 24, 12d / 24, 1, 2, 7, 14, 30, 61, 91, 182, 365
        };

        private static double Step(Axis axis, double min, double max, bool date, int maxTicks)
        {
            double span = max - min;
            if (axis.Interval > 0)
            {
                // Only Minutes and Hours change the unit here, and every other interval type, such
                // as Seconds, Months or Years, counts as days; the library steps in the unit the
                // type names.
                double unit = axis.IntervalType == DateTimeIntervalType.Minutes ? 1d / 1440
                            : axis.IntervalType == DateTimeIntervalType.Hours ? 1d / 24 : 1d;
                double step = axis.Interval * unit;
                if (span / step <= 500) return step;
            }
            maxTicks = Math.Max(2, maxTicks);
            if (date)
                foreach (double ds in dateSteps)
                    if (span / ds <= maxTicks) return ds;
            double raw = span / maxTicks;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / mag;
            return (n <= 1 ? 1 : n <= 2 ? 2 : n <= 5 ? 5 : 10) * mag;
        }

        /// <summary>Multiples of step within min..max; at most 1000 of them.</summary>
        private static Collections.Generic.IEnumerable<double> Ticks(double min, double max, double step)
        {
            if (!(step > 0) || !Usable(step)) yield break;
            double first = Math.Ceiling(min / step - 1e-9);
            for (int k = 0; k <= 1000; k++)
            {
                double v = (first + k) * step;
                if (v > max + step * 1e-9) yield break;
                yield return v;
            }
        }

        private static string Label(double v, double step, bool date, string format)
        {
            if (date)
            {
                if (v < -657435d || v > 2958465.99) return "";
                return DateTime.FromOADate(v).ToString(string.IsNullOrEmpty(format) ? "g" : format, CultureInfo.CurrentCulture);
            }
            v = Math.Round(v / step) * step; // hide rounding noise such as 0.30000000000000004
            if (!string.IsNullOrEmpty(format))
            {
                try { return v.ToString(format, CultureInfo.CurrentCulture); }
                catch (FormatException) { }
            }
            return v.ToString("G8", CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Series without a color cycle through this fixed list, and Palette is never read; the
        /// library colors such series from the chart's palette.
        /// </summary>
        private Color SeriesColor(Series s, int index) =>
            s.Color.IsEmpty ? fallbackColors[index % fallbackColors.Length] : s.Color;

        // ---------- painting ----------

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first chart area is painted, with no legends and no titles, whereas the
            // library draws every chart area together with its legends and titles.
            if (ChartAreas.Count == 0) return;
            try
            {
                PaintArea(e.Graphics, ChartAreas[0]);
            }
            catch (Exception ex) when (!(ex is OutOfMemoryException))
            {
                // A renderer must not take the program down; show the problem in the control.
                e.Graphics.DrawString("Chart: " + ex.Message, Font, Brushes.Red, 4, 4);
            }
        }

        private void PaintArea(Graphics g, ChartArea area)
        {
            var l = ComputeLayout(area);
            var plot = l.Plot;
            if (!area.BackColor.IsEmpty && area.BackColor.A > 0)
                using (var b = new SolidBrush(area.BackColor)) g.FillRectangle(b, plot);

            Axis ax = area.AxisX, ay = area.AxisY;
            Font xFont = ax.LabelStyle.Font ?? Font, yFont = ay.LabelStyle.Font ?? Font;

            // Y grid and labels
            double yStep = Step(ay, l.YMin, l.YMax, false, Math.Max(2, (int)(plot.Height / 30)));
            using (var pen = GridPen(ay.MajorGrid))
            {
                foreach (double y in Ticks(l.YMin, l.YMax, yStep))
                {
                    float py = l.Py(y);
                    g.DrawLine(pen, plot.Left, py, plot.Right, py);
                    g.DrawLine(Pens.Black, plot.Left - 4, py, plot.Left, py);
                    if (ay.CustomLabels.Count == 0)
                        DrawRight(g, Label(y, yStep, false, ay.LabelStyle.Format), yFont, plot.Left - 6, py);
                }
            }
            foreach (CustomLabel cl in ay.CustomLabels)
            {
                double mid = (cl.FromPosition + cl.ToPosition) / 2;
                if (mid >= l.YMin && mid <= l.YMax)
                    DrawRight(g, cl.Text, yFont, plot.Left - 6, l.Py(mid));
            }

            // X grid and labels
            double xStep = Step(ax, l.XMin, l.XMax, l.XDate, Math.Max(2, (int)(plot.Width / 110)));
            float lastRight = float.MinValue;
            using (var pen = GridPen(ax.MajorGrid))
            {
                foreach (double x in Ticks(l.XMin, l.XMax, xStep))
                {
                    float px = l.Px(x);
                    g.DrawLine(pen, px, plot.Top, px, plot.Bottom);
                    g.DrawLine(Pens.Black, px, plot.Bottom, px, plot.Bottom + 4);
                    string text = Label(x, xStep, l.XDate, ax.LabelStyle.Format);
                    SizeF size = g.MeasureString(text, xFont);
                    if (px - size.Width / 2 > lastRight)
                    {
                        g.DrawString(text, xFont, Brushes.Black, px - size.Width / 2, plot.Bottom + 5);
                        lastRight = px + size.Width / 2 + 4;
                    }
                }
            }

            // axis lines and titles
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (ay.Title.Length > 0)
            {
                var state = g.Save();
                g.TranslateTransform(l.Area.Left + 2, (plot.Top + plot.Bottom) / 2);
                g.RotateTransform(-90);
                SizeF size = g.MeasureString(ay.Title, Font);
                g.DrawString(ay.Title, Font, Brushes.Black, -size.Width / 2, 0);
                g.Restore(state);
            }
            if (ax.Title.Length > 0)
            {
                SizeF size = g.MeasureString(ax.Title, Font);
                g.DrawString(ax.Title, Font, Brushes.Black, (plot.Left + plot.Right - size.Width) / 2, l.Area.Bottom - size.Height);
            }

            // series
            var clip = g.Clip;
            g.SetClip(RectangleF.Inflate(plot, 1, 1));
            g.SmoothingMode = SmoothingMode.AntiAlias;
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                if (!s.Enabled || s.Points.Count == 0) continue;
                Color c = SeriesColor(s, i);
                // Only Line series get connecting lines. Every other chart type is drawn as
                // markers alone, or not at all, unlike the library, which draws columns, bars,
                // areas and the other types.
                if (s.ChartType == SeriesChartType.Line && s.Points.Count > 1)
                {
                    var pts = new PointF[s.Points.Count];
                    for (int k = 0; k < pts.Length; k++)
                        pts[k] = new PointF(l.Px(s.Points[k].XValue), l.Py(s.Points[k].YValues[0]));
                    // Lines are always one pixel wide here, where the library uses the series'
                    // border width.
                    using (var pen = new Pen(c, 1)) g.DrawLines(pen, pts);
                }
                MarkerStyle ms = EffectiveMarker(s);
                if (ms == Charting.MarkerStyle.None) continue;
                using (var brush = new SolidBrush(c))
                    foreach (DataPoint p in s.Points)
                        DrawMarker(g, brush, ms, l.Px(p.XValue), l.Py(p.YValues[0]), p.MarkerSize);
            }
            g.Clip = clip;
        }

        /// <summary>Point series without a marker style are drawn with circles, so they stay visible.</summary>
        private static MarkerStyle EffectiveMarker(Series s) =>
            s.MarkerStyle == Charting.MarkerStyle.None && s.ChartType == SeriesChartType.Point
                ? Charting.MarkerStyle.Circle : s.MarkerStyle;

        private static Pen GridPen(Grid grid)
        {
            var pen = new Pen(grid.LineColor, 1);
            // Only Dash is mapped, so other dash styles such as Dot draw solid lines here, unlike
            // the library.
            if (grid.LineDashStyle == ChartDashStyle.Dash) pen.DashStyle = DashStyle.Dash;
            return pen;
        }

        private static void DrawRight(Graphics g, string text, Font font, float right, float y)
        {
            SizeF size = g.MeasureString(text, font);
            g.DrawString(text, font, Brushes.Black, right - size.Width, y - size.Height / 2);
        }

        private static void DrawMarker(Graphics g, Brush brush, MarkerStyle ms, float x, float y, int size)
        {
            float r = Math.Max(1, size) / 2f;
            switch (ms)
            {
                case Charting.MarkerStyle.Square:
                    g.FillRectangle(brush, x - r, y - r, 2 * r, 2 * r);
                    break;
                case Charting.MarkerStyle.Circle:
                    g.FillEllipse(brush, x - r, y - r, 2 * r, 2 * r);
                    break;
                case Charting.MarkerStyle.Diamond:
                    g.FillPolygon(brush, new[] { new PointF(x, y - r), new PointF(x + r, y), new PointF(x, y + r), new PointF(x - r, y) });
                    break;
                case Charting.MarkerStyle.Triangle:
                    g.FillPolygon(brush, new[] { new PointF(x, y - r), new PointF(x + r, y + r), new PointF(x - r, y + r) });
                    break;
                case Charting.MarkerStyle.Cross:
                    float t = Math.Max(1, r / 3);
                    g.FillRectangle(brush, x - r, y - t, 2 * r, 2 * t);
                    g.FillRectangle(brush, x - t, y - r, 2 * t, 2 * r);
                    break;
                default: // Star4, Star5, Star6, Star10
                    int n = ms == Charting.MarkerStyle.Star4 ? 4 : ms == Charting.MarkerStyle.Star5 ? 5 : ms == Charting.MarkerStyle.Star6 ? 6 : 10;
                    var pts = new PointF[2 * n];
                    for (int i = 0; i < pts.Length; i++)
                    {
                        double a = Math.PI * i / n - Math.PI / 2, rr = i % 2 == 0 ? r : r / 2.2;
                        pts[i] = new PointF(x + (float)(rr * Math.Cos(a)), y + (float)(rr * Math.Sin(a)));
                    }
                    g.FillPolygon(brush, pts);
                    break;
            }
        }

        // ---------- hit testing ----------

        /// <summary>
        /// Reports the data point under (x, y): the topmost enabled series' point whose marker
        /// (at least 3 pixels around the point) covers the location; otherwise Nothing.
        /// </summary>
        public HitTestResult HitTest(int x, int y)
        {
            var result = new HitTestResult();
            // Only data points are reported, and only in the first chart area. The library's
            // HitTest also reports the plot area, axes, gridlines, legend and title.
            if (ChartAreas.Count == 0) return result;
            var l = ComputeLayout(ChartAreas[0]);
            if (!RectangleF.Inflate(l.Plot, 3, 3).Contains(x, y)) return result;
            for (int i = Series.Count - 1; i >= 0; i--)
            {
                Series s = Series[i];
                if (!s.Enabled) continue;
                bool marker = EffectiveMarker(s) != Charting.MarkerStyle.None;
                for (int k = s.Points.Count - 1; k >= 0; k--)
                {
                    DataPoint p = s.Points[k];
                    float r = Math.Max(3f, marker ? p.MarkerSize / 2f + 1 : 3f);
                    if (Math.Abs(l.Px(p.XValue) - x) <= r && Math.Abs(l.Py(p.YValues[0]) - y) <= r)
                    {
                        result.ChartElementType = ChartElementType.DataPoint;
                        result.Series = s;
                        result.PointIndex = k;
                        return result;
                    }
                }
            }
            return result;
        }
    }
}
