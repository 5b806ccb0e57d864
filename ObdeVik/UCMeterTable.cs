/*
 * Reads measurement records for one meter and tariff list from a device, stores them in the
 * parent's data database, and shows the stored rows in a filterable grid. B_GetEntries_Click
 * builds a query with GetFilter and starts a GETEVPQUERY request. On success ReqMgr calls
 * UpdateView, which parses the reply's measurement-record nodes and writes them in one
 * transaction. It then either requests the next, older part or calls DoUpdate to reload the grid.
 * The wait, bPartRequestRunning and parent.bIsAborted flags control when reloads, width saving,
 * highlighting and paging happen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Text.RegularExpressions;
using System.Xml;
using System.Linq;

namespace ObdeVik
{
    public  class UCMeterTable : UserControl
    {
        /// <summary>
        /// Ids of every record received since the last READ click, across all parts of a paged
        /// read; MarkResponseIds highlights the grid rows that carry these ids.
        /// </summary>
        HashSet<Int64> lIdsLastRequest;
        FMain parent;
        ReqMgr reqMgr;
        /// <summary>
        /// While true, DoUpdate does nothing and column width changes are not saved.
        /// </summary>
        bool wait;

        /// <summary>
        /// "all" is the first CB_Entrys item; a continuous "all" read asks for parent.iCountLimit
        /// records per part.
        /// </summary>
        bool IsALLRequest { get { return CB_Entrys.Text == "all"; } }

        /// <summary>
        /// Set by GetFilter for an "all" read that has a from or to bound; only then does
        /// HasReachedEntryDates test the bounds.
        /// </summary>
        bool bIsAllCombinedWithFromTo = false;
        /// <summary>
        /// True while a paged read is still fetching parts, so highlighting is done once at the end
        /// instead of after every part.
        /// </summary>
        bool bPartRequestRunning = false;
        /// <summary>
        /// Oldest recording time in the latest response; starting at MaxValue lets the first record
        /// replace it, and it becomes the next part's "to" value.
        /// </summary>
        long lastEntryTimestamp = Int64.MaxValue;
        /// <summary>
        /// From and to picker values with seconds cut off, as file times, set by GetFilter.
        /// </summary>
        Int64 timestampFromReach = 0;
        Int64 timestampToReach = 0;

        /// <summary>
        /// Request subclass bound to this control: failures go to the base Retry, success goes to
        /// UpdateView, and request start and timeout do nothing here.
        /// </summary>
        private class ReqMgr : Request
        {
            UCMeterTable parent;
            public ReqMgr(UCMeterTable _parent, FMain _grandparent) : base(_grandparent)
            {
                parent = _parent;
            }

            public override void OnFailed()
            {
                Retry();
            }

            public override void OnRequest()
            {
            }

            public override void OnSuccess()
            {
                // UpdateView reads the reply itself from parent.tlsMgr.InContent.
                parent.UpdateView();
            }

            public override void OnTimeout()
            {
            }

        }

        public UCMeterTable(FMain _parent)
        {
            InitializeComponent();

            parent = _parent;
            reqMgr = new ReqMgr(this, _parent);
            DGV.ContextMenuStrip = parent.CMSdgv;
            Enabled = false;
            wait = false;
            lIdsLastRequest = new HashSet<long>();
            // Index 5 is "50"; index 0 is "OML" and "all" in the other two boxes. Their change
            // handlers fire here, but DoUpdate returns at once while Enabled is false.
            CB_Entrys.SelectedIndex = 5;
            CB_TAFList.SelectedIndex = 0;
            CB_Timespan.SelectedIndex = 0;

            // fill columns combo box
            CB_Column.Items.Clear();
            // The leading empty item lets the user choose no column.
            CB_Column.Items.Add("");
            CB_Column.Items.AddRange(SQLiteDatabase.GetArrayOfColumns(tables.meters));
            
            // Restores the meter id saved by the last DoUpdate or READ click.
            CB_Meter.Text = parent.systemDB.GetSetting(colOptions.evpid);
            parent.dataDB.CheckAndAddMeter(CB_Meter, CB_TAFList);
            CB_Meter.Tag = CB_Meter.Text;

            // Enabling briefly and pumping messages lets pending UI work run; the picker edits
            // below then happen while disabled, so their ValueChanged handlers skip DoUpdate.
            this.DoubleBufferRecursive(true);
            Enabled = true;
            Application.DoEvents();
            Enabled = false;

            // remove sec part manually as there is no predefined value without secs
            DateTime t = DTP_From.Value;
            // A time of 10:15:42 becomes 10:15:00.
            DTP_From.Value = t.AddSeconds(-1 * t.Second);
            t = DTP_To.Value;
            DTP_To.Value = t.AddSeconds(-1 * t.Second);

            // From here on, filter changes reload the grid.
            Enabled = true;
        }

        public override string ToString()
        {
            return DGV.ToStringCSV();
        }

        /// <summary>
        /// Reloads the grid from the database with the body hidden and the main menu disabled; it
        /// does nothing while the control is disabled or wait is set.
        /// </summary>
        void DoUpdate()
        {
            if (Enabled && !wait)
            {
                P_Body.Visible = false;
                parent.MenuLeiste.Enabled = false;
                // Lets the hidden body and disabled menu repaint before the load starts.
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;

                // When CheckAndAddMeter returns false, the current meter text is saved as the
                // default meter setting.
                if (!parent.dataDB.CheckAndAddMeter(CB_Meter, CB_TAFList))
                    parent.systemDB.SetSetting(colOptions.evpid, CB_Meter.Text);

                UpdateDGV();

                parent.MenuLeiste.Enabled = true;
                P_Body.Visible = true;
                DGV.Focus();
            }
        }

        /// <summary>
        /// Keeps lastEntryTimestamp at the smallest recording time seen. When a record crosses a
        /// bound, it sets parent.bIsAborted, which ends the part loop before the next request.
        /// </summary>
        void HasReachedEntryDates(Int64 timestamp)
        {
            if (timestamp < lastEntryTimestamp)
                lastEntryTimestamp = timestamp;

            if (bIsAllCombinedWithFromTo)
            {
                // Paging moves toward older records, so a record at or before the from time means
                // the range is covered. With both boxes checked, only the from bound is tested,
                // because the first two branches share that test.
                if (CHB_From.Checked && CHB_To.Checked && (timestamp <= timestampFromReach))
                    parent.bIsAborted = true;
                else if (CHB_From.Checked && ( timestamp <= timestampFromReach))
                    parent.bIsAborted = true;
                else if (CHB_To.Checked && (timestamp > timestampToReach))
                    parent.bIsAborted = true;
            }
        }

        /// <summary>
        /// Colours the id cell of grid rows whose id is in lIdsLastRequest and returns how many
        /// were coloured. For each id the row scan stops at the first match, so cost grows with ids
        /// times rows. Nothing is marked during paging or when parent.bDoMark is off.
        /// </summary>
        int MarkResponseIds()
        {
            if (bPartRequestRunning || !parent.bDoMark)
                return 0;

            Cursor.Current = Cursors.WaitCursor;
            int c = (int)colMeters.id;
            // Hiding the grid and suspending layout avoid a repaint for each coloured cell.
            DGV.Visible = false;
            DGV.SuspendLayout();
            int n = 0;
            DataGridViewRow row;
            object o;
            long v;

            foreach (Int64 i in lIdsLastRequest)
            {
                for (int k = 0; k < DGV.Rows.Count; k++)
                {
                    row = DGV.Rows[k];
                    o = DGV[c, row.Index].Value;
                    if (o != null)
                    {
                        // The cast requires the id column to hold boxed Int64 values.
                        v = (Int64)o;
                        if (v == i)
                        {
                            DGV.MarkColorCell(c, row.Index, Color.LightSteelBlue);
                            n++;
                            break;
                        }
                    }
                }
            }

            DGV.ResumeLayout();
            DGV.Visible = true;
            return n;
        }

        /// <summary>
        /// Binds the grid to the filtered rows of the table named meter id plus list name. It then
        /// restores saved column widths, highlights the last read and posts a status line. Returns
        /// false after showing a message if any step throws.
        /// </summary>
        bool UpdateDGV()
        {
            DGV.Visible = false;

            try
            {
                // The placeholder text equals the Tag, so unchanged placeholder text means no
                // search.
                string searchtext = (TB_Search.Text != TB_Search.Tag.ToString() ? TB_Search.Text : "");
                DGV.DataSource = parent.dataDB.GetFiltered(tables.meters, CB_Meter.Text+CB_TAFList.Text, SQLiteDatabase.GetColName(colMeters.source), CB_TAFList.Text, CB_Column.Text, searchtext, CHB_Not.Checked, DTP_From, DTP_To);

                // Stops DGV_ColumnWidthChanged from writing back the widths being restored.
                wait = true;
                Dictionary<string, string> columns = parent.systemDB.GetTableRow(tables.meters, "", -1);
                foreach (string s in columns.Keys)
                    DGV.Columns[s].Width = int.Parse(columns[s]);
                wait = false;
            }
            catch (Exception e)
            {
                // Cleared here too, or later reloads and width saving would stay blocked.
                wait = false;
                DGV.Visible = true;
                if (!parent.tlsMgr.Connected)
                    MessageBox.Show(e.Message + "\n\nThe database selection is done automatically during login. Because there was no connection, no database is currently selected! Please select your database manually under application->options", "Meter Database Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                else
                    MessageBox.Show(e.Message + "\n\nPlease select your database manually under application->options", "Meter Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return false;
            }

            int n = MarkResponseIds();

            // With 120 rows, 50 read ids and 48 marked, the status reads "120 meter entries 50
            // from read request 48 of these marked  | Database:" followed by the path.
            string sJob = DGV.Rows.Count.ToString() + (DGV.Rows.Count==1 ? " meter entry " : " meter entries ");
            sJob += lIdsLastRequest.Count.ToString() + " from read request ";
            sJob += n.ToString() + " of these marked ";

            sJob += " | Database:" + parent.dataDB.DatabasePath;
            parent.Job = sJob;

            DGV.Visible = true;
            return true;
        }

        /// <summary>
        /// Runs after each successful read. A pending abort is cleared and the reply is dropped
        /// unparsed.
        /// </summary>
        void UpdateView()
        {
            if (parent.bIsAborted)
            {
                parent.bIsAborted = false;
                return;
            }
            
            XmlDocument doc = XmlIO.GetXmlDocumentFromString(parent.tlsMgr.InContent);
            List<XmlNode> nodes = new List<XmlNode>();

            XmlIO.FindNodesByName(doc, ref nodes, "measurement-record");

            // A full part in "all" mode means older records may remain: with a limit of 500, 500
            // nodes repeat and 320 end the read.
            bool bRepeat = (IsALLRequest && nodes.Count == parent.iCountLimit) && !parent.bIsAborted;

            if (!nodes.IsNullOrEmpty())
            {
                // Reset for each response, so the next "to" comes from this part only.
                lastEntryTimestamp = Int64.MaxValue;

                int numColumns = SQLiteDatabase.GetNumColumns(tables.meters);
                // One transaction covers all inserts from this response.
                parent.dataDB.BeginTransaction();

                foreach (XmlNode item in nodes)
                {
                    Dictionary<string, string> node = XmlIO.ToChildDictionary(item,false);
                    string[] row = new string[numColumns];
                    string idx = node.GetValue("idx");
                    row[(int)colMeters.id] = idx;
                    // long.Parse throws if idx is not a whole number, leaving before
                    // EndTransaction.
                    lIdsLastRequest.Add(long.Parse(idx));

                    // The list name goes into the source column and, joined to the meter id, names
                    // the table.
                    row[(int)colMeters.source] = CB_TAFList.Text;
                    row[(int)colMeters.statusmeter] = node.GetValue("status/meter");
                    row[(int)colMeters.statussmgw] = node.GetValue("status/smgw");
                    row[(int)colMeters.statusptb] = node.GetValue("status/ptb");

                    row[(int)colMeters.signature] = node.GetValue("signature");

                    row[(int)colMeters.recordingtime] = node.GetValue("recording-time");
                    row[(int)colMeters.targettime] = node.GetValue("target-time");
                    row[(int)colMeters.obisid] = node.GetValue("measurement-entry/obis-id/decimal");
                    row[(int)colMeters.value] = node.GetValue("measurement-entry/value");
                    row[(int)colMeters.scaler] = node.GetValue("measurement-entry/scaler");
                    row[(int)colMeters.unit] = node.GetValue("measurement-entry/unit");
                    row[(int)colMeters.measurementtime] = node.GetValue("measurement-entry/measurement-time");

                    // These values are compared with GetFilter's file-time bounds and turned back
                    // with FromFileTime, so they are used as file times.
                    long tColResp = ExtString.IsoDateStringToLong(row[(int)colMeters.recordingtime]);
                    row[(int)colMeters.timestamprt] = tColResp.ToString();
                    row[(int)colMeters.timestamptt] = ExtString.IsoDateStringToLong(row[(int)colMeters.targettime]).ToString();
                    row[(int)colMeters.timestampmt] = ExtString.IsoDateStringToLong(row[(int)colMeters.measurementtime]).ToString();

                    //has endtime to hit?
                    if (bRepeat)
                        HasReachedEntryDates(tColResp);

                    parent.dataDB.AddTableRow(tables.meters, CB_Meter.Text + CB_TAFList.Text, row);
                }
                parent.dataDB.EndTransaction();
            }

            if (bRepeat && !parent.bIsAborted)
            {
                // The grid shows what is stored so far, without highlighting, while the next part
                // is fetched.
                bPartRequestRunning = true;
                string sStartDateTime = DateTime.FromFileTime(lastEntryTimestamp).AsIsoDate();
                UpdateDGV();
                
                // An invalid, red offset is replaced by the Tag default "+01:00".
                reqMgr.Begin(Request.Command.GETEVPQUERY, "", CB_Meter.Text, "&list=" + CB_TAFList.Text + "&to=" + sStartDateTime + (TB_ToOff.ForeColor == Color.Red ? TB_ToOff.Tag.ToString() : TB_ToOff.Text) + "&count=" + parent.iCountLimit.ToString());
                parent.P_Body.Enabled = true;
            }
            else
            {
                // Clearing the flag lets the final DoUpdate highlight all ids gathered over every
                // part.
                bPartRequestRunning = false;
                DoUpdate();
            }
        }

        private void UCMeter_TabIndexChanged(object sender, EventArgs e)
        {
            // Passes the current timeout state of parent.tlsMgr to the request manager's End.
            reqMgr.End(parent.tlsMgr.IsTimeout);
            DGV.Focus();
        }

        private void B_GetEntries_Click(object sender, EventArgs e)
        {
            if (!parent.dataDB.CheckAndAddMeter(CB_Meter,CB_TAFList))
                parent.systemDB.SetSetting(colOptions.evpid, CB_Meter.Text);

            // Clears any abort left from an earlier read and starts a fresh id set before the
            // request.
            parent.bIsAborted = false;
            lIdsLastRequest = new HashSet<long>();
            reqMgr.Begin(Request.Command.GETEVPQUERY, "", CB_Meter.Text, GetFilter());
        }

        private void B_ShowFilter_Click(object sender, EventArgs e)
        {
            P_Filters.Visible = !P_Filters.Visible;
            P_Filters.Location = new Point(P_Filters.Location.X, 0);
            // The button's font is Wingdings, so its text is a glyph, not a letter.
            if (P_Filters.Visible) B_ShowFilter.Text = "×"; else B_ShowFilter.Text = "Ø";
        }

        /// <summary>
        /// Builds the query, for example "&amp;list=OML&amp;to=" plus the ISO time, "+01:00" and
        /// "&amp;count=50" when only "to" is checked and "50" entries are chosen.
        /// </summary>
        private string GetFilter()
        {
            string result = "&list=" + CB_TAFList.Text;
            if (CHB_From.Checked)
            {
                DateTime t = DTP_From.Value;
                t = t.AddSeconds(-1 * t.Second);
                string sFrom = t.AsIsoDate();
                // Recorded even when "from" is left out of the query, because HasReachedEntryDates
                // needs it.
                timestampFromReach = t.ToFileTime();
                // In continuous "all" mode "from" is not sent; the paging loop stops on it
                // instead.
                if (!IsALLRequest || !CHB_NoCount.Checked)
                    result += "&from=" + sFrom + (TB_FromOff.ForeColor == Color.Red ? TB_FromOff.Tag.ToString() : TB_FromOff.Text);
            }
            if (CHB_To.Checked)
            {
                DateTime t = DTP_To.Value;
                t = t.AddSeconds(-1 * t.Second);
                string sTo = t.AsIsoDate();
                timestampToReach = t.ToFileTime();
                result += "&to=" + sTo + (TB_ToOff.ForeColor == Color.Red ? TB_ToOff.Tag.ToString() : TB_ToOff.Text);
            }

            // Only a continuous "all" read has parts, so only then are the bounds compared while
            // records arrive.
            bIsAllCombinedWithFromTo = (IsALLRequest && (CHB_From.Checked || CHB_To.Checked));

            // A count is always sent for a fixed number of entries; in "all" mode it is sent only
            // when continuous is checked, and it then equals the part size.
            if (!CHB_NoCount.Visible || CHB_NoCount.Checked)
                result += "&count=" + (IsALLRequest ? parent.iCountLimit.ToString() : CB_Entrys.Text);

            return result;
        }

        private void CB_Column_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        private void CB_Entrys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The continuous option only matters for "all", so it is hidden otherwise.
            CHB_NoCount.Visible = (CB_Entrys.Text == "all");
        }

        private void CB_Meter_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        private void CB_TAFList_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        private void CB_Timespan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preset changes several pickers and checkboxes; wait suppresses their reloads so
            // that a single DoUpdate follows.
            wait = true;
            parent.SelectDateTimePredefined(CB_Timespan, DTP_From, DTP_To, CHB_From, CHB_To);
            wait = false;
            DoUpdate();
        }

        private void TB_FromOff_TextChanged(object sender, EventArgs e)
        {
            // Accepts "+00:00" to "+12:59" with a mandatory plus sign; anything else turns red and
            // is replaced by the Tag when queries are built.
            bool match = Regex.Match(TB_FromOff.Text, @"^([+]1[0-2][:][0-5][0-9]|[+]0[0-9][:][0-5][0-9])$").Success;
            TB_FromOff.ForeColor = (match ? Color.Black : Color.Red);
        }

        private void TB_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
               DoUpdate();
            }
            else
            {
                // The first key other than Enter clears the grey placeholder.
                if (TB_Search.Text == TB_Search.Tag.ToString())
                {
                    TB_Search.Text = "";
                    TB_Search.ForeColor = Color.Black;
                }
            }
        }

        private void TB_Search_TextChanged(object sender, EventArgs e)
        {
            if (TB_Search.Text != TB_Search.Tag.ToString())
            {
                TB_Search.ForeColor = Color.Black;
            }
        }

        private void TB_ToOff_TextChanged(object sender, EventArgs e)
        {
            bool match = Regex.Match(TB_ToOff.Text, @"^([+]1[0-2][:][0-5][0-9]|[+]0[0-9][:][0-5][0-9])$").Success;
            TB_ToOff.ForeColor = (match ? Color.Black : Color.Red);
        }

        private void DTP_From_ValueChanged(object sender, EventArgs e)
        {
            // Skips reloads from the constructor's picker edits while disabled.
            if(Enabled)
                DoUpdate();
        }

        private void DTP_To_ValueChanged(object sender, EventArgs e)
        {
            if(Enabled)
                DoUpdate();
        }

        private void CHB_From_CheckedChanged(object sender, EventArgs e)
        {
            // The picker and offset box are usable only while their bound is on.
            DTP_From.Enabled = CHB_From.Checked;
            TB_FromOff.Enabled = CHB_From.Checked;
            DoUpdate();
        }

        private void CHB_To_CheckedChanged(object sender, EventArgs e)
        {
            DTP_To.Enabled = CHB_To.Checked;
            TB_ToOff.Enabled = CHB_To.Checked;
            DoUpdate();
        }

        private void DGV_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is saved under the setting for the column's index cast to colMeters;
            // restores done under wait are not saved.
            if (!wait)
                parent.systemDB.SetSetting((colMeters)e.Column.Index, e.Column.Width.ToString());
        }

        private void DGV_Sorted(object sender, EventArgs e)
        {
            // Highlighting is applied again after each sort.
            MarkResponseIds();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        private Panel P_Head;
        private Label L_Title;
        private Panel P_Menu;
        private Panel P_Filters;
        private Panel P_Find;
        private Panel P_FilterByColumn;
        private TextBox TB_Search;
        private CheckBox CHB_Not;
        private ComboBox CB_Column;
        private Label L_Search;
        private Panel P_To;
        private DateTimePicker DTP_To;
        private CheckBox CHB_To;
        private Label L_To;
        private Panel P_From;
        private DateTimePicker DTP_From;
        private CheckBox CHB_From;
        private Label L_From;
        private Panel P_Timespan;
        private ComboBox CB_Timespan;
        private Label L_Timespan;
        private Panel P_Selectors;
        private Panel P_ShowFilter;
        private Button B_ShowFilter;
        private Panel P_TAFList;
        private ComboBox CB_TAFList;
        private Label L_Taflist;
        private Panel P_Meter;
        private ComboBox CB_Meter;
        private Label L_Meter;
        private Panel P_NumEntries;
        private ComboBox CB_Entrys;
        private Label L_NumEntries;
        private Panel P_GetLog;
        private Button B_GetEntries;
        private Panel P_Body;
        public DataGridView DGV;
        private ToolTip toolTip;
        private TextBox TB_FromOff;
        private TextBox TB_ToOff;
        private CheckBox CHB_NoCount;

        /// <summary>
        /// The components container owns the tooltip and is disposed with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out all child controls and wires their events. Initially the filter
        /// panel is hidden, the offset boxes are disabled, and continuous is checked but hidden.
        /// The search box Tag equals its Text so the placeholder checks work.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle alternatingStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            this.P_Head = new Panel();
            this.CHB_NoCount = new CheckBox();
            this.P_Menu = new Panel();
            this.P_Filters = new Panel();
            this.P_Find = new Panel();
            this.P_FilterByColumn = new Panel();
            this.TB_Search = new TextBox();
            this.CHB_Not = new CheckBox();
            this.CB_Column = new ComboBox();
            this.L_Search = new Label();
            this.P_To = new Panel();
            this.TB_ToOff = new TextBox();
            this.DTP_To = new DateTimePicker();
            this.CHB_To = new CheckBox();
            this.L_To = new Label();
            this.P_From = new Panel();
            this.TB_FromOff = new TextBox();
            this.DTP_From = new DateTimePicker();
            this.CHB_From = new CheckBox();
            this.L_From = new Label();
            this.P_Timespan = new Panel();
            this.CB_Timespan = new ComboBox();
            this.L_Timespan = new Label();
            this.P_TAFList = new Panel();
            this.CB_TAFList = new ComboBox();
            this.L_Taflist = new Label();
            this.P_Selectors = new Panel();
            this.P_ShowFilter = new Panel();
            this.B_ShowFilter = new Button();
            this.P_NumEntries = new Panel();
            this.CB_Entrys = new ComboBox();
            this.L_NumEntries = new Label();
            this.P_Meter = new Panel();
            this.CB_Meter = new ComboBox();
            this.L_Meter = new Label();
            this.P_GetLog = new Panel();
            this.B_GetEntries = new Button();
            this.L_Title = new Label();
            this.P_Body = new Panel();
            this.DGV = new DataGridView();
            this.toolTip = new ToolTip(this.components);
            this.P_Head.SuspendLayout();
            this.P_Menu.SuspendLayout();
            this.P_Filters.SuspendLayout();
            this.P_Find.SuspendLayout();
            this.P_FilterByColumn.SuspendLayout();
            this.P_To.SuspendLayout();
            this.P_From.SuspendLayout();
            this.P_Timespan.SuspendLayout();
            this.P_TAFList.SuspendLayout();
            this.P_Selectors.SuspendLayout();
            this.P_ShowFilter.SuspendLayout();
            this.P_NumEntries.SuspendLayout();
            this.P_Meter.SuspendLayout();
            this.P_GetLog.SuspendLayout();
            this.P_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // P_Head
            // 
            this.P_Head.BackColor = Color.Transparent;
            this.P_Head.BackgroundImage = Properties.Resources.MenuVerlauf;
            this.P_Head.BackgroundImageLayout = ImageLayout.Stretch;
            this.P_Head.Controls.Add(this.CHB_NoCount);
            this.P_Head.Controls.Add(this.P_Menu);
            this.P_Head.Controls.Add(this.L_Title);
            this.P_Head.Dock = DockStyle.Top;
            this.P_Head.Font = new Font("MS Reference Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.P_Head.Location = new Point(0, 0);
            this.P_Head.Margin = new Padding(4, 3, 4, 3);
            this.P_Head.Name = "P_Head";
            this.P_Head.Padding = new Padding(2);
            this.P_Head.Size = new Size(1475, 69);
            this.P_Head.TabIndex = 1;
            // 
            // CHB_NoCount
            // 
            this.CHB_NoCount.Checked = true;
            this.CHB_NoCount.CheckState = CheckState.Checked;
            this.CHB_NoCount.ForeColor = SystemColors.Control;
            this.CHB_NoCount.Location = new Point(245, 1);
            this.CHB_NoCount.Margin = new Padding(4, 3, 4, 3);
            this.CHB_NoCount.Name = "CHB_NoCount";
            this.CHB_NoCount.Padding = new Padding(4, 0, 0, 0);
            this.CHB_NoCount.Size = new Size(133, 21);
            this.CHB_NoCount.TabIndex = 33;
            this.CHB_NoCount.Text = "continuous";
            this.toolTip.SetToolTip(this.CHB_NoCount, "Select if the request should be splitted or done at once.\r\nWhen done at once, you can face errors for large time windows.");
            this.CHB_NoCount.UseVisualStyleBackColor = true;
            this.CHB_NoCount.Visible = false;
            // 
            // P_Menu
            // 
            this.P_Menu.BackColor = Color.Transparent;
            this.P_Menu.BackgroundImageLayout = ImageLayout.Stretch;
            this.P_Menu.Controls.Add(this.P_Filters);
            this.P_Menu.Controls.Add(this.P_Selectors);
            this.P_Menu.Dock = DockStyle.Bottom;
            this.P_Menu.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.P_Menu.ForeColor = Color.Black;
            this.P_Menu.Location = new Point(2, 23);
            this.P_Menu.Margin = new Padding(4, 3, 4, 3);
            this.P_Menu.Name = "P_Menu";
            this.P_Menu.Size = new Size(1471, 44);
            this.P_Menu.TabIndex = 2;
            // 
            // P_Filters
            // 
            this.P_Filters.BackColor = Color.Transparent;
            this.P_Filters.Controls.Add(this.P_Find);
            this.P_Filters.Controls.Add(this.P_To);
            this.P_Filters.Controls.Add(this.P_From);
            this.P_Filters.Controls.Add(this.P_Timespan);
            this.P_Filters.Controls.Add(this.P_TAFList);
            this.P_Filters.Dock = DockStyle.Fill;
            this.P_Filters.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.P_Filters.Location = new Point(385, 0);
            this.P_Filters.Margin = new Padding(0);
            this.P_Filters.Name = "P_Filters";
            this.P_Filters.Size = new Size(1086, 44);
            this.P_Filters.TabIndex = 17;
            this.P_Filters.Visible = false;
            // 
            // P_Find
            // 
            this.P_Find.Controls.Add(this.P_FilterByColumn);
            this.P_Find.Controls.Add(this.L_Search);
            this.P_Find.Dock = DockStyle.Fill;
            this.P_Find.Location = new Point(654, 0);
            this.P_Find.Margin = new Padding(0);
            this.P_Find.Name = "P_Find";
            this.P_Find.Size = new Size(432, 44);
            this.P_Find.TabIndex = 27;
            // 
            // P_FilterByColumn
            // 
            this.P_FilterByColumn.Controls.Add(this.TB_Search);
            this.P_FilterByColumn.Controls.Add(this.CHB_Not);
            this.P_FilterByColumn.Controls.Add(this.CB_Column);
            this.P_FilterByColumn.Dock = DockStyle.Fill;
            this.P_FilterByColumn.Location = new Point(0, 17);
            this.P_FilterByColumn.Margin = new Padding(0);
            this.P_FilterByColumn.Name = "P_FilterByColumn";
            this.P_FilterByColumn.Size = new Size(432, 27);
            this.P_FilterByColumn.TabIndex = 29;
            // 
            // TB_Search
            // 
            this.TB_Search.Dock = DockStyle.Fill;
            this.TB_Search.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TB_Search.ForeColor = Color.Silver;
            this.TB_Search.Location = new Point(167, 0);
            this.TB_Search.Margin = new Padding(4, 3, 4, 3);
            this.TB_Search.MaxLength = 255;
            this.TB_Search.Name = "TB_Search";
            this.TB_Search.Size = new Size(265, 25);
            this.TB_Search.TabIndex = 31;
            this.TB_Search.Tag = "Press Enter To Start";
            this.TB_Search.Text = "Press Enter To Start";
            this.toolTip.SetToolTip(this.TB_Search, "filter log by this value");
            this.TB_Search.TextChanged += new EventHandler(this.TB_Search_TextChanged);
            this.TB_Search.KeyDown += new KeyEventHandler(this.TB_Search_KeyDown);
            // 
            // CHB_Not
            // 
            this.CHB_Not.Dock = DockStyle.Left;
            this.CHB_Not.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CHB_Not.Location = new Point(104, 0);
            this.CHB_Not.Margin = new Padding(4, 3, 4, 3);
            this.CHB_Not.Name = "CHB_Not";
            this.CHB_Not.Padding = new Padding(4, 0, 0, 1);
            this.CHB_Not.Size = new Size(63, 27);
            this.CHB_Not.TabIndex = 32;
            this.CHB_Not.Text = "NOT";
            this.toolTip.SetToolTip(this.CHB_Not, "show values which don't contains the value on the right");
            this.CHB_Not.UseVisualStyleBackColor = true;
            // 
            // CB_Column
            // 
            this.CB_Column.Dock = DockStyle.Left;
            this.CB_Column.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Column.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB_Column.FormattingEnabled = true;
            this.CB_Column.Location = new Point(0, 0);
            this.CB_Column.Margin = new Padding(4, 3, 4, 3);
            this.CB_Column.MaxLength = 255;
            this.CB_Column.Name = "CB_Column";
            this.CB_Column.Size = new Size(104, 25);
            this.CB_Column.TabIndex = 30;
            this.toolTip.SetToolTip(this.CB_Column, "select if a certain column should be filtered");
            this.CB_Column.SelectedIndexChanged += new EventHandler(this.CB_Column_SelectedIndexChanged);
            // 
            // L_Search
            // 
            this.L_Search.Dock = DockStyle.Top;
            this.L_Search.ForeColor = Color.Black;
            this.L_Search.Location = new Point(0, 0);
            this.L_Search.Margin = new Padding(0);
            this.L_Search.Name = "L_Search";
            this.L_Search.Size = new Size(432, 17);
            this.L_Search.TabIndex = 28;
            this.L_Search.Text = "FILTER BY COLUMN:";
            // 
            // P_To
            // 
            this.P_To.Controls.Add(this.TB_ToOff);
            this.P_To.Controls.Add(this.DTP_To);
            this.P_To.Controls.Add(this.CHB_To);
            this.P_To.Controls.Add(this.L_To);
            this.P_To.Dock = DockStyle.Left;
            this.P_To.ForeColor = Color.Black;
            this.P_To.Location = new Point(432, 0);
            this.P_To.Margin = new Padding(0);
            this.P_To.Name = "P_To";
            this.P_To.Size = new Size(222, 44);
            this.P_To.TabIndex = 24;
            // 
            // TB_ToOff
            // 
            this.TB_ToOff.Dock = DockStyle.Fill;
            this.TB_ToOff.Enabled = false;
            this.TB_ToOff.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TB_ToOff.ForeColor = Color.Black;
            this.TB_ToOff.Location = new Point(166, 17);
            this.TB_ToOff.Margin = new Padding(4, 3, 4, 3);
            this.TB_ToOff.MaxLength = 6;
            this.TB_ToOff.Name = "TB_ToOff";
            this.TB_ToOff.Size = new Size(56, 25);
            this.TB_ToOff.TabIndex = 34;
            this.TB_ToOff.Tag = "+01:00";
            this.TB_ToOff.Text = "+01:00";
            this.toolTip.SetToolTip(this.TB_ToOff, "filter log by this value");
            this.TB_ToOff.TextChanged += new EventHandler(this.TB_ToOff_TextChanged);
            // 
            // DTP_To
            // 
            this.DTP_To.Checked = false;
            this.DTP_To.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_To.Dock = DockStyle.Left;
            this.DTP_To.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DTP_To.Format = DateTimePickerFormat.Custom;
            this.DTP_To.Location = new Point(15, 17);
            this.DTP_To.Margin = new Padding(0);
            this.DTP_To.MaxDate = new DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_To.MinDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_To.Name = "DTP_To";
            this.DTP_To.Size = new Size(151, 25);
            this.DTP_To.TabIndex = 26;
            this.DTP_To.Tag = "timestamprt";
            this.DTP_To.ValueChanged += new EventHandler(this.DTP_To_ValueChanged);
            // 
            // CHB_To
            // 
            this.CHB_To.AutoSize = true;
            this.CHB_To.Dock = DockStyle.Left;
            this.CHB_To.Location = new Point(0, 17);
            this.CHB_To.Margin = new Padding(4, 3, 4, 3);
            this.CHB_To.Name = "CHB_To";
            this.CHB_To.Size = new Size(15, 27);
            this.CHB_To.TabIndex = 27;
            this.toolTip.SetToolTip(this.CHB_To, "to time will show the database entries to the selected time");
            this.CHB_To.UseVisualStyleBackColor = true;
            this.CHB_To.CheckedChanged += new EventHandler(this.CHB_To_CheckedChanged);
            // 
            // L_To
            // 
            this.L_To.Dock = DockStyle.Top;
            this.L_To.ForeColor = Color.White;
            this.L_To.Location = new Point(0, 0);
            this.L_To.Margin = new Padding(0);
            this.L_To.Name = "L_To";
            this.L_To.Size = new Size(222, 17);
            this.L_To.TabIndex = 25;
            this.L_To.Text = "TO:";
            this.toolTip.SetToolTip(this.L_To, "to time will show the database entries to the selected time");
            // 
            // P_From
            // 
            this.P_From.Controls.Add(this.TB_FromOff);
            this.P_From.Controls.Add(this.DTP_From);
            this.P_From.Controls.Add(this.CHB_From);
            this.P_From.Controls.Add(this.L_From);
            this.P_From.Dock = DockStyle.Left;
            this.P_From.Location = new Point(210, 0);
            this.P_From.Margin = new Padding(0);
            this.P_From.Name = "P_From";
            this.P_From.Size = new Size(222, 44);
            this.P_From.TabIndex = 21;
            // 
            // TB_FromOff
            // 
            this.TB_FromOff.Dock = DockStyle.Fill;
            this.TB_FromOff.Enabled = false;
            this.TB_FromOff.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TB_FromOff.ForeColor = Color.Black;
            this.TB_FromOff.Location = new Point(166, 17);
            this.TB_FromOff.Margin = new Padding(4, 3, 4, 3);
            this.TB_FromOff.MaxLength = 6;
            this.TB_FromOff.Name = "TB_FromOff";
            this.TB_FromOff.Size = new Size(56, 25);
            this.TB_FromOff.TabIndex = 35;
            this.TB_FromOff.Tag = "+01:00";
            this.TB_FromOff.Text = "+01:00";
            this.toolTip.SetToolTip(this.TB_FromOff, "filter log by this value");
            this.TB_FromOff.TextChanged += new EventHandler(this.TB_FromOff_TextChanged);
            // 
            // DTP_From
            // 
            this.DTP_From.Checked = false;
            this.DTP_From.CustomFormat = "dd.MM.yyyy HH:mm";
            this.DTP_From.Dock = DockStyle.Left;
            this.DTP_From.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DTP_From.Format = DateTimePickerFormat.Custom;
            this.DTP_From.Location = new Point(15, 17);
            this.DTP_From.Margin = new Padding(0);
            this.DTP_From.MaxDate = new DateTime(2150, 12, 31, 0, 0, 0, 0);
            this.DTP_From.MinDate = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            this.DTP_From.Name = "DTP_From";
            this.DTP_From.Size = new Size(151, 25);
            this.DTP_From.TabIndex = 23;
            this.DTP_From.Tag = "timestamprt";
            this.DTP_From.ValueChanged += new EventHandler(this.DTP_From_ValueChanged);
            // 
            // CHB_From
            // 
            this.CHB_From.AutoSize = true;
            this.CHB_From.Dock = DockStyle.Left;
            this.CHB_From.Location = new Point(0, 17);
            this.CHB_From.Margin = new Padding(4, 3, 4, 3);
            this.CHB_From.Name = "CHB_From";
            this.CHB_From.Size = new Size(15, 27);
            this.CHB_From.TabIndex = 24;
            this.toolTip.SetToolTip(this.CHB_From, "from time will show the database entries from this time");
            this.CHB_From.UseVisualStyleBackColor = true;
            this.CHB_From.CheckedChanged += new EventHandler(this.CHB_From_CheckedChanged);
            // 
            // L_From
            // 
            this.L_From.Dock = DockStyle.Top;
            this.L_From.ForeColor = Color.White;
            this.L_From.Location = new Point(0, 0);
            this.L_From.Margin = new Padding(0);
            this.L_From.Name = "L_From";
            this.L_From.Size = new Size(222, 17);
            this.L_From.TabIndex = 22;
            this.L_From.Text = "FROM:";
            this.toolTip.SetToolTip(this.L_From, "from time will show the database entries from this time");
            // 
            // P_Timespan
            // 
            this.P_Timespan.Controls.Add(this.CB_Timespan);
            this.P_Timespan.Controls.Add(this.L_Timespan);
            this.P_Timespan.Dock = DockStyle.Left;
            this.P_Timespan.Location = new Point(105, 0);
            this.P_Timespan.Margin = new Padding(0);
            this.P_Timespan.Name = "P_Timespan";
            this.P_Timespan.Size = new Size(105, 44);
            this.P_Timespan.TabIndex = 12;
            // 
            // CB_Timespan
            // 
            this.CB_Timespan.Dock = DockStyle.Fill;
            this.CB_Timespan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Timespan.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB_Timespan.FormattingEnabled = true;
            this.CB_Timespan.Items.AddRange(new object[] {
            "all",
            "Today",
            "Yesterday",
            "Last 3 Days",
            "Last 5 Days",
            "Last 7 Days",
            "This Week",
            "Last Week",
            "This Month",
            "Last Month"});
            this.CB_Timespan.Location = new Point(0, 17);
            this.CB_Timespan.Margin = new Padding(0);
            this.CB_Timespan.Name = "CB_Timespan";
            this.CB_Timespan.Size = new Size(105, 25);
            this.CB_Timespan.TabIndex = 14;
            this.toolTip.SetToolTip(this.CB_Timespan, "select timespan");
            this.CB_Timespan.SelectedIndexChanged += new EventHandler(this.CB_Timespan_SelectedIndexChanged);
            // 
            // L_Timespan
            // 
            this.L_Timespan.Dock = DockStyle.Top;
            this.L_Timespan.ForeColor = Color.White;
            this.L_Timespan.Location = new Point(0, 0);
            this.L_Timespan.Margin = new Padding(0);
            this.L_Timespan.Name = "L_Timespan";
            this.L_Timespan.Size = new Size(105, 17);
            this.L_Timespan.TabIndex = 13;
            this.L_Timespan.Text = "TIMESPAN:";
            // 
            // P_TAFList
            // 
            this.P_TAFList.Controls.Add(this.CB_TAFList);
            this.P_TAFList.Controls.Add(this.L_Taflist);
            this.P_TAFList.Dock = DockStyle.Left;
            this.P_TAFList.Location = new Point(0, 0);
            this.P_TAFList.Margin = new Padding(0);
            this.P_TAFList.Name = "P_TAFList";
            this.P_TAFList.Size = new Size(105, 44);
            this.P_TAFList.TabIndex = 18;
            // 
            // CB_TAFList
            // 
            this.CB_TAFList.Dock = DockStyle.Fill;
            this.CB_TAFList.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_TAFList.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB_TAFList.FormattingEnabled = true;
            this.CB_TAFList.Items.AddRange(new object[] {
            "OML",
            "ATL",
            "TWL",
            "TL"});
            this.CB_TAFList.Location = new Point(0, 17);
            this.CB_TAFList.Margin = new Padding(0);
            this.CB_TAFList.Name = "CB_TAFList";
            this.CB_TAFList.Size = new Size(105, 25);
            this.CB_TAFList.TabIndex = 20;
            this.toolTip.SetToolTip(this.CB_TAFList, "select meter tarif list");
            this.CB_TAFList.SelectedIndexChanged += new EventHandler(this.CB_TAFList_SelectedIndexChanged);
            // 
            // L_Taflist
            // 
            this.L_Taflist.Dock = DockStyle.Top;
            this.L_Taflist.ForeColor = Color.White;
            this.L_Taflist.Location = new Point(0, 0);
            this.L_Taflist.Margin = new Padding(0);
            this.L_Taflist.Name = "L_Taflist";
            this.L_Taflist.Size = new Size(105, 17);
            this.L_Taflist.TabIndex = 19;
            this.L_Taflist.Text = "TAF-LIST:";
            // 
            // P_Selectors
            // 
            this.P_Selectors.Controls.Add(this.P_ShowFilter);
            this.P_Selectors.Controls.Add(this.P_NumEntries);
            this.P_Selectors.Controls.Add(this.P_Meter);
            this.P_Selectors.Controls.Add(this.P_GetLog);
            this.P_Selectors.Dock = DockStyle.Left;
            this.P_Selectors.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.P_Selectors.Location = new Point(0, 0);
            this.P_Selectors.Margin = new Padding(0);
            this.P_Selectors.Name = "P_Selectors";
            this.P_Selectors.Size = new Size(385, 44);
            this.P_Selectors.TabIndex = 3;
            // 
            // P_ShowFilter
            // 
            this.P_ShowFilter.Controls.Add(this.B_ShowFilter);
            this.P_ShowFilter.Dock = DockStyle.Fill;
            this.P_ShowFilter.Location = new Point(350, 0);
            this.P_ShowFilter.Margin = new Padding(4, 3, 4, 3);
            this.P_ShowFilter.Name = "P_ShowFilter";
            this.P_ShowFilter.Size = new Size(35, 44);
            this.P_ShowFilter.TabIndex = 15;
            // 
            // B_ShowFilter
            // 
            this.B_ShowFilter.Font = new Font("Wingdings", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(2)));
            this.B_ShowFilter.ForeColor = Color.Black;
            this.B_ShowFilter.Location = new Point(0, 16);
            this.B_ShowFilter.Margin = new Padding(0);
            this.B_ShowFilter.Name = "B_ShowFilter";
            this.B_ShowFilter.Size = new Size(35, 29);
            this.B_ShowFilter.TabIndex = 16;
            this.B_ShowFilter.Text = "Ø";
            this.toolTip.SetToolTip(this.B_ShowFilter, "show/hide optional filters");
            this.B_ShowFilter.UseVisualStyleBackColor = false;
            this.B_ShowFilter.Click += new EventHandler(this.B_ShowFilter_Click);
            // 
            // P_NumEntries
            // 
            this.P_NumEntries.Controls.Add(this.CB_Entrys);
            this.P_NumEntries.Controls.Add(this.L_NumEntries);
            this.P_NumEntries.Dock = DockStyle.Left;
            this.P_NumEntries.Location = new Point(245, 0);
            this.P_NumEntries.Margin = new Padding(0);
            this.P_NumEntries.Name = "P_NumEntries";
            this.P_NumEntries.Size = new Size(105, 44);
            this.P_NumEntries.TabIndex = 6;
            // 
            // CB_Entrys
            // 
            this.CB_Entrys.Dock = DockStyle.Fill;
            this.CB_Entrys.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CB_Entrys.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB_Entrys.FormattingEnabled = true;
            this.CB_Entrys.Items.AddRange(new object[] {
            "all",
            "10",
            "20",
            "30",
            "40",
            "50",
            "60",
            "70",
            "80",
            "90",
            "100"});
            this.CB_Entrys.Location = new Point(0, 17);
            this.CB_Entrys.Margin = new Padding(0);
            this.CB_Entrys.Name = "CB_Entrys";
            this.CB_Entrys.Size = new Size(105, 25);
            this.CB_Entrys.TabIndex = 8;
            this.toolTip.SetToolTip(this.CB_Entrys, "select num entries to read");
            this.CB_Entrys.SelectedIndexChanged += new EventHandler(this.CB_Entrys_SelectedIndexChanged);
            // 
            // L_NumEntries
            // 
            this.L_NumEntries.Dock = DockStyle.Top;
            this.L_NumEntries.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.L_NumEntries.ForeColor = Color.White;
            this.L_NumEntries.Location = new Point(0, 0);
            this.L_NumEntries.Margin = new Padding(0);
            this.L_NumEntries.Name = "L_NumEntries";
            this.L_NumEntries.Size = new Size(105, 17);
            this.L_NumEntries.TabIndex = 7;
            this.L_NumEntries.Text = "NUM ENTRIES:";
            // 
            // P_Meter
            // 
            this.P_Meter.Controls.Add(this.CB_Meter);
            this.P_Meter.Controls.Add(this.L_Meter);
            this.P_Meter.Dock = DockStyle.Left;
            this.P_Meter.Location = new Point(105, 0);
            this.P_Meter.Margin = new Padding(0);
            this.P_Meter.Name = "P_Meter";
            this.P_Meter.Size = new Size(140, 44);
            this.P_Meter.TabIndex = 9;
            // 
            // CB_Meter
            // 
            this.CB_Meter.Dock = DockStyle.Fill;
            this.CB_Meter.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.CB_Meter.FormattingEnabled = true;
            this.CB_Meter.Location = new Point(0, 17);
            this.CB_Meter.Margin = new Padding(0);
            this.CB_Meter.Name = "CB_Meter";
            this.CB_Meter.Size = new Size(140, 25);
            this.CB_Meter.TabIndex = 11;
            this.toolTip.SetToolTip(this.CB_Meter, "meter evp-id");
            this.CB_Meter.SelectedIndexChanged += new EventHandler(this.CB_Meter_SelectedIndexChanged);
            // 
            // L_Meter
            // 
            this.L_Meter.Dock = DockStyle.Top;
            this.L_Meter.ForeColor = Color.White;
            this.L_Meter.Location = new Point(0, 0);
            this.L_Meter.Margin = new Padding(0);
            this.L_Meter.Name = "L_Meter";
            this.L_Meter.Size = new Size(140, 17);
            this.L_Meter.TabIndex = 10;
            this.L_Meter.Text = "EVP-ID:";
            // 
            // P_GetLog
            // 
            this.P_GetLog.Controls.Add(this.B_GetEntries);
            this.P_GetLog.Dock = DockStyle.Left;
            this.P_GetLog.Location = new Point(0, 0);
            this.P_GetLog.Margin = new Padding(4, 3, 4, 3);
            this.P_GetLog.Name = "P_GetLog";
            this.P_GetLog.Padding = new Padding(0, 17, 0, 0);
            this.P_GetLog.Size = new Size(105, 44);
            this.P_GetLog.TabIndex = 4;
            // 
            // B_GetEntries
            // 
            this.B_GetEntries.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.B_GetEntries.ForeColor = Color.Black;
            this.B_GetEntries.Location = new Point(0, 16);
            this.B_GetEntries.Margin = new Padding(0);
            this.B_GetEntries.Name = "B_GetEntries";
            this.B_GetEntries.Size = new Size(105, 29);
            this.B_GetEntries.TabIndex = 5;
            this.B_GetEntries.Text = "READ";
            this.B_GetEntries.UseVisualStyleBackColor = false;
            this.B_GetEntries.Click += new EventHandler(this.B_GetEntries_Click);
            // 
            // L_Title
            // 
            this.L_Title.AutoSize = true;
            this.L_Title.BackColor = Color.Transparent;
            this.L_Title.Font = new Font("Lucida Sans Unicode", 14.25F, FontStyle.Bold);
            this.L_Title.ForeColor = Color.AliceBlue;
            this.L_Title.Location = new Point(2, -2);
            this.L_Title.Margin = new Padding(4, 0, 4, 0);
            this.L_Title.Name = "L_Title";
            this.L_Title.Size = new Size(138, 35);
            this.L_Title.TabIndex = 1;
            this.L_Title.Text = "METER TABLE";
            this.L_Title.UseCompatibleTextRendering = true;
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.DGV);
            this.P_Body.Dock = DockStyle.Fill;
            this.P_Body.Location = new Point(0, 69);
            this.P_Body.Margin = new Padding(4, 3, 4, 3);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new Size(1475, 688);
            this.P_Body.TabIndex = 33;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToResizeRows = false;
            alternatingStyle.BackColor = Color.WhiteSmoke;
            this.DGV.AlternatingRowsDefaultCellStyle = alternatingStyle;
            this.DGV.BorderStyle = BorderStyle.Fixed3D;
            this.DGV.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = Color.SlateGray;
            headerStyle.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.DGV.ColumnHeadersDefaultCellStyle = headerStyle;
            this.DGV.ColumnHeadersHeight = 20;
            this.DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.DGV.Dock = DockStyle.Fill;
            this.DGV.EnableHeadersVisualStyles = false;
            this.DGV.Location = new Point(0, 0);
            this.DGV.Margin = new Padding(4, 3, 4, 3);
            this.DGV.Name = "DGV";
            this.DGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowHeadersWidth = 30;
            this.DGV.ShowEditingIcon = false;
            this.DGV.Size = new Size(1475, 688);
            this.DGV.TabIndex = 5;
            this.DGV.Tag = "";
            this.DGV.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.DGV_ColumnWidthChanged);
            this.DGV.Sorted += new EventHandler(this.DGV_Sorted);
            // 
            // UCMeterTable
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Controls.Add(this.P_Head);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "UCMeterTable";
            this.Size = new Size(1475, 757);
            this.TabIndexChanged += new EventHandler(this.UCMeter_TabIndexChanged);
            this.P_Head.ResumeLayout(false);
            this.P_Head.PerformLayout();
            this.P_Menu.ResumeLayout(false);
            this.P_Filters.ResumeLayout(false);
            this.P_Find.ResumeLayout(false);
            this.P_FilterByColumn.ResumeLayout(false);
            this.P_FilterByColumn.PerformLayout();
            this.P_To.ResumeLayout(false);
            this.P_To.PerformLayout();
            this.P_From.ResumeLayout(false);
            this.P_From.PerformLayout();
            this.P_Timespan.ResumeLayout(false);
            this.P_TAFList.ResumeLayout(false);
            this.P_Selectors.ResumeLayout(false);
            this.P_ShowFilter.ResumeLayout(false);
            this.P_NumEntries.ResumeLayout(false);
            this.P_Meter.ResumeLayout(false);
            this.P_GetLog.ResumeLayout(false);
            this.P_Body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
