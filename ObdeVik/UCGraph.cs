/*
 * Plots the rows of a data grid's DataTable as chart series, with a settings bar whose values are
 * loaded from and written back to the system database row for one graph id. The constructor fills
 * the controls while the shared wait flag is set, so the change handlers that fire meanwhile do
 * nothing. Afterwards nearly every control change ends in Redraw. Redraw turns the table rows into
 * PointObj items, rebuilds the series and the legend grid, and then calls AdjustAxes to fit or
 * apply the Y range. Leaving the control saves the settings. The visibility button collapses the
 * hosting panel to the menu height or expands it to its starting height.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ObdeVik
{
    public partial class UCGraph : UserControl
    {
        /// <summary>
        /// Hosting panel whose height is switched between GRAPHMAX and GRAPHMIN to show or collapse
        /// the graph.
        /// </summary>
        private Panel frame;
        private FMain parent;
        /// <summary>
        /// Grid whose DataSource supplies the plotted rows; double-clicking a point also scrolls
        /// this grid to the point's row.
        /// </summary>
        private DataGridView dataDGV;

        /// <summary>
        /// The getter does not read AxisX.Minimum back but asks GetMinXFromChart, so a value set
        /// here need not be the value read.
        /// </summary>
        public double Minimum
        {
            get => chart.GetMinXFromChart();
            set => chart.ChartAreas[0].AxisX.Minimum = value;
        }

        /// <summary>
        /// Like Minimum, the getter goes through GetMaxXFromChart rather than AxisX.Maximum.
        /// </summary>
        public double Maximum
        {
            get => chart.GetMaxXFromChart();
            set => chart.ChartAreas[0].AxisX.Maximum = value;
        }

        /// <summary>
        /// Maps used by GetObisName to turn an id into a name; they are loaded only when the
        /// control is not in log mode.
        /// </summary>
        private Dictionary<string, string> ObisLong;

        private Dictionary<string, string> ObisShort;

        private Random randomGenerator;
        private bool isLog;
        /// <summary>
        /// While true, Redraw and GetKeywords return at once. This keeps programmatic changes to
        /// the controls from starting redraws or keyword queries inside one another.
        /// </summary>
        private bool wait;
        /// <summary>
        /// Expanded and collapsed heights of the frame, taken once in the constructor.
        /// UCGraph_Leave also compares against GRAPHMIN to decide whether the graph counts as
        /// visible.
        /// </summary>
        private int GRAPHMAX;
        private int GRAPHMIN;
        private int graphId;
        private int maxNumSeries;
        private bool isSenseToolTip;
        public string additionalName;
        /// <summary>
        /// Name of the X column, taken from the stored row or a preset; no control on the bar edits
        /// it.
        /// </summary>
        private string xcol;

        public UCGraph(Panel _frame, FMain _parent, DataGridView _dgv, string _additionalName, bool _isLog, int _graphId)
        {
            InitializeComponent();
            this.DoubleBufferRecursive(true);
            frame = _frame;
            parent = _parent;
            dataDGV = _dgv;
            graphId = _graphId;
            isLog = _isLog;
            additionalName = _additionalName;

            // Only the non-log mode has OBIS names; the presets panel is hidden there because
            // CB_Predefined_SelectedIndexChanged applies presets only in log mode.
            if (!isLog)
            {
                ObisLong = XmlIO.GetObisMap(FileIO.FILEPATH_DEFAULT_STOREOBIS, true);
                ObisShort = XmlIO.GetObisMap(FileIO.FILEPATH_DEFAULT_STOREOBIS, false);
                P_Predefined.Visible = false;
            }

            randomGenerator = new Random();

            GRAPHMAX = frame.Size.Height;
            GRAPHMIN = P_Menu.Size.Height;

            // Each Text or Value assignment below can raise a change event whose handler calls
            // Redraw or GetKeywords. With wait set, those calls return early, so the half-loaded
            // settings never trigger a draw.
            wait = true;
            CreateComboBoxItems();

            bool visible = false;
            var row = parent.systemDB.GetTableRow(tables.graph, "", graphId);
            CB_Predefined.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.predefined));
            xcol = row.GetValue(SQLiteDatabase.GetColName(colGraph.xcolumn));
            CB_YColumn.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.ycolumn));
            CB_YKeyword.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.ykeyword));
            CB_YZoom.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.yzoom));
            CB_YMin.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.yminimum));
            CB_YMax.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.ymaximum));
            NUD_YInterval.Value = row.GetIntValue(SQLiteDatabase.GetColName(colGraph.yinterval));
            CB_YIntervalType.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.yivtype));
            CB_SeriesColumn.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.scolumn));
            CB_SeriesKeyword.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.skeyword));
            CB_SeriesType.Text = row.GetValue(SQLiteDatabase.GetColName(colGraph.stype));
            int maxPoints = row.GetIntValue(SQLiteDatabase.GetColName(colGraph.smaxpoints));
            // A stored count outside the control's range of 1 to 99999 is replaced with 10000. For
            // example, a stored 0 becomes 10000.
            NUD_SeriesMaxPoints.Value = maxPoints < NUD_SeriesMaxPoints.Minimum || maxPoints > NUD_SeriesMaxPoints.Maximum ? 10000 : maxPoints;
            CHB_Series3D.Checked = row.GetBoolValue(SQLiteDatabase.GetColName(colGraph.s3d));
            NUD_Series3D.Value = row.GetIntValue(SQLiteDatabase.GetColName(colGraph.s3dangle));
            visible = row.GetBoolValue(SQLiteDatabase.GetColName(colGraph.visible));

            // The two settings below and the keyword loading come after wait is cleared, because
            // GetKeywords both needs maxNumSeries and returns early while wait is set.
            wait = false;

            maxNumSeries = (int)parent.systemDB.GetLongSetting(colOptions.maxseries);
            isSenseToolTip = parent.systemDB.GetBoolSetting(colOptions.sensetooltip);
            if (P_Body.Visible) B_Visible.Text = "0"; else B_Visible.Text = "1";
            // B_Visible_Click toggles the state, so it is called only when the stored flag says
            // the graph should be hidden.
            if (!visible) B_Visible_Click(null, null);

            GetKeywords(CB_SeriesColumn, CB_SeriesKeyword);
            GetKeywords(CB_YColumn, CB_YKeyword);
        }

        /// <summary>
        /// Both column lists get the same column names, taken from the log table or the meters
        /// table depending on the mode.
        /// </summary>
        private void CreateComboBoxItems()
        {
            CB_SeriesColumn.Items.Clear();
            CB_YColumn.Items.Clear();

            string[] arr;
            if (isLog)
                arr = SQLiteDatabase.GetArrayOfColumns(tables.log);
            else
                arr = SQLiteDatabase.GetArrayOfColumns(tables.meters);

            CB_SeriesColumn.Items.AddRange(arr);
            CB_YColumn.Items.AddRange(arr);
        }

        /// <summary>
        /// Writes every bar setting to the graph row for graphId, as text: booleans and decimals
        /// are stored through ToString.
        /// </summary>
        public void UCGraph_Leave(object sender, EventArgs e)
        {
            // A frame at the collapsed height counts as hidden. Any other height, including one
            // changed from outside, counts as visible.
            bool visible = !(frame.Size.Height == GRAPHMIN);

            parent.systemDB.SetSetting(colGraph.predefined, CB_Predefined.Text, graphId);
            parent.systemDB.SetSetting(colGraph.s3d, CHB_Series3D.Checked.ToString(), graphId);
            parent.systemDB.SetSetting(colGraph.s3dangle, NUD_Series3D.Value.ToString(), graphId);
            parent.systemDB.SetSetting(colGraph.scolumn, CB_SeriesColumn.Text, graphId);
            parent.systemDB.SetSetting(colGraph.skeyword, CB_SeriesKeyword.Text, graphId);
            parent.systemDB.SetSetting(colGraph.smaxpoints, NUD_SeriesMaxPoints.Value.ToString(), graphId);
            parent.systemDB.SetSetting(colGraph.stype, CB_SeriesType.Text, graphId);
            parent.systemDB.SetSetting(colGraph.visible, visible.ToString(), graphId);
            parent.systemDB.SetSetting(colGraph.ycolumn, CB_YColumn.Text, graphId);
            parent.systemDB.SetSetting(colGraph.yinterval, NUD_YInterval.Value.ToString(), graphId);
            parent.systemDB.SetSetting(colGraph.yivtype, CB_YIntervalType.Text, graphId);
            parent.systemDB.SetSetting(colGraph.ykeyword, CB_YKeyword.Text, graphId);
            parent.systemDB.SetSetting(colGraph.ymaximum, CB_YMax.Text, graphId);
            parent.systemDB.SetSetting(colGraph.yminimum, CB_YMin.Text, graphId);
            parent.systemDB.SetSetting(colGraph.yzoom, CB_YZoom.Text, graphId);
        }

        private void ResetZoom()
        {
            chart.ChartAreas[0].AxisX.ScaleView.ZoomReset();
            chart.ChartAreas[0].AxisY.ScaleView.ZoomReset();
        }

        /// <summary>
        /// Used by the CALCULATE button: the data's Y range goes into the min and max boxes, and a
        /// fifth of that range becomes the grid interval. For example, data from -90 to -30 gives
        /// an interval of 12. A flat range falls back to 1, and a range above 99999 is capped at
        /// the control's maximum.
        /// </summary>
        private void CalculateAndSetY()
        {
            double min = chart.GetMinYFromChart();
            double max = chart.GetMaxYFromChart();

            double interval = (max - min) / 5;
            if (interval <= 0) interval = 1;

            decimal setinterval = (decimal)interval;
            NUD_YInterval.Value = setinterval > NUD_YInterval.Maximum ? NUD_YInterval.Maximum : setinterval;
            CB_YMin.Text = min.ToString();
            CB_YMax.Text = max.ToString();
        }

        /// <summary>
        /// Sets wait for its whole run, because writing the min, max and interval controls would
        /// otherwise raise events that call Redraw again.
        /// </summary>
        private void AdjustAxes()
        {
            wait = true;

            var xmax = chart.GetMaxXFromChart();
            var xmin = chart.GetMinXFromChart();

            // Resets the X range to the data extent when the stored maximum lies below the
            // smallest X value, such as a range left over from earlier data.
            if (chart.ChartAreas[0].AxisX.Maximum < xmin)
            {
                chart.ChartAreas[0].AxisX.Maximum = xmax;
                chart.ChartAreas[0].AxisX.Minimum = xmin;
            }

            // In auto mode the Y limits come from the data, and the min and max boxes only report
            // them. In manual mode the boxes are the source.
            if (CB_YZoom.Text == "auto")
            {
                // For string values the axis keeps its own scale, and only its current values are
                // copied into the controls.
                if (CB_YIntervalType.Text == "String")
                {
                    CB_YMin.Text = chart.ChartAreas[0].AxisY.Minimum.ToString();
                    CB_YMax.Text = chart.ChartAreas[0].AxisY.Maximum.ToString();
                    NUD_YInterval.Value = (decimal)chart.ChartAreas[0].AxisY.Interval;
                    chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;
                }
                else if (CB_YIntervalType.Text == "Number")
                {
                    double min = chart.GetMinYFromChart();
                    double max = chart.GetMaxYFromChart();

                    // A flat data set is widened by a tenth on each side: 50 gives 45..55 and -50
                    // gives -55..-45. A value of 0 stays 0..0, and the interval then falls back to 1.
                    if (min == max)
                    {
                        min = min - Math.Abs(min / 10);
                        max = max + Math.Abs(max / 10);
                    }

                    CB_YMin.Text = min.ToString();
                    CB_YMax.Text = max.ToString();

                    // The limits are parsed back from the text just written, so the axis uses the
                    // same rounding the boxes show.
                    chart.ChartAreas[0].AxisY.Maximum = CB_YMax.Text.AsDouble();
                    chart.ChartAreas[0].AxisY.Minimum = CB_YMin.Text.AsDouble();

                    // For example, 45..55 gives 2. A zero range gives 1, and anything above the
                    // control's maximum is clamped before it is written to NUD_YInterval.
                    double interval = (max - min) / 5;
                    if (interval <= 0) interval = 1;
                    else if ((decimal)interval > NUD_YInterval.Maximum) interval = (double)NUD_YInterval.Maximum;

                    NUD_YInterval.Value = (decimal)interval;
                    chart.ChartAreas[0].AxisY.Interval = interval;
                    chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Number;
                }
                else if (CB_YIntervalType.Text.Contains("DateTime"))
                {
                    double min = chart.GetMinYFromChart();
                    double max = chart.GetMaxYFromChart();

                    CB_YMin.Text = min.ToString();
                    CB_YMax.Text = max.ToString();
                    // For date values the interval box is set to 1 for display only. The axis
                    // interval becomes NaN so the chart chooses the step, and the unit comes from
                    // the suffix of the selected type.
                    NUD_YInterval.Value = 1;

                    chart.ChartAreas[0].AxisY.Maximum = CB_YMax.Text.AsDouble();
                    chart.ChartAreas[0].AxisY.Minimum = CB_YMin.Text.AsDouble();
                    chart.ChartAreas[0].AxisY.Interval = double.NaN;

                    if (CB_YIntervalType.Text.Contains("Hours"))
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Hours;
                    else if (CB_YIntervalType.Text.Contains("Days"))
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Days;
                    else if (CB_YIntervalType.Text.Contains("Minutes"))
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Minutes;
                    else
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;
                }
            }
            else
            {
                // Manual limits are parsed from the boxes. A maximum below the minimum is raised
                // to it, so typing min 10 and max 5 gives the range 10..10.
                double min = CB_YMin.Text.AsDouble();
                double max = CB_YMax.Text.AsDouble();
                if (max < min) max = min;

                chart.ChartAreas[0].AxisY.Minimum = min;
                chart.ChartAreas[0].AxisY.Maximum = max;
                chart.ChartAreas[0].AxisY.Interval = (double)NUD_YInterval.Value;

                // This sets Number or Auto first; the DateTime check below then overrides it for
                // the three DateTime entries.
                if (CB_YIntervalType.Text == "Number")
                    chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Number;
                else
                    chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;

                if (CB_YIntervalType.Text.Contains("DateTime"))
                {
                    if (CB_YIntervalType.Text.Contains("Hours"))
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Hours;
                    else if (CB_YIntervalType.Text.Contains("Days"))
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Days;
                    else if (CB_YIntervalType.Text.Contains("Minutes"))
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Minutes;
                    else
                        chart.ChartAreas[0].AxisY.IntervalType = DateTimeIntervalType.Auto;
                }
            }

            SetGraphTitle();
            wait = false;
        }

        /// <summary>
        /// Presets take priority over the column settings. Without a preset, an obisid series
        /// column gives the keyword plus its long OBIS name. Otherwise the title is composed from
        /// the four combos, for example "error (level) of all (eventid)".
        /// </summary>
        private void SetGraphTitle()
        {
            string graphName = "";
            if (CB_Predefined.Text == "ssin")
                graphName = "Signal Strength in Net: 2G (GPRS), 3G (UMTS,EGPRS,HSDPA,HSUPA), 4G (LTE)";
            else if (CB_Predefined.Text == "rssi")
                graphName = "RSSI separated values";
            else if (CB_Predefined.Text == "error")
                graphName = "Errors";
            else if (CB_Predefined.Text == "push")
                graphName = "Meter.Push";
            else if (CB_SeriesColumn.Text == "obisid")
                graphName = CB_SeriesKeyword.Text + " " + GetObisName(CB_SeriesKeyword.Text, true);
            else
                graphName = $"{CB_YKeyword.Text} ({CB_YColumn.Text}) of {CB_SeriesKeyword.Text} ({CB_SeriesColumn.Text})";

            TB_Title.Text = graphName;
        }

        /// <summary>
        /// Returns null when there is no table. Otherwise returns only the points that PointObj
        /// marks valid, so rows that cannot be read are dropped rather than reported.
        /// </summary>
        private List<PointObj> CreateListOfPoints(DataTable dt)
        {
            if (dt != null)
            {
                // The ssin preset reads its rows through the keep-alive point type instead of the
                // column and keyword settings.
                if (CB_Predefined.Text == "ssin")
                    return CreateListOfKeepAlivePoints(dt);
                else
                {
                    var XColumn = xcol;
                    var YColumn = CB_YColumn.Text;
                    var SColumn = CB_SeriesColumn.Text;
                    // The X keyword is always "all" here, so X is read from the whole cell.
                    var XKeyword = "all";
                    var YKeyword = CB_YKeyword.Text;
                    var SKeyword = CB_SeriesKeyword.Text;
                    // X values are always parsed as date and time, while the Y type follows the
                    // Y-TYPE selection.
                    var XType = "DateTime";
                    var YType = CB_YIntervalType.Text;

                    var list = new List<PointObj>();
                    foreach (DataRow row in dt.Rows)
                    {
                        var point = new PointObj(row, isLog, XColumn, YColumn, SColumn, XKeyword, YKeyword, SKeyword, XType, YType);
                        if (point.IsValid)
                            list.Add(point);
                    }

                    return list;
                }
            }
            else return null;
        }

        /// <summary>
        /// Builds keep-alive points from every row, keeping only the valid ones; the bar's column
        /// settings do not affect this.
        /// </summary>
        private List<PointObj> CreateListOfKeepAlivePoints(DataTable dt)
        {
            var list = new List<PointObj>();
            foreach (DataRow row in dt.Rows)
            {
                var point = new PointObj(row, PointObj.PointType.keepAlive);
                if (point.IsValid)
                    list.Add(point);
            }

            return list;
        }

        private void B_YCalculate_Click(object sender, EventArgs e)
        {
            // In auto zoom the following Redraw recomputes the limits anyway, so the calculated
            // values last only in manual zoom.
            CalculateAndSetY();
            Redraw();
        }

        private void B_Configure_Click(object sender, EventArgs e)
        {
            P_ChartMenu.Visible = !P_ChartMenu.Visible;
        }

        /// <summary>
        /// Toggles based on the menu's visibility. It hides or shows the body and menu together and
        /// resizes the hosting frame to match. The button text flips between "0" and "1".
        /// </summary>
        public void B_Visible_Click(object sender, EventArgs e)
        {
            bool visible = !P_Menu.Visible;

            P_Body.Visible = visible;
            P_Menu.Visible = visible;
            frame.Size = new System.Drawing.Size(this.Width, (visible ? GRAPHMAX : GRAPHMIN));

            if (visible) B_Visible.Text = "0"; else B_Visible.Text = "1";
        }

        public void B_Redraw_Click(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Rebuilds the chart from scratch. It picks the Y title, clears all series, converts the
        /// grid's table into points, adds series of the selected kinds, and applies legend colours
        /// and markers. It then fits the axes and shows the chart only when there are points.
        /// </summary>
        private void Redraw()
        {
            if (wait) return;
            // The settings bar is disabled while drawing and enabled again at the end.
            P_Submenu.Enabled = false;

            string title;
            // The obisid check comes before the presets, so an obisid series column always gives a
            // unit title taken from the data grid.
            if (CB_SeriesColumn.Text == SQLiteDatabase.GetColName(colMeters.obisid))
                title = GetYTitleForObisId(CB_SeriesKeyword.Text);
            else if (CB_Predefined.Text == "ssin")
                title = "Signal in Net[G]";
            else if (CB_Predefined.Text == "rssi")
                title = "RSSI [dBm]";
            else
                title = CB_SeriesKeyword.Text;

            chart.ChartAreas[0].AxisY.Title = title;

            ResetZoom();
            ResetZoom();
            ResetZoom();

            foreach (Series series in chart.Series)
                series.Points.Clear();
            chart.Series.Clear();
            var list = CreateListOfPoints((DataTable)dataDGV.DataSource);

            chart.ChartAreas[0].AxisY.CustomLabels.Clear();
            // String Y values need their custom labels built from the point list before the series
            // are drawn.
            if (CB_YIntervalType.Text == "String")
                chart.CreateYCustomLabels(list);

            int maxPoints = (int)NUD_SeriesMaxPoints.Value;
            int res = 0;
            // A type such as "points + line" matches both checks and adds both series. Each call
            // overwrites res, so the skipped-data message below reflects only the last series
            // added.
            if (CB_SeriesType.Text.Contains("points"))
                res = chart.AddChartSeries(maxNumSeries, list, new List<Color>(), SeriesChartType.Point, ChartValueType.DateTime, MarkerStyle.Square, "points");
            if (CB_SeriesType.Text.Contains("line"))
                res = chart.AddChartSeries(maxNumSeries, list, new List<Color>(), SeriesChartType.Line, ChartValueType.DateTime, MarkerStyle.None, "line");
            // Bubbles are drawn with a fixed size of 30 in red. Every other type goes through
            // CreateChartPoints with the max-points limit.
            if (CB_SeriesType.Text.Contains("bubbles"))
                chart.CreateChartBubbles(maxNumSeries, list, 30, "bubbles", Color.Red, maxPoints);
            else
                chart.CreateChartPoints(list, maxPoints, false, false);

            // Colours and marker styles are taken from the legend grid before it is rebuilt from
            // the chart.
            chart.SetColorsFrom(DGV_Legend, randomGenerator);
            chart.SetMarkerStyleFrom(DGV_Legend);

            if (CB_YIntervalType.Text == "String")
                DGV_Legend.CreateLegend(chart, true);
            else
                DGV_Legend.CreateLegend(chart, false);

            // Runs after the series exist, because it reads the data extent from the chart.
            AdjustAxes();

            chart.Visible = !list.IsNullOrEmpty();
            P_Submenu.Enabled = true;

            if (res == -2)
            {
                MessageBox.Show("Chart has reached the maximum of " + maxNumSeries.ToString() + " Series, due to that some data was skipped.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Keeps the caller's wait value and restores it afterwards. This way the many assignments
        /// trigger no redraw, and an outer caller that already set wait keeps it set. Keyword lists
        /// are not refreshed here, because GetKeywords also returns while wait is set.
        /// </summary>
        private void SetPreset(string scol, string skey, string stype, string _xcol, string ycol, string ykey, string ytype, string yzoom, string ymax, string ymin, int maxpoints, int yinterval)

        {
            bool wait0 = wait;
            wait = true;
            CB_SeriesColumn.Text = scol;
            CB_SeriesKeyword.Text = skey;
            CB_SeriesType.Text = stype;
            xcol = _xcol;
            CB_YColumn.Text = ycol;
            CB_YKeyword.Text = ykey;
            CB_YIntervalType.Text = ytype;
            CB_YZoom.Text = yzoom;
            NUD_SeriesMaxPoints.Value = maxpoints;
            NUD_YInterval.Value = yinterval;
            CB_YMax.Text = ymax;
            CB_YMin.Text = ymin;
            wait = wait0;
        }

        private void CB_Predefined_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Presets apply only in log mode. "custom" changes no setting but still redraws; the
            // title is updated in either mode.
            if (isLog)
            {
                if (CB_Predefined.Text == "ssin")
                    SetPreset("message", "rat", "points + line", "audittime", "message", "rssi", "Number", "manual", "4", "0", 10000, 1);
                else if (CB_Predefined.Text == "rssi")
                    SetPreset("message", "rat", "points + line", "audittime", "message", "rssi", "Number", "manual", "-30", "-90", 10000, 10);
                else if (CB_Predefined.Text == "error")
                    SetPreset("eventid", "all", "points", "audittime", "level", "error", "String", "auto", "n. def", "n. def", 10000, 1);
                else if (CB_Predefined.Text == "push")
                    SetPreset("level", "all", "points", "audittime", "eventid", "Meter.Push", "String", "auto", "n. def", "n. def", 10000, 1);
                Redraw();
            }
            SetGraphTitle();
        }

        private void CB_YZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In auto zoom AdjustAxes overwrites these values, so their panels are disabled to
            // keep them read-only.
            P_YMinimum.Enabled = (CB_YZoom.Text != "auto");
            P_YMaximum.Enabled = (CB_YZoom.Text != "auto");
            P_YInterval.Enabled = (CB_YZoom.Text != "auto");

            Redraw();
        }

        private void CB_YIntervalType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void CB_SeriesType_SelectedIndexChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void CB_YColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The keyword list depends on the chosen column, so it is reloaded before the redraw.
            GetKeywords(CB_YColumn, CB_YKeyword);
            Redraw();
        }

        private void CB_SeriesColumn_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetKeywords(CB_SeriesColumn, CB_SeriesKeyword);
            Redraw();
        }

        private void CB_YKeyword_SelectedIndexChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void CB_SeriesKeyword_SelectedIndexChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Enter keeps a typed keyword in the drop-down list, adding it only if it is not already
        /// there, and then redraws with it.
        /// </summary>
        private void CB_SeriesKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!CB_SeriesKeyword.Items.Contains(CB_SeriesKeyword.Text))
                    CB_SeriesKeyword.Items.Add(CB_SeriesKeyword.Text);
                Redraw();
            }
        }

        private void CB_YKeyword_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!CB_YKeyword.Items.Contains(CB_YKeyword.Text))
                    CB_YKeyword.Items.Add(CB_YKeyword.Text);
                Redraw();
            }
        }

        /// <summary>
        /// Leaving a limit box applies the typed value without requiring Enter.
        /// </summary>
        private void CB_YMin_Leave(object sender, EventArgs e)
        {
            Redraw();
        }

        private void CB_YMax_Leave(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Like the keyword boxes, Enter remembers a new typed value in the list and redraws.
        /// </summary>
        private void CB_YMin_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!CB_YMin.Items.Contains(CB_YMin.Text))
                    CB_YMin.Items.Add(CB_YMin.Text);
                Redraw();
            }
        }

        private void CB_YMax_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (!CB_YMax.Items.Contains(CB_YMax.Text))
                    CB_YMax.Items.Add(CB_YMax.Text);
                Redraw();
            }
        }

        /// <summary>
        /// Fills the keyword combo with "all" plus the distinct values of the chosen column, while
        /// keeping the text the user had. Setting wait during the fill keeps the events raised by
        /// clearing and refilling the list from redrawing.
        /// </summary>
        private void GetKeywords(ComboBox column, ComboBox keyword)
        {
            if (wait) return;
            wait = true;
            var keyCurrent = keyword.Text;
            var table = isLog ? SQLiteDatabase.GetTableName(tables.log) : SQLiteDatabase.GetTableName(tables.meters);
            // A "]" in the column name is doubled so the name stays inside its square-bracket
            // quoting. The additional name is appended to the table name.
            var qry = "SELECT DISTINCT [" + column.Text.Replace("]", "]]") + "] FROM " + table + additionalName;
            var dict = parent.dataDB.CustomSelect(qry);
            keyword.Items.Clear();
            keyword.Items.Add("all");
            // The loop stops at the first key above maxNumSeries. If the keys count up from 1 and
            // maxNumSeries is 20, at most 20 values follow "all".
            foreach (long k in dict.Keys)
            {
                if (k > maxNumSeries)
                {
                    break;
                }
                keyword.Items.Add(dict[k][0]);
            }
            // Clearing the items can change the text, so the text saved before the query is
            // written back.
            keyword.Text = keyCurrent;
            wait = false;
        }

        private void DGV_Legend_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DGV_Legend.E_Legend_CellContentClick(chart, e);
        }

        /// <summary>
        /// A double click is handled exactly like a single click on a legend cell.
        /// </summary>
        private void DGV_Legend_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            DGV_Legend.E_Legend_CellContentClick(chart, e);
        }

        private void DGV_Legend_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            LegendCellEndEdit(DGV_Legend, chart, e);
        }

        /// <summary>
        /// Handles edits only in columns at index 3 or above, skipping the colour, show and name
        /// columns and the header row. The edited value is parsed as a MarkerStyle name and applied
        /// to the series whose legend text equals column 2 of that row. Enum.Parse throws for a
        /// name it does not know.
        /// </summary>
        private void LegendCellEndEdit(DataGridView dgv, Chart chart, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 3) return;

            foreach (Series series in chart.Series)
            {
                if (series.LegendText == dgv[2, e.RowIndex].Value.ToString())
                    series.MarkerStyle = (MarkerStyle)Enum.Parse(typeof(MarkerStyle), dgv[e.ColumnIndex, e.RowIndex].Value.ToString());
            }
        }

        private void DGV_Legend_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            DGV_Legend.E_CurrentCell_ConfirmDirtyState_ComboBox();
        }

        /// <summary>
        /// Finds the data point under the cursor, looks up its id in the first column of the data
        /// grid, and scrolls to and selects that row. Any exception is swallowed, so a failed
        /// lookup leaves the grid as it was.
        /// </summary>
        private void chart_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Series series;
                DataPoint pointer = chart.GetSeriesDatapoint(e, out series);

                if (pointer != null)
                {
                    var point = (PointObj)pointer.Tag;
                    dataDGV.FirstDisplayedScrollingRowIndex = dataDGV.FindFirstRowIndexInColumnByValue(0, point.id.ToString());
                    dataDGV.Rows[dataDGV.FirstDisplayedScrollingRowIndex].Selected = true;
                }
            }
            catch { }
        }

        /// <summary>
        /// Shows the Y value, X value, message and legend text of the point under the cursor. The
        /// audit time is shown as X when the point has one.
        /// </summary>
        private void chart_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                Series series;
                DataPoint pointer = chart.GetSeriesDatapoint(e, out series);

                if (pointer != null)
                {
                    var point = (PointObj)pointer.Tag;

                    var nY = point.sY;
                    var nX = (point.audittime == "") ? point.sX : point.audittime;

                    string tooltiptext = $"Y={nY}\nX={nX}\nMESSAGE={point.message}\nLEGENDTEXT={point.sLegendText}";

                    // The text is set only when it changes, so moving within one point does not
                    // reset the tooltip on every mouse event.
                    if (toolTip.GetToolTip(chart) != tooltiptext)
                        toolTip.SetToolTip(chart, tooltiptext);

                }
                else if (isSenseToolTip)
                {
                    toolTip.SetToolTip(chart, "");
                }
            }
            catch { }
        }

        private void NUD_YInterval_ValueChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void NUD_SeriesMaxPoints_ValueChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Rotation and the 3D switch go straight to the chart area without a full Redraw.
        /// </summary>
        private void NUD_Series3D_ValueChanged(object sender, EventArgs e)
        {
            chart.ChartAreas[0].Area3DStyle.Rotation = (int)NUD_Series3D.Value;
        }

        private void CHB_Series3D_CheckedChanged(object sender, EventArgs e)
        {
            chart.ChartAreas[0].Area3DStyle.Enable3D = CHB_Series3D.Checked;
        }

        /// <summary>
        /// When the id is missing, TryGetValue sets the out value to null, so the result can be
        /// null rather than "".
        /// </summary>
        private string GetObisName(string id, bool longformat)
        {
            string name = "";
            if (longformat)
                ObisLong.TryGetValue(id, out name);
            else
                ObisShort.TryGetValue(id, out name);

            return name;
        }

        /// <summary>
        /// "all" gives a fixed text. Otherwise the unit is read from the first grid row whose
        /// obisid column matches, and it stays empty when no row matches.
        /// </summary>
        private string GetYTitleForObisId(string obis)
        {
            string name;
            if (obis == "all")
                name = "several units";
            else
            {
                var index = dataDGV.FindFirstRowIndexInColumnByValue((int)colMeters.obisid, obis);
                if (index >= 0)
                    name = dataDGV[(int)colMeters.unit, index].Value.ToString();
                else
                    name = "";
            }

            return name;
        }

        /// <summary>
        /// DateTime.FromOADate throws for values outside its range; the picker then gets the given
        /// fallback date instead.
        /// </summary>
        private void SetDateTime(DateTimePicker dtp, double set, DateTime faultsafe)
        {
            try
            {
                dtp.Value = DateTime.FromOADate(set);

            }
            catch
            {
                dtp.Value = faultsafe;
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when the value cannot be converted.
        /// </summary>
        private DateTime DoubleToDateTime(double d)
        {
            DateTime datetime = DateTime.MinValue;
            try
            {
                datetime = DateTime.FromOADate(d);
            }
            catch { }

            return datetime;
        }
    }
}
