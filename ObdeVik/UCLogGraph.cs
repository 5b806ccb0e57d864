/*
 * Shows log entries from the local database in a grid and draws four graphs over them, refreshing
 * when any filter control changes. Filter handlers call DoUpdate, which queries the filtered rows
 * into the grid, redraws each graph and then aligns their time axes. When CONTINUE is checked, a
 * 20-second timer asks for the latest 100 entries through the nested ReqMgr; on success the
 * received XML is stored in the log table and DoUpdate runs again. The wait flag keeps updates and
 * width saving from firing while the code itself changes controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ObdeVik {
	public partial class UCLogGraph: UserControl {
		#region Members
		public FMain parent;
		#endregion

		#region Sub
		private List<UCGraph> listGraph;
		private Timer timerAutoGet;
		/// <summary>
		/// Must be reset to false on every path that sets it, or DoUpdate and the column-width
		/// saving stay switched off.
		/// </summary>
		private Boolean wait;
		private ReqMgr reqMgr;
		#endregion

		#region Init
		public UCLogGraph(FMain _parent) {
			InitializeComponent();
			parent= _parent;

			reqMgr= new ReqMgr(this, _parent);

			DGV.ContextMenuStrip= parent.CMSdgv;

			timerAutoGet= new Timer();
			timerAutoGet.Interval= 20000;
			timerAutoGet.Tick+= new EventHandler(OnTimerAutoGetTick);
			// Setting SelectedIndex below raises the change handlers; DoUpdate checks Enabled, so
			// this keeps them from running before listGraph exists in LoadGraphControls.
			Enabled= false;

			wait= false;
			CB_Level.SelectedIndex= 0;
			CB_Timespan.SelectedIndex= 0;
			CB_Column.Items.Clear();
			CB_Column.Items.Add("");
			CB_Column.Items.AddRange(SQLiteDatabase.GetArrayOfColumns(tables.log));
			CB_Domain.Items.Clear();
			// The domain list depends on IsServiceTool; "import" is always added last and index 0
			// selects the first domain.
			if(parent.IsServiceTool) {
				CB_Domain.Items.Add("system");
				CB_Domain.Items.Add("calibration");
				CB_Domain.Items.Add("manufactor");
			} else
				CB_Domain.Items.Add("consumer");
			CB_Domain.Items.Add("import");
			CB_Domain.SelectedIndex= 0;

			LoadGraphControls();
			P_Body.AutoScroll= true;

			this.DoubleBufferRecursive(true);
			Enabled= true;
		}
		private void AddGraph(Panel p, int id) {
			// Each graph receives its host panel, the shared grid and the current domain; ids 0 to
			// 3 follow P_1 to P_4.
			UCGraph graph= new UCGraph(p, parent, DGV, CB_Domain.Text, true, id);
			graph.Dock= DockStyle.Fill;
			p.Controls.Add(graph);
			listGraph.Add(graph);
		}
		private void LoadGraphControls() {
			listGraph= new List<UCGraph>();
			AddGraph(P_1, 0);
			AddGraph(P_2, 1);
			AddGraph(P_3, 2);
			AddGraph(P_4, 3);
		}
		public void OnClose() {
			foreach(UCGraph uc in listGraph)
				uc.UCGraph_Leave(null, null);
		}
		public override string ToString() {
			return DGV.ToStringCSV();
		}
		#endregion

		#region Update
		/// <summary>
		/// Scan XML only and insert it into database
		/// </summary>
		private void UpdateView() {
			// Each audit-record comes back keyed by an int, which is written into the id slot; the
			// record's field values then fill slots from index 1 onward in dictionary order.
			Dictionary<int, Dictionary<string, string>> dicInDic= XmlIO.GetXmlNodeListByName(parent.tlsMgr.InContent, "audit-record");
			int cols= SQLiteDatabase.GetNumColumns(tables.log);
			String[] values= new String[cols*2];

			parent.dataDB.BeginTransaction();
			foreach(int key in dicInDic.Keys) {
				// Clearing keeps a record with fewer fields from carrying over values from the
				// previous record.
				Array.Clear(values, 0, values.Length);
				values[(int)colLog.id]= key.ToString();
				int index= 1;
				foreach(string _s in dicInDic[key].Values) {
					values[index]= _s;
					index++;
				}
                // The timestamp column is derived from the audittime text, converted from an ISO
                // date string to a long.
                values[(int)colLog.timestamp]= values[(int)colLog.audittime].IsoDateStringToLong().ToString();
                parent.dataDB.AddTableRow(tables.log, CB_Domain.Text, values);
			}
			parent.dataDB.EndTransaction();
			DoUpdate();
		}
		/// <summary>
		/// Display database
		/// </summary>
		/// <returns>success</returns>
		private Boolean UpdateDGV() {
			DGV.Visible= false;
			try {
				// The text box shows its Tag text as a placeholder, which is treated as an empty
				// search.
				string substr= TB_Search.Text != TB_Search.Tag.ToString() ? TB_Search.Text : "";
				DGV.DataSource= parent.dataDB.GetFiltered(tables.log, CB_Domain.Text, SQLiteDatabase.GetColName(colLog.level), CB_Level.Text, CB_Column.Text, substr, CHB_Not.Checked, DTP_From, DTP_To);
				// Set while saved widths are applied so DGV_ColumnWidthChanged does not write them
				// straight back.
				wait= true;
				var dic= parent.systemDB.GetTableRow(tables.log, "", -1);
				// Saved widths are keyed by column name; a missing column or a non-numeric width
				// ends up in the catch block.
				foreach(String key in dic.Keys) DGV.Columns[key].Width= int.Parse(dic[key]);
				wait= false;
			} catch(Exception err) {
				wait= false;
				DGV.Visible= true;
				if(parent.tlsMgr.Connected)
					MessageBox.Show(err.Message+"\n\nRetry after successful login or select your database manually under application->options", "Log Database Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				else
					MessageBox.Show(err.Message+"\n\nThe database selection is done automatically during login. Because there was no connection, no database is currently selected! Please select your database manually under application->options", "Log Database Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			// For example 1 row gives "1 log entry" and 12 rows give "12 log entries".
			String job= DGV.Rows.Count.ToString()+(DGV.Rows.Count==1 ? " log entry" : " log entries");
			job+= " | Database:"+parent.dataDB.DatabasePath;
			parent.Job= job;

			DGV.Visible= true;
			return true;
		}
		/// <summary>
		/// Do a first complete filtered update
		/// </summary>
		public void DoUpdate() {
			if(Enabled && !wait) {
				P_Body.Visible= false;
				parent.MenuLeiste.Enabled= false;
				// Lets the hidden panel and disabled menu repaint before the query starts.
				Application.DoEvents();
				Cursor.Current= Cursors.WaitCursor;
				if(UpdateDGV()) {
					// The graphs are redrawn only while "automatic" is checked; otherwise only the
					// grid is refreshed.
					if(CHB_AutoRedraw.Checked) {
						foreach(UCGraph uc in listGraph) {
							uc.additionalName= CB_Domain.Text;
							uc.B_Redraw_Click(null, null);
						}
						CommonTimespan();
					}
				}
				parent.MenuLeiste.Enabled= true;
				P_Body.Visible= true;
				P_Body.Focus();
			}
		}
		/// <summary>
		/// get Common Timespan for all diagrams and apply
		/// </summary>
		private void CommonTimespan() {
			// Takes the union of all graph ranges; for ranges 1..3 and 2..5 every graph gets 1..5,
			// unless a checked From or To picker supplies that bound as an OLE date instead.
			double minmin= double.MaxValue;
			double maxmax= double.MinValue;
			foreach(UCGraph graph in listGraph) {
				if(graph.Minimum<minmin) minmin= graph.Minimum;
				if(graph.Maximum>maxmax) maxmax= graph.Maximum;
			}
			foreach(UCGraph graph in listGraph) {
				if(CHB_From.Checked)
					graph.Minimum= DTP_From.Value.ToOADate();
				else
					graph.Minimum= minmin;
				if(CHB_To.Checked)
					graph.Maximum= DTP_To.Value.ToOADate();
				else
					graph.Maximum= maxmax;
			}
		}
		#endregion

		#region Filters
		private void B_Filter_Click(object sender, EventArgs e) {
			DoUpdate();
		}
		private void B_ShowFilter_Click(object sender, EventArgs e) {
			P_Filters.Visible= !P_Filters.Visible;
			// Keeps the panel at the top of the menu row when it is shown again.
			P_Filters.Location= new Point(P_Filters.Location.X, 0);
			if(P_Filters.Visible)
				B_ShowFilter.Text= "×";
			else
				B_ShowFilter.Text= "Ø";
		}
		private void CB_Domain_SelectedIndexChanged(object sender, EventArgs e) {
			DoUpdate();
		}
		private void CB_Level_SelectedIndexChanged(object sender, EventArgs e) {
			DoUpdate();
		}
		private void CB_Timespan_SelectedIndexChanged(object sender, EventArgs e) {
			// SelectDateTimePredefined changes pickers and checkboxes whose handlers call
			// DoUpdate; wait suppresses those calls so only the final DoUpdate runs.
			wait= true;
			parent.SelectDateTimePredefined(CB_Timespan, DTP_From, DTP_To, CHB_From, CHB_To);
			wait= false;
			DoUpdate();
		}
		private void CB_Column_SelectedIndexChanged(object sender, EventArgs e) {
			DoUpdate();
		}
		private void TB_Search_KeyDown(object sender, KeyEventArgs e) {
			if(e.KeyCode==Keys.Enter) {
				DoUpdate();
			} else if(TB_Search.Text==TB_Search.Tag.ToString()) {
				TB_Search.Text= "";
				TB_Search.ForeColor= Color.Black;
			}
		}
		private void TB_Search_TextChanged(object sender, EventArgs e) {
			if(TB_Search.Text != TB_Search.Tag.ToString()) {
				TB_Search.ForeColor= Color.Black;
			}
		}
		private void DTP_From_ValueChanged(object sender, EventArgs e) {
			DoUpdate();
		}
		private void DTP_To_ValueChanged(object sender, EventArgs e) {
			DoUpdate();
		}
		private void CHB_AutoContinue_CheckedChanged(object sender, EventArgs e) {
			if(CHB_AutoContinue.Checked)
				timerAutoGet.Start();
			else
				timerAutoGet.Stop();
		}
		private void CHB_From_CheckedChanged(object sender, EventArgs e) {
			DTP_From.Enabled= CHB_From.Checked;
			DoUpdate();
		}
		private void CHB_To_CheckedChanged(object sender, EventArgs e) {
			DTP_To.Enabled= CHB_To.Checked;
			DoUpdate();
		}
		#endregion

		#region Sub
		private void DGV_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e) {
			DGV.E_CurrentCell_Show();
		}
		private void DGV_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
			// The width is stored under the column index cast to colLog.
			if(!wait)
				parent.systemDB.SetSetting((colLog) e.Column.Index, e.Column.Width.ToString());
		}
		private void OnTimerAutoGetTick(Object o, EventArgs args) {
			// Stopping first and restarting afterwards makes the next 20 seconds count from after
			// the request was started.
			timerAutoGet.Stop();
			reqMgr.Begin(Request.Command.GETLOGBYCOUNT, "", CB_Domain.Text, "100");
			if(CHB_AutoContinue.Checked)
				timerAutoGet.Start();
			else
				timerAutoGet.Stop();
		}
		#endregion

		#region Inherited
		private void UCLog_Leave(object sender, EventArgs e) {
			timerAutoGet.Stop();
		}

		private void UCLog_TabIndexChanged(object sender, EventArgs e) {
			// Ends any pending request, passing whether the connection timed out.
			reqMgr.End(parent.tlsMgr.IsTimeout);
			P_Body.Focus();
		}
		#endregion

		#region nested
		/// <summary>
		/// Connects the request cycle to this control: success inserts and shows the data, failure
		/// retries, and the request and timeout hooks do nothing.
		/// </summary>
		private class ReqMgr : Request {
			UCLogGraph parent;

			public ReqMgr(UCLogGraph _parent, FMain _grandparent) : base(_grandparent) {
				parent= _parent;
			}
			public override void OnRequest() {

			}
			public override void OnSuccess() {
				parent.UpdateView();
			}
			public override void OnTimeout() {

			}
			public override void OnFailed() {
				Retry();
			}
		}
		#endregion
	}
}
