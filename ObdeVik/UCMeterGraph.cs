/*
 * Keeps a local meter table, a filtered grid and four graphs in step. Fresh meter records arrive
 * in two ways. While CONTINUE is checked, a 20-second timer sends a query through the nested
 * request class. On success, UpdateView writes the XML records into the database and calls
 * DoUpdate. Every filter control calls DoUpdate directly, which rebinds the grid first and then
 * redraws the graphs. The `wait` flag is shared by several methods: it mutes DoUpdate and width
 * saving while the code itself changes controls. `firstDraw` makes only the first automatic redraw
 * pick OBIS ids for the graphs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObdeVik {
    public partial class UCMeterGraph : UserControl {
        /// <summary>
        /// Request handler tied to one owning control. Only success does real work: it calls the
        /// owner's UpdateView, which reads the reply content. The request and timeout hooks do
        /// nothing, and a failure calls the base class Retry.
        /// </summary>
        private class ReqMgr : Request {
            private UCMeterGraph parent;

            public ReqMgr(UCMeterGraph _parent, FMain _grandparent) : base(_grandparent) => parent = _parent;

            public override void OnRequest() { }

            public override void OnSuccess() => parent.UpdateView();

            public override void OnTimeout() { }

            public override void OnFailed() => Retry();
        }

        private FMain parent;
        /// <summary>
        /// Holds the four graphs in the order P_1 to P_4, filled by LoadGraphControls.
        /// </summary>
        private List<UCGraph> listGraph;
        private readonly System.Windows.Forms.Timer timerAutoGet;

        /// <summary>
        /// `wait` is true while the code changes column widths or date pickers itself, so the
        /// handlers those changes fire do nothing. `firstDraw` stays true until DoFirstDraw has run
        /// once.
        /// </summary>
        private bool wait, firstDraw;
        private readonly ReqMgr reqMgr;

        public UCMeterGraph(FMain _parent) {
            InitializeComponent();
            parent = _parent;
            reqMgr = new ReqMgr(this, _parent);
            DGV.ContextMenuStrip = parent.CMSdgv;
            #region timer init
            timerAutoGet = new System.Windows.Forms.Timer() {
                Interval = 20 * 1000,
            };
            timerAutoGet.Tick += new EventHandler(OnTimerAutoGetTick);
            #endregion
            // While Enabled is false, DoUpdate returns at once, so the SelectedIndex and text
            // assignments below do not trigger database reads mid-setup.
            Enabled = false;
            wait = false;
            firstDraw = true;
            CB_TAFList.SelectedIndex = 0;
            CB_Timespan.SelectedIndex = 0;

            #region columns load
            // Replaces the designer's fixed column names with an empty first entry followed by the
            // table's column names. Whatever CB_Column shows, including the empty entry, is passed
            // as the column to UpdateDGV's filter.
            CB_Column.Items.Clear();
            CB_Column.Items.Add("");
            CB_Column.Items.AddRange(SQLiteDatabase.GetArrayOfColumns(tables.meters));

            // Restores the last stored meter id before the meter and list are checked against the
            // database.
            CB_Meter.Text = parent.systemDB.GetSetting(colOptions.evpid);
            parent.dataDB.CheckAndAddMeter(CB_Meter, CB_TAFList);
            CB_Meter.Tag = CB_Meter.Text;
            #endregion
            LoadGraphControls();
            P_Body.AutoScroll = true;
            ExtControl.DoubleBufferRecursive(this, true);
            Enabled = true;
        }

        /// <summary>
        /// Each graph is named by meter text plus TAF list text; meter 123 with list OML gives
        /// "123OML". UpdateView, UpdateDGV and DoFirstDraw use the same joined string as the table
        /// suffix.
        /// </summary>
        private void AddGraph(Panel p, int id) {
            var graph = new UCGraph(p, parent, DGV, CB_Meter.Text + CB_TAFList.Text, false, id) {
                Dock = DockStyle.Fill
            };
            p.Controls.Add(graph);
            listGraph.Add(graph);
        }

        private void LoadGraphControls() {
            listGraph = new List<UCGraph>();

            AddGraph(P_1, 4);
            AddGraph(P_2, 5);
            AddGraph(P_3, 6);
            AddGraph(P_4, 7);
        }

        /// <summary>
        /// Runs each graph's leave handler with null arguments, so each graph gets its leave
        /// handling when this control closes.
        /// </summary>
        public void OnClose() {
            foreach (var p in listGraph) p.UCGraph_Leave(null, null);
        }

        /// <summary>
        /// Returns the grid's current contents as CSV text.
        /// </summary>
        public override string ToString() => DGV.ToStringCSV();

        /// <summary>
        /// Turns the last reply into table rows. Every "measurement-record" node becomes one row
        /// for the current meter and list, with the nested values read by slash-separated paths.
        /// </summary>
        private void UpdateView() {
            var document = XmlIO.GetXmlDocumentFromString(parent.tlsMgr.InContent);
            List<System.Xml.XmlNode> nodes = new List<System.Xml.XmlNode>();
            XmlIO.FindNodesByName(document, ref nodes, "measurement-record");

            int ncols = SQLiteDatabase.GetNumColumns(tables.meters);
            String[] args = new string[ncols * 2];

            // All inserts share one transaction, which closes after the loop and before DoUpdate
            // reads the table back.
            parent.dataDB.BeginTransaction();
            foreach (var node in nodes) {
                Dictionary<string, string> dict = XmlIO.ToChildDictionary(node, false);
                args.Initialize();
                args[(int)colMeters.id] = ExtDictionary.GetValue(dict, "idx");
                args[(int)colMeters.source] = CB_TAFList.Text;
                args[(int)colMeters.statusmeter] = ExtDictionary.GetValue(dict, "status/meter");
                args[(int)colMeters.statussmgw] = ExtDictionary.GetValue(dict, "status/smgw");
                args[(int)colMeters.statusptb] = ExtDictionary.GetValue(dict, "status/ptb");
                args[(int)colMeters.signature] = ExtDictionary.GetValue(dict, "signature");
                args[(int)colMeters.recordingtime] = ExtDictionary.GetValue(dict, "recording-time");
                args[(int)colMeters.targettime] = ExtDictionary.GetValue(dict, "target-time");
                args[(int)colMeters.obisid] = ExtDictionary.GetValue(dict, "measurement-entry/obis-id/decimal");
                args[(int)colMeters.value] = ExtDictionary.GetValue(dict, "measurement-entry/value");
                args[(int)colMeters.scaler] = ExtDictionary.GetValue(dict, "measurement-entry/scaler");
                args[(int)colMeters.unit] = ExtDictionary.GetValue(dict, "measurement-entry/unit");
                args[(int)colMeters.measurementtime] = ExtDictionary.GetValue(dict, "measurement-entry/measurement-time");
                // Numeric copies of the three ISO time strings are stored in the timestamp columns
                // next to the strings themselves.
                args[(int)colMeters.timestamprt] = ExtString.IsoDateStringToLong(args[(int)colMeters.recordingtime]).ToString();
                args[(int)colMeters.timestamptt] = ExtString.IsoDateStringToLong(args[(int)colMeters.targettime]).ToString();
                args[(int)colMeters.timestampmt] = ExtString.IsoDateStringToLong(args[(int)colMeters.measurementtime]).ToString();
                parent.dataDB.AddTableRow(tables.meters, CB_Meter.Text + CB_TAFList.Text, args);
            }
            parent.dataDB.EndTransaction();
            DoUpdate();
        }

        /// <summary>
        /// Binds the grid to the filtered table and returns false on any error, so DoUpdate then
        /// skips the graphs. Search text that still equals the Tag placeholder is treated as an
        /// empty search.
        /// </summary>
        private bool UpdateDGV() {
            DGV.Visible = false;
            try {
                String search = (TB_Search.Text != TB_Search.Tag.ToString() ? TB_Search.Text : "");
                DGV.DataSource = parent.dataDB.GetFiltered(tables.meters,
                                                           CB_Meter.Text + CB_TAFList.Text,
                                                           SQLiteDatabase.GetColName(colMeters.source),
                                                           CB_TAFList.Text,
                                                           CB_Column.Text,
                                                           search,
                                                           CHB_Not.Checked,
                                                           DTP_From, DTP_To);
                // Stored widths are applied with `wait` set, so DGV_ColumnWidthChanged does not
                // write them straight back to the settings.
                wait = true;
                Dictionary<string, string> dict = parent.systemDB.GetTableRow(tables.meters, "", -1L);
                // A width that int.Parse cannot read, or a column name missing from the grid,
                // throws and is handled by the catch below.
                foreach (string propertyName in dict.Keys)
                    DGV.Columns[propertyName].Width = int.Parse(dict[propertyName]);
                wait = false;
            } catch (Exception e) {
                wait = false;
                DGV.Visible = true;
                // The advice shown depends on the connection state, since without a connection no
                // database was chosen at login.
                if (!parent.tlsMgr.Connected) MessageBox.Show(e.Message + "\n\nThe database selection is done automatically during login. Because there was no connection, no database is currently selected! Please select your database manually under application->options", "Meter Database Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else MessageBox.Show(e.Message + "\n\nPlease select your database manually under application->options", "Meter Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Status text is singular only for one row: 1 gives "1 meter entry", 0 gives "0 meter
            // entries".
            var s = DGV.Rows.Count + (DGV.Rows.Count == 1 ? " meter entry" : " meter entries");
            s += " | Database:" + parent.dataDB.DatabasePath;
            parent.Job = s;
            DGV.Visible = true;
            return true;
        }

        /// <summary>
        /// Fills every graph's OBIS-id list from the distinct ids in the table, then gives each
        /// graph still showing "all" an id no graph uses yet. With ids A, B, C, where graph 1 shows
        /// B and the rest show "all": graph 2 gets A, graph 3 gets C, and graph 4 keeps "all"
        /// because only two unused ids exist.
        /// </summary>
        private void DoFirstDraw() {
            String columnname = SQLiteDatabase.GetColName(colMeters.obisid);
            String tablename = SQLiteDatabase.GetTableName(tables.meters);
            var dict = parent.dataDB.CustomSelect("SELECT DISTINCT " + columnname 
                                                  + " FROM " + QuoteIdentifier(tablename + CB_Meter.Text + CB_TAFList.Text));
            List<string> allLoadedObisids = new List<string>();
            // Each row of the select result is keyed by a long, and its first value is the id.
            foreach (long key in dict.Keys)
                allLoadedObisids.Add(dict[key][0]);

            var currentObisids = new List<string>();
            foreach (var g in listGraph) {
                foreach (var o in allLoadedObisids) g.CB_SeriesKeyword.Items.Add(o);
                currentObisids.Add(g.CB_SeriesKeyword.Text);
            }

            #region remove currently selected from unused list
            foreach (string s in currentObisids) {
                if (allLoadedObisids.Contains(s))
                    allLoadedObisids.Remove(s);
            }
            #endregion

            int index = 0;
            foreach (var g in listGraph) {
                if (g.CB_SeriesKeyword.Text == "all" && allLoadedObisids.Count > index) {
                    g.CB_SeriesKeyword.Text = allLoadedObisids[index];
                    index++;
                }
            }
            firstDraw = false;
        }

        /// <summary>
        /// Doubles any embedded quote and wraps the name in double quotes, so my"t becomes "my""t".
        /// </summary>
        private static string QuoteIdentifier(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        /// <summary>
        /// Runs only when the control is enabled and `wait` is off. The body is hidden and the menu
        /// disabled while the work runs.
        /// </summary>
        private void DoUpdate() {
            if (Enabled && !wait) {
                P_Body.Visible = false;
                parent.MenuLeiste.Enabled = false;
                // Lets the hidden panel and the disabled menu repaint before the slow database
                // work.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;
                if (!parent.dataDB.CheckAndAddMeter(CB_Meter, CB_TAFList))
                    parent.systemDB.SetSetting(colOptions.evpid, CB_Meter.Text);

                // The graphs depend on the grid. They are drawn only if UpdateDGV succeeded and
                // "automatic" is checked.
                if (UpdateDGV()) {
                    if (CHB_AutoRedraw.Checked) {
                        if (firstDraw) DoFirstDraw();
                        foreach (var g in listGraph) {
                            g.additionalName = CB_Meter.Text + CB_TAFList.Text;
                            g.B_Redraw_Click(null, null);
                        }
                        // Must run after every graph has redrawn, because it reads each graph's
                        // new range.
                        CommonTimespan();
                    }
                }
                parent.MenuLeiste.Enabled = true;
                P_Body.Visible = true;
                P_Body.Focus();
            }
        }

        /// <summary>
        /// Gives all graphs one shared x range: the smallest minimum and largest maximum across
        /// them. Ranges 45000–45010 and 45005–45020 both become 45000–45020. A checked From or To
        /// replaces that end with the picker's OLE date value.
        /// </summary>
        private void CommonTimespan() {
            double min = double.MaxValue, max = double.MinValue;
            foreach (var g in listGraph) {
                if (g.Minimum < min) min = g.Minimum;
                if (g.Maximum > max) max = g.Maximum;
            }

            foreach (var g in listGraph) {
                if (CHB_From.Checked) g.Minimum = DTP_From.Value.ToOADate();
                else g.Minimum = min;
                if (CHB_To.Checked) g.Maximum = DTP_To.Value.ToOADate();
                else g.Maximum = max;
            }
        }

        private void UCMeter_Leave(object sender, EventArgs e) => timerAutoGet.Stop();

        /// <summary>
        /// Ends any running request, passing the connection's timeout state.
        /// </summary>
        private void UCMeter_TabIndexChanged(object sender, EventArgs e) {
            reqMgr.End(parent.tlsMgr.IsTimeout);
            P_Body.Focus();
        }

        private void B_Redraw_Click(object sender, EventArgs e) {
            if (!parent.dataDB.CheckAndAddMeter(CB_Meter, CB_TAFList)) parent.systemDB.SetSetting(colOptions.evpid, CB_Meter.Text);
            DoUpdate();
        }

        /// <summary>
        /// Shows or hides the optional filter row, keeps it at the top of the menu, and switches
        /// the button between its two symbols.
        /// </summary>
        private void B_ShowFilter_Click(object sender, EventArgs e) {
            P_Filters.Visible = !P_Filters.Visible;
            P_Filters.Location = new System.Drawing.Point(P_Filters.Location.X, 0);
            if (P_Filters.Visible) B_ShowFilter.Text = "×"; else B_ShowFilter.Text = "Ø";
        }

        private void CB_Meter_SelectedIndexChanged(object sender, EventArgs e) {
            DoUpdate();
        }

        private void CB_Taflist_SelectedIndexChanged(object sender, EventArgs e) {
            DoUpdate();
        }

        private void CB_Timespan_SelectedIndexChanged(object sender, EventArgs e) {
            // `wait` is held while the predefined range is written into the pickers and
            // checkboxes, so their change handlers skip DoUpdate. One update then follows.
            wait = true;
            parent.SelectDateTimePredefined(CB_Timespan, DTP_From, DTP_To, CHB_From, CHB_To);
            wait = false;
            DoUpdate();
        }

        private void CB_Column_SelectedIndexChanged(object sender, EventArgs e) {
            DoUpdate();
        }

        /// <summary>
        /// Enter runs the filter. Any other key while the placeholder is shown empties the box
        /// first, so the typed text replaces it.
        /// </summary>
        private void TB_Search_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return) {
                DoUpdate();
                return;
            }
            if (TB_Search.Text == TB_Search.Tag.ToString()) {
                TB_Search.Text = "";
                TB_Search.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void TB_Search_TextChanged(object sender, EventArgs e) {
            if (TB_Search.Text != TB_Search.Tag.ToString()) {
                TB_Search.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void DTP_From_ValueChanged(object sender, EventArgs e) {
            DoUpdate();
        }

        private void DTP_To_ValueChanged(object sender, EventArgs e) {
            DoUpdate();
        }

        private void CHB_AutoRedraw_CheckedChanged(object sender, EventArgs e) {
            if (CHB_AutoContinue.Checked) timerAutoGet.Start();
            else timerAutoGet.Stop();
        }

        /// <summary>
        /// The picker is usable only while its checkbox is checked. The filter then reruns with or
        /// without that bound.
        /// </summary>
        private void CHB_From_CheckedChanged(object sender, EventArgs e) {
            DTP_From.Enabled = CHB_From.Checked;
            DoUpdate();
        }

        private void CHB_To_CheckedChanged(object sender, EventArgs e) {
            DTP_To.Enabled = CHB_To.Checked;
            DoUpdate();
        }

        private void CHB_AutoContinue_CheckedChanged(object sender, EventArgs e) {
            if (CHB_AutoContinue.Checked) timerAutoGet.Start();
            else timerAutoGet.Stop();
        }

        private void DGV_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e) {
            DGV.E_CurrentCell_Show();
        }

        private void DGV_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
            // Saves a user's width change under the column's index, cast to the column enum.
            // Changes made by UpdateDGV are skipped through `wait`.
            if (!wait) parent.systemDB.SetSetting((colMeters)e.Column.Index, "" + e.Column.Width);
        }

        private void OnTimerAutoGetTick(object o, EventArgs args) {
            // The timer stays stopped while the request is started, and restarts only if CONTINUE
            // is still checked. The query asks for 10 entries of the chosen list, e.g.
            // "&list=OML&count=10".
            timerAutoGet.Stop();
            if (!parent.dataDB.CheckAndAddMeter(CB_Meter, CB_TAFList)) parent.systemDB.SetSetting(colOptions.evpid, CB_Meter.Text);
            reqMgr.Begin(Request.Command.GETEVPQUERY, "", CB_Meter.Text, "&list=" + CB_TAFList.Text + "&count=10");
            if (CHB_AutoContinue.Checked) timerAutoGet.Start();
            else timerAutoGet.Stop();
        }
    }
}
