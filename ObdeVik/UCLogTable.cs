/*
 * Reads audit log records from a remote service, stores them in a local database and shows a
 * filtered view of them in the grid. A READ click builds a query with GetFilter and starts a
 * request through ReqMgr; on success UpdateView parses the "audit-record" nodes, writes them in
 * one transaction, and for an "all" read that returned a full chunk of parent.iCountLimit records
 * it requests the next chunk below the last id. Once no further chunk is requested, DoUpdate
 * reloads the grid from the local database with the filter controls applied and highlights the ids
 * received. The wait flag keeps DoUpdate and width saving idle while the code itself is changing
 * controls, and parent.bIsAborted stops the chunk chain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ObdeVik
{
    public partial class UCLogTable : UserControl
    {
        /// <summary>
        /// Request callbacks for this control: a failure calls Retry, and a success hands the
        /// response to UpdateView.
        /// </summary>
        private class ReqMgr : Request
        {
            private UCLogTable parent;

            public ReqMgr(UCLogTable _parent, FMain _grandparent) : base(_grandparent)
            {
                parent = _parent;
            }

            public override void OnFailed()
            {
                Retry();
            }

            public override void OnRequest() { }

            public override void OnSuccess()
            {
                parent.UpdateView();
            }

            public override void OnTimeout() { }
        }

        /// <summary>
        /// Id one below the last record of a full chunk; the next GETLOGBYID request starts from
        /// it.
        /// </summary>
        long lastEntryIndex;
        /// <summary>
        /// Ids received since the last READ click; they build up across chunked requests and feed
        /// MarkResponseIds and the status text.
        /// </summary>
        private HashSet<long> lIdsLastRequest;

        private readonly FMain parent;
        private readonly ReqMgr reqMgr;

        bool IsALLRequest { get { return CB_Entrys.Text == "all"; } }
        bool bIsAllCombinedWithFromTo = false;
        bool bPartRequestRunning = false;
        /// <summary>
        /// True while the code is changing controls or column widths; DoUpdate and
        /// DGV_ColumnWidthChanged do nothing while it is set.
        /// </summary>
        bool wait;
        /// <summary>
        /// FileTime values of the From/To pickers, set by GetFilter and compared in
        /// HasReachedEntryDates.
        /// </summary>
        long timestampFromReach = 0;
        long timestampToReach = 0;

        public UCLogTable(FMain _parent)
        {
            InitializeComponent();

            parent = _parent;
            reqMgr = new ReqMgr(this, _parent);

            DGV.ContextMenuStrip = parent.CMSdgv;

            Enabled = false;

            wait = false;
            lIdsLastRequest = new HashSet<long>();

            // Index 5 is "50" in the entry list ("all", "10", ... "50"); DoUpdate does nothing
            // here because the control is still disabled.
            CB_Entrys.SelectedIndex = 5;
            CB_Level.SelectedIndex = 0;
            CB_Timespan.SelectedIndex = 0;
            CB_Column.Items.Clear();
            // The empty first item stands for "no column filter".
            CB_Column.Items.Add("");
            CB_Column.Items.AddRange(SQLiteDatabase.GetArrayOfColumns(tables.log));

            // Replaces the designer's domain list with the set for the tool type, so SelectedIndex
            // 0 selects "system" or "consumer".
            CB_Domain.Items.Clear();
            if (parent.IsServiceTool)
            {
                CB_Domain.Items.Add("system");
                CB_Domain.Items.Add("calibration");
            }
            else
            {
                CB_Domain.Items.Add("consumer");
            }
            CB_Domain.Items.Add("import");
            CB_Domain.SelectedIndex = 0;

            ExtControl.DoubleBufferRecursive(this, true);
            // Pending messages are processed once with the control enabled, then it is disabled
            // again so the picker changes below cannot trigger DoUpdate.
            Enabled = true;
            Application.DoEvents();
            Enabled = false;
            // Drops the seconds so the pickers hold whole minutes, matching their "dd.MM.yyyy
            // HH:mm" format: 10:42:37 becomes 10:42:00.
            DateTime dt = DTP_From.Value;
            DTP_From.Value = dt.AddSeconds(-1 * dt.Second);
            dt = DTP_To.Value;
            DTP_To.Value = dt.AddSeconds(-1 * dt.Second);
            Enabled = true;
        }

        public override string ToString()
        {
            return ExtControl.ToStringCSV(DGV);
        }

        /// <summary>
        /// Skipped while disabled or while wait is set; the body is hidden and the menu disabled
        /// during the reload, and DoEvents lets that repaint before the blocking work starts.
        /// </summary>
        public void DoUpdate()
        {
            if (Enabled && !wait)
            {
                P_Body.Visible = false;
                parent.MenuLeiste.Enabled = false;
                Application.DoEvents();
                Cursor.Current = Cursors.WaitCursor;

                UpdateDGV();

                parent.MenuLeiste.Enabled = true;
                P_Body.Visible = true;
                DGV.Focus();
            }
        }

        /// <summary>
        /// Used only for "all" reads combined with From or To. It sets the abort flag when From is
        /// checked and the record is at or before From, or otherwise when To is checked and the
        /// record is after To; with From 10:00, a record at 09:59 stops further chunks.
        /// </summary>
        private void HasReachedEntryDates(long timestamp)
        {
            if (bIsAllCombinedWithFromTo)
            {
                if (CHB_From.Checked && CHB_To.Checked && timestamp <= timestampFromReach)
                {
                    parent.bIsAborted = true;
                }
                else if (CHB_From.Checked && timestamp <= timestampFromReach)
                {
                    parent.bIsAborted = true;
                }
                else if (CHB_To.Checked && timestamp > timestampToReach)
                {
                    parent.bIsAborted = true;
                }
            }
        }

        /// <summary>
        /// Returns 0 during a chunk chain or when marking is off. For each received id it scans the
        /// rows until the id cell matches, colours that cell and counts it, so the cost grows with
        /// ids times rows; the cast expects the id column to hold longs.
        /// </summary>
        private int MarkResponseIds()
        {
            if (bPartRequestRunning || !parent.bDoMark) return 0;

            Cursor.Current = Cursors.WaitCursor;
            int ColIndex = (int)colLog.id;
            DGV.Visible = false;
            DGV.SuspendLayout();
            int iCounter = 0;
            foreach (long lId in lIdsLastRequest)
            {
                foreach (DataGridViewRow r in DGV.Rows)
                {
                    object value = DGV[ColIndex, r.Index].Value;

                    if (value != null)
                    {
                        long val = (long)value;

                        if (val == lId)
                        {
                            DGV.MarkColorCell(ColIndex, r.Index, Color.LightSteelBlue);
                            iCounter++;
                            break;
                        }
                    }
                }
            }
            DGV.ResumeLayout();
            DGV.Visible = true;

            return iCounter;
        }

        private bool UpdateDGV()
        {
            DGV.Visible = false;

            try
            {
                // The placeholder text held in Tag counts as an empty filter.
                string filterTxt = (TB_Search.Text != TB_Search.Tag.ToString() ? TB_Search.Text : "");

                DGV.DataSource = parent.dataDB.GetFiltered(tables.log, CB_Domain.Text, SQLiteDatabase.GetColName(colLog.level), CB_Level.Text, CB_Column.Text, filterTxt, CHB_Not.Checked, DTP_From, DTP_To);

                // wait is set while stored widths are applied so DGV_ColumnWidthChanged does not
                // write them back.
                wait = true;
                // Each key is a column name and each value its stored width as text.
                Dictionary<string, string> dictCols = parent.systemDB.GetTableRow(tables.log, "", -1);
                foreach (string key in dictCols.Keys)
                {
                    DGV.Columns[key].Width = int.Parse(dictCols[key]);
                }
                wait = false;
            }
            catch (Exception ex)
            {
                    // The grid is shown again and the message depends on whether a connection
                    // exists; the method then returns false without marking or updating the status
                    // text.
                    wait = false;
                    DGV.Visible = true;
                    if (parent.tlsMgr.Connected)
                        System.Windows.Forms.MessageBox.Show($"{ex.Message}\n\nPlease select your database manually under application->options", "Log Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                        System.Windows.Forms.MessageBox.Show(
                            $"{ex.Message}\n\nThe database selection is done automatically during login. Because there was no connection, no database is currently selected! Please select your database manually under application->options",
                            "Log Database Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);


                return false;
            }

            int iMarked = MarkResponseIds();

            // Example with 50 rows, 50 received ids and 50 marked: "50 log entries 50 from read
            // request 50 of these marked  | Database:" followed by the path.
            string txt = DGV.Rows.Count.ToString() + (DGV.Rows.Count == 1 ? " log entry " : " log entries ");
            txt += lIdsLastRequest.Count.ToString() + " from read request ";
            txt += iMarked.ToString() + " of these marked ";
            txt += " | Database:" + parent.dataDB.DatabasePath;
            parent.Job = txt;
            DGV.Visible = true;
            return true;
        }

        /// <summary>
        /// An abort is consumed here: the flag is cleared and this response is neither stored nor
        /// followed up.
        /// </summary>
        private void UpdateView()
        {
            if (parent.bIsAborted)
            {
                parent.bIsAborted = false;
                return;
            }

            var records = XmlIO.GetXmlNodeListByName(parent.tlsMgr.InContent, "audit-record");

            // An "all" read whose response size equals the chunk limit is treated as having more
            // records to fetch.
            bool isLimited = (IsALLRequest && records.Count == parent.iCountLimit && !parent.bIsAborted);

            if (!records.IsNullOrEmpty())
            {
                int iNumColumns = SQLiteDatabase.GetNumColumns(tables.log);

                parent.dataDB.BeginTransaction();
                foreach (int key in records.Keys)
                {
                    // The id column comes from the record key; the node values fill the remaining
                    // columns in order from index 1, and values beyond the column count are
                    // dropped.
                    string[] row = new string[iNumColumns];
                    row[(int)colLog.id] = key.ToString();
                    lIdsLastRequest.Add(key);
                    int count = 1;

                    foreach (var node in records[key].Values)
                    {
                        if (count < iNumColumns)
                        {
                            row[count] = node;
                            count++;
                        }
                    }

                    // The timestamp column is derived from the audit time and is also what
                    // HasReachedEntryDates compares.
                    long timestamp = row[(int)colLog.audittime].IsoDateStringToLong();
                    row[(int)colLog.timestamp] = timestamp.ToString();

                    if (isLimited)
                        HasReachedEntryDates(timestamp);

                    parent.dataDB.AddTableRow(tables.log, CB_Domain.Text, row);
                }
                parent.dataDB.EndTransaction();
            }

            if (isLimited && !parent.bIsAborted)
            {
                bPartRequestRunning = true;

                // The next chunk starts one below the last key read: with a last key of 1200 it
                // requests from 1199 with count equal to the limit.
                lastEntryIndex = records.ElementAt(records.Count - 1).Key - 1;
                // Shows the records gathered so far; marking is skipped because
                // bPartRequestRunning is set.
                UpdateDGV();

                reqMgr.Begin(Request.Command.GETLOGBYID, "", CB_Domain.Text, lastEntryIndex.ToString() + "&count=" + parent.iCountLimit.ToString());
                parent.P_Body.Enabled = true;
            }
            else
            {
                // Final step of a read: the chain flag is cleared so DoUpdate's reload can mark
                // the received ids.
                bPartRequestRunning = false;
                DoUpdate();
            }
        }

        private void UCLog_TabIndexChanged(object sender, EventArgs e)
        {
            // Ends the running request when the tab index changes.
            reqMgr.End(parent.tlsMgr.IsTimeout);
            DGV.Focus();
        }

        private void B_GetLog_Click(object sender, EventArgs e)
        {
            // A new read clears the abort flag and the set of received ids.
            parent.bIsAborted = false;
            lIdsLastRequest = new HashSet<long>();

            reqMgr.Begin(Request.Command.GETLOGCUSTOM, "", CB_Domain.Text, GetFilter());
        }

        private void B_ShowFilter_Click(object sender, EventArgs e)
        {
            P_Filters.Visible = !P_Filters.Visible;
            P_Filters.Location = new Point(P_Filters.Location.X, 0);
            // The button uses a Wingdings font, so these characters appear as symbols.
            B_ShowFilter.Text = (P_Filters.Visible ? "×" : "Ø");
        }

        /// <summary>
        /// Builds the query string from the date and count controls and records the From/To
        /// timestamps and the all-with-dates mode as side effects for the chunk loop.
        /// </summary>
        private string GetFilter()
        {
            string filter = "";

            if (CHB_From.Checked)
            {
                DateTime from = DTP_From.Value;
                from = from.AddSeconds(-1 * from.Second);
                string fromstring = from.AsIsoDate();
                timestampFromReach = from.ToFileTime();

                // For an "all" read with "continuous" checked, From is left out of the query;
                // timestampFromReach is still set so the chunk loop stops at From.
                if (!(IsALLRequest && CHB_NoCount.Checked))
                    filter += "&from=" + fromstring + (TB_FromOff.ForeColor == Color.Red ? TB_FromOff.Tag.ToString() : TB_FromOff.Text);
            }

            if (CHB_To.Checked)
            {
                DateTime to = DTP_To.Value;
                to = to.AddSeconds(-1 * to.Second);
                string tostring = to.AsIsoDate();
                timestampToReach = to.ToFileTime();

                filter += "&to=" + tostring + (TB_ToOff.ForeColor == Color.Red ? TB_ToOff.Tag.ToString() : TB_ToOff.Text);
            }

            bIsAllCombinedWithFromTo = IsALLRequest && (CHB_From.Checked || CHB_To.Checked);

            // Count is sent unless "continuous" is shown and unchecked: the chunk limit for "all",
            // otherwise the chosen number.
            if (!CHB_NoCount.Visible || CHB_NoCount.Checked)
                 filter += "&count=" + (IsALLRequest ? parent.iCountLimit.ToString() : CB_Entrys.Text);

            return filter;
        }

        #region UI CONTROLS


        #region LISTBOXES

        private void CB_Column_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        private void CB_Domain_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        private void CB_Entrys_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "continuous" only applies to "all" reads, so the box is shown only then.
            CHB_NoCount.Visible = (CB_Entrys.Text == "all");
        }

        private void CB_Level_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoUpdate();
        }

        private void CB_Timespan_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Suppresses reloads while the predefined range sets pickers and checkboxes, then
            // reloads once.
            wait = true;
            parent.SelectDateTimePredefined(CB_Timespan, DTP_From, DTP_To, CHB_From, CHB_To);
            wait = false;
            DoUpdate();
        }

        private void TB_FromOff_TextChanged(object sender, EventArgs e)
        {
            // Accepts only positive offsets from +00:00 to +12:59: "+05:30" passes, "+13:00" or
            // "-01:00" turns red.
            bool matched = System.Text.RegularExpressions.Regex.Match(TB_FromOff.Text, "^([+]1[0-2][:][0-5][0-9]|[+]0[0-9][:][0-5][0-9])$").Success;
            TB_FromOff.ForeColor = matched ? Color.Black : Color.Red;
        }

        #endregion LIST BOXES

        #region TEXT BOXES

        private void TB_Search_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                DoUpdate();
            }
            else if (TB_Search.Text == TB_Search.Tag.ToString())
            {
                TB_Search.Text = "";
                TB_Search.ForeColor = Color.Black;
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
            bool matched = System.Text.RegularExpressions.Regex.Match(TB_ToOff.Text, "^([+]1[0-2][:][0-5][0-9]|[+]0[0-9][:][0-5][0-9])$").Success;
            TB_ToOff.ForeColor = matched ? Color.Black : Color.Red;
        }

        #endregion TEXT BOXES

        #region DATE PICKERS

        private void DTP_From_ValueChanged(object sender, EventArgs e)
        {
            // The Enabled check keeps the constructor's own picker changes from reloading.
            if (Enabled) DoUpdate();
        }

        private void DTP_To_ValueChanged(object sender, EventArgs e)
        {
            if (Enabled) DoUpdate();
        }

        #endregion DATE PICKERS

        #region CHECKBOXES

        private void CHB_From_CheckedChanged(object sender, EventArgs e)
        {
            // The picker and its offset box are editable only while the bound is in use.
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

        #endregion CHECKBOXES

        #region DATAGRIDVIEW

        private void DGV_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Stores the width under the column index cast to colLog, except while wait marks the
            // change as coming from the code.
            if (!wait)
                parent.systemDB.SetSetting((colLog)e.Column.Index, e.Column.Width.ToString());
        }

        private void DGV_Sorted(object sender, EventArgs e)
        {
            // Re-applies the id highlighting after the user sorts the grid.
            MarkResponseIds();
        }

        #endregion DATAGRIDVIEW

        #endregion UI CONTROLS
    }
}
