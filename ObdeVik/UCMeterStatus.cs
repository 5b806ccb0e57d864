/*
 * Shows a device's meters in a tree, grouped by interface (RS485, RF868) and by configured or
 * connected state. It shows the selected meter's attributes in a two-column table and its current
 * measurements in a grid. Requests go out through the nested ReqMgr. On success, the reply text in
 * parent.tlsMgr.InContent is parsed with XmlIO into the views. Refresh rebuilds the tree and asks
 * for the RS485 list, which can chain into an RF868 request. A checked poll picker drives a timer
 * that asks again for the selected meter's values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
// Local
// Libraries
using Microsoft.Win32;

namespace ObdeVik {
    public class UCMeterStatus : UserControl {

		/// <summary>
		/// Sends requests for this control and sends each result back to it, based on RequestId.
		/// </summary>
		private class ReqMgr : Request {
            private UCMeterStatus parent;

			public ReqMgr(UCMeterStatus _parent, FMain _grandparent) : base(_grandparent) {
				parent = _parent;
			}

			/// <summary>
			/// Perform action when a new request is sent.
			/// </summary>
            public override void OnRequest() {
            }

			/// <summary>
			/// Perform action when Request is a Success.
			/// </summary>
            public override void OnSuccess() {
				switch(RequestId) {
					case Command.GETLMNBYINTERFACE:		parent.UpdateViewTree();
											// The tree is not cleared between the two replies, so
											// meters from the RF868 reply are added next to the
											// RS485 ones.
											if (parent.parent.tlsMgr.InContent.Contains(TEXT_RS485))	Begin(Command.GETLMNBYINTERFACE, "", "", TEXT_RF868);
											break;
					case Command.GETLMNMETERCURRENT:	parent.UpdateViewCurrent();
											break;
				}
			}

			/// <summary>
			/// Perform action when Request has Timeout.
			/// </summary>
            public override void OnTimeout() {
            }

			/// <summary>
			/// Perform action when Request has Failed.
			/// </summary>
            public override void OnFailed() {
				// A failed request hides only the view that its command would have filled.
				switch(RequestId) {
					case Command.GETLMNBYINTERFACE:		parent.TLP.Visible = false;
											break;
					case Command.GETLMNMETERCURRENT:	parent.DGV.Visible = false;
											break;
				}
				// Polling is turned off here because OnTimerTick restarts the timer only while the
				// picker is checked.
				if (parent.DTP_Poll.Checked)		parent.DTP_Poll.Checked = false;
			}
		}

        /// <summary>
        /// Gives access to tlsMgr, whose InContent holds the latest reply, to the grid's context
        /// menu and to GetTooltipInfo.
        /// </summary>
        private FMain parent;
        /// <summary>
        /// Used as a one-shot timer: each tick stops it, and it starts again only if polling is
        /// still on.
        /// </summary>
        private Timer pollTimer;

        /// <summary>
        /// These strings serve both as tree node names and texts and as text searched for in
        /// replies.
        /// </summary>
        private const string TEXT_CONFIGURED = "configured";
        private const string TEXT_CONNECTED = "connected";
        private const string TEXT_RS485 = "RS485";
        private const string TEXT_RF868 = "RF868";

        private ReqMgr reqMgr;

		public UCMeterStatus(FMain _parent) {
			parent = _parent;
			// Must run before DGV is used below.
			InitializeComponent();
			ExtControl.DoubleBufferRecursive(this, true);
            DGV.ContextMenuStrip = parent.CMSdgv;
			// reqMgr has to exist before B_Refresh_Click, which sends the first request.
			reqMgr = new ReqMgr(this, _parent);
            // Added to components so that Dispose releases it; the 2000 ms default is replaced by
            // the picker value once polling starts.
            pollTimer = new Timer(components);
            pollTimer.Interval = 2000;
            pollTimer.Tick += new EventHandler(this.OnTimerTick);
            pollTimer.Stop();
            B_Refresh_Click(null, null);
		}

        /// <summary>
        /// Builds semicolon-separated lines: a header of the first meter's keys, one line of values
        /// per meter node, then the selected meter's id and the grid with its column headers.
        /// </summary>
        public override String ToString() {
            StringBuilder sb = new StringBuilder();

            AddPrintText(sb, true);
            AddPrintText(sb, false);

            if (tvMeter.SelectedNode != null && tvMeter.SelectedNode.Tag != null) {
                sb.Append("current of ");
                Dictionary<string, string> dict = (Dictionary<string, string>)tvMeter.SelectedNode.Tag;
                string lmnId = "";
                dict.TryGetValue("lmn-id", out lmnId);
                sb.Append(lmnId + "\r\n");
            }

            foreach (DataGridViewColumn column in DGV.Columns) {
                sb.Append(column.HeaderText);
                sb.Append(";");
            }
            sb.Append("\r\n");

            foreach (DataGridViewRow row in DGV.Rows) {
                foreach (DataGridViewColumn column in DGV.Columns) {
                    // A null cell value appends nothing, so the cell comes out as just ";".
                    sb.Append(DGV[column.Index, row.Index].Value);
                    sb.Append(";");
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        private void OnTimerTick(object o, EventArgs args) {
            // Stopped first so that a slow reply cannot overlap the next tick.
            pollTimer.Stop();
            // Only a leaf node that carries meter data can be polled; category nodes have no Tag,
            // so selecting one turns polling off.
            if (tvMeter.SelectedNode == null)
                DTP_Poll.Checked = false;
            else if (tvMeter.SelectedNode.Nodes.Count != 0 || tvMeter.SelectedNode.Tag == null)
                DTP_Poll.Checked = false;
            else {
                // The node Text is the meter's lmn-id.
                reqMgr.Begin(Request.Command.GETLMNMETERCURRENT, "", tvMeter.SelectedNode.Text, "");
                if (DTP_Poll.Checked)
                    pollTimer.Start();
                else
                    pollTimer.Stop();
            }
        }

        /// <summary>
        /// Only adds meters, so the caller must rebuild the tree first (B_Refresh_Click), or meters
        /// appear twice.
        /// </summary>
        private void UpdateViewTree() {
            Dictionary<int, Dictionary<string, string>> dict = XmlIO.GetXmlNodeListByName(parent.tlsMgr.InContent, "lmn-sensor");
            foreach (int no in dict.Keys)
                AddMeter(dict[no]);
        }

        private void UpdateViewCurrent() {
            // Columns are kept, so columns from a previously shown meter stay, with empty cells.
            DGV.Rows.Clear();
            Dictionary<int, Dictionary<string, string>> dict = XmlIO.GetXmlNodeListByName(parent.tlsMgr.InContent, "measurement-entry");
            foreach(int no in dict.Keys)
                AddMeasurement(dict[no]);
            DGV.Visible = true;
            // Lets pending messages run, so the grid can apply AllCells auto-sizing before the
            // column widths are added up.
            Application.DoEvents();
            int width1 = 0;
            foreach (DataGridViewColumn col in DGV.Columns) {
                width1 += col.Width;
            }
            // Assumes 22 pixels per row; for example, 3 rows with a 25-pixel header give a height
            // of 91.
            int height1 = DGV.Rows.Count * 22 + DGV.ColumnHeadersHeight;
            DGV.Size = new Size(width1, height1);
        }

        private TreeNode CreateNode(string name, string text) {
            TreeNode node = new TreeNode();
            node.Name = name;
            node.Text = text;
            return node;
        }

        private void AddMeter(Dictionary<string, string> meter) {
            string id = "";
			// Entries without an lmn-id are skipped.
			if (meter.TryGetValue("lmn-id", out id)) {
                TreeNode node = new TreeNode();
                node.Tag = meter;
                node.Name = "N" + id;
                node.Text = id;
                // A TreeNode can have only one parent, so the connected branch gets its own node,
                // with a different name.
                TreeNode node2 = (TreeNode)node.Clone();
                node2.Name = "N2" + id;
                string val;
                // The interface comes from whether the whole reply contains RF868, not from the
                // meter's own fields; flags count only if they are exactly "true".
                if (parent.tlsMgr.InContent.Contains(TEXT_RF868)) {
                    if (meter.TryGetValue(TEXT_CONFIGURED, out val) && val == "true")
                        tvMeter.Nodes[TEXT_RF868].Nodes["configured" + TEXT_RF868].Nodes.Add(node);
                    if (meter.TryGetValue(TEXT_CONNECTED, out val) && val == "true")
                        tvMeter.Nodes[TEXT_RF868].Nodes["connected" + TEXT_RF868].Nodes.Add(node2);
				} else {
                    if (meter.TryGetValue(TEXT_CONFIGURED, out val) && val == "true")
                        tvMeter.Nodes[TEXT_RS485].Nodes["configured" + TEXT_RS485].Nodes.Add(node);
                    if (meter.TryGetValue(TEXT_CONNECTED, out val) && val == "true")
                        tvMeter.Nodes[TEXT_RS485].Nodes["connected" + TEXT_RS485].Nodes.Add(node2);
				}
			}
		}

        /// <summary>
        /// Header text is the raw key and the column name is "C" plus the key with '-' changed to
        /// '_'; for example, "lmn-id" becomes "Clmn_id".
        /// </summary>
        private void AddMeasurement(Dictionary<string, string> measurement) {
            string columnName;
            foreach (string key in measurement.Keys) {
                columnName = "C" + key.Replace('-', '_');
                if (!DGV.Columns.Contains(columnName)) {
                    DGV.Columns.Add(columnName, key);
                }
            }
            // Each measurement fills only the columns for its own keys; the rest of the row stays
            // empty.
            int iRow = DGV.Rows.Count;
            DGV.Rows.Add();
            foreach (string key in measurement.Keys) {
                columnName = "C" + key.Replace('-', '_');
                DGV[columnName, iRow].Value = measurement[key];
            }
        }

        /// <summary>
        /// Rebuilds the table with one row per key: a label in column 0 and a read-only text box in
        /// column 1.
        /// </summary>
        private void UpdateViewMeter(TreeNode node) {
            if (node.Tag == null) return;
			Dictionary<string, string> dict = (Dictionary<string, string>)node.Tag;

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            TLP.Visible = false;

            // Goes backwards because disposing a control removes it from Controls, which would
            // shift the later indices.
            for (int i = TLP.Controls.Count - 1; i >= 0; i--)
                TLP.Controls[i].Dispose();
            TLP.Controls.Clear();
			TLP.RowStyles.Clear();
			
			TLP.RowCount = dict.Keys.Count;
			for(int i = 0; i < TLP.RowCount; i++)
				TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 30));
			// 30 pixels per row plus one pixel per border line plus 2; for example, 5 keys give
			// 157.
			TLP.Size = new Size(TLP.Size.Width, TLP.RowCount * 30 + TLP.RowCount + 2);

            int j = 0;
			foreach (string key in dict.Keys) {
				// Erstellt Label
                Label label1 = new Label();
                label1.Name = "label" + j.ToString();
                label1.AutoSize = true;
                label1.Padding = new Padding(0, 6, 0, 0);
                label1.Text = key + ":";
                toolTip1.SetToolTip(label1, parent.GetTooltipInfo(key));
                label1.Dock = DockStyle.Left;
				Panel panel1 = new Panel();
                panel1.Name = "panel" + j.ToString();
                panel1.Location = new Point(0, 0);
                panel1.Size = new Size(125, 30);
                panel1.Controls.Add(label1);
                panel1.Dock = DockStyle.Fill;
                // Erstellt TextBox
                RichTextBox richtextbox1 = new RichTextBox();
                richtextbox1.Name = "richtextbox" + j.ToString();
                richtextbox1.ReadOnly = true;
                richtextbox1.Text = dict[key];
                richtextbox1.Dock = DockStyle.Fill;
				// --> hinzufügen
                TLP.Controls.Add(panel1, 0, j);
                TLP.Controls.Add(richtextbox1, 1, j);
                j++;
			}

            TLP.Visible = true;
		}

		private void UCMeter_TabIndexChanged(object sender, EventArgs e) {
			// Ends the outstanding request and passes along whether the connection timed out.
			reqMgr.End(parent.tlsMgr.IsTimeout);
		}

		private void UCMeter_Leave(object sender, EventArgs e) {
            // Stops the timer but leaves the picker checked.
            pollTimer.Stop();
		}

		private void B_Refresh_Click(object sender, EventArgs e) {
            pollTimer.Stop();
            DTP_Poll.Checked = false;
            // The designer's nodes have other names, so the tree must be rebuilt with the names
            // AddMeter looks up, such as "configuredRS485".
            tvMeter.Nodes.Clear();
            tvMeter.Nodes.Add(CreateNode(TEXT_RS485, TEXT_RS485));
            tvMeter.Nodes.Add(CreateNode(TEXT_RF868, TEXT_RF868));
            tvMeter.Nodes[TEXT_RS485].Nodes.Add(CreateNode("configured" + TEXT_RS485, TEXT_CONFIGURED));
            tvMeter.Nodes[TEXT_RS485].Nodes.Add(CreateNode("connected" + TEXT_RS485, TEXT_CONNECTED));
            tvMeter.Nodes[TEXT_RF868].Nodes.Add(CreateNode("configured" + TEXT_RF868, TEXT_CONFIGURED));
            tvMeter.Nodes[TEXT_RF868].Nodes.Add(CreateNode("connected" + TEXT_RF868, TEXT_CONNECTED));
            tvMeter.ExpandAll();
            reqMgr.Begin(Request.Command.GETLMNBYINTERFACE, "", "", TEXT_RS485);
        }

        private void tvMeter_AfterSelect(object sender, TreeViewEventArgs e) {
			// Selections are ignored while the control is disabled.
			if (this.Enabled) {
				UpdateViewMeter(e.Node);
                if (tvMeter.SelectedNode == null || tvMeter.SelectedNode.Tag == null)
                    DTP_Poll.Checked = false;
                else
                    if (e.Node.Parent != null && e.Node.Parent.Text == TEXT_CONFIGURED)
                        reqMgr.Begin(Request.Command.GETLMNMETERCURRENT, "", e.Node.Text, "");
			}
		}

        /// <summary>
        /// Also runs on MouseDown. Tag stores the last checked state as the string "true" or
        /// "false", so bool.Parse needs it to be set (the designer sets "false").
        /// </summary>
        private void DTP_Poll_ValueChanged(object sender, EventArgs e) {
            if (DTP_Poll.Checked) {
                if (!bool.Parse(DTP_Poll.Tag.ToString()))
                    SendKeys.Send("{right}");
                pollTimer.Start();
                DTP_Poll.Tag = "true";
                // Uses only the seconds field; the picker's date limits keep it between 1 and 59,
                // which gives 1000 to 59000 ms.
                pollTimer.Interval = DTP_Poll.Value.Second * 1000;
            }
            else {
                DTP_Poll.Tag = "false";
                pollTimer.Stop();
            }
        }

        /// <summary>
        /// Walks three levels: interface, state, meter. In header mode it writes the first meter's
        /// keys and returns; otherwise it writes one line per node, so a meter listed under both
        /// states appears twice.
        /// </summary>
        private void AddPrintText(StringBuilder sb, bool header) {
            foreach (TreeNode node0 in tvMeter.Nodes) {
                foreach (TreeNode node1 in node0.Nodes) {
                    foreach (TreeNode node2 in node1.Nodes) {
                        if (node2.Tag != null) {
                            Dictionary<string, string> dict = (Dictionary<string, string>)node2.Tag;
                            foreach (string key in dict.Keys) {
                                if (header) {
                                    sb.Append(key);
                                    sb.Append(";");
                                } else {
                                    sb.Append(dict[key]);
                                    sb.Append(";");
                                }
                            }
                            if (header) {
                                sb.Append("\r\n");
                                return;
                            }
                        }
                        sb.Append("\r\n");
                    }
                }
            }
        }

        #region Component Designer generated code

        private Panel P_Head;
        private Label L_Title;
        private Button B_Refresh;
        private TreeView tvMeter;
        private Panel P_Body;
        private TableLayoutPanel TLP;
        private DataGridView DGV;
        private Panel P_Menu;
        private Panel P_GetStati;
        private Panel P_Poll;
        private DateTimePicker DTP_Poll;
        private Label L_Poll;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components holds toolTip1 and pollTimer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree nodes created here are replaced when the constructor calls B_Refresh_Click.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            TreeNode treeNode1 = new TreeNode("configured");
            TreeNode treeNode2 = new TreeNode("connected");
            TreeNode treeNode3 = new TreeNode("RS485", new TreeNode[] { treeNode1, treeNode2 });
            TreeNode treeNode4 = new TreeNode("configured");
            TreeNode treeNode5 = new TreeNode("connected");
            TreeNode treeNode6 = new TreeNode("RF868", new TreeNode[] { treeNode4, treeNode5 });
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            this.P_Head = new Panel();
            this.P_Menu = new Panel();
            this.P_Poll = new Panel();
            this.DTP_Poll = new DateTimePicker();
            this.L_Poll = new Label();
            this.P_GetStati = new Panel();
            this.B_Refresh = new Button();
            this.L_Title = new Label();
            this.tvMeter = new TreeView();
            this.P_Body = new Panel();
            this.TLP = new TableLayoutPanel();
            this.DGV = new DataGridView();
            this.toolTip1 = new ToolTip(this.components);
            this.P_Head.SuspendLayout();
            this.P_Menu.SuspendLayout();
            this.P_Poll.SuspendLayout();
            this.P_GetStati.SuspendLayout();
            this.P_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).BeginInit();
            this.SuspendLayout();
            // 
            // P_Head
            // 
            this.P_Head.BackColor = Color.Transparent;
            this.P_Head.BackgroundImage = global::ObdeVik.Properties.Resources.MenuVerlauf;
            this.P_Head.BackgroundImageLayout = ImageLayout.Stretch;
            this.P_Head.Controls.Add(this.P_Menu);
            this.P_Head.Controls.Add(this.L_Title);
            this.P_Head.Dock = DockStyle.Top;
            this.P_Head.Location = new Point(0, 0);
            this.P_Head.Margin = new Padding(4, 3, 4, 3);
            this.P_Head.Name = "P_Head";
            this.P_Head.Padding = new Padding(2);
            this.P_Head.Size = new Size(1475, 69);
            this.P_Head.TabIndex = 10;
            // 
            // P_Menu
            // 
            this.P_Menu.BackColor = Color.Transparent;
            this.P_Menu.Controls.Add(this.P_Poll);
            this.P_Menu.Controls.Add(this.P_GetStati);
            this.P_Menu.Dock = DockStyle.Bottom;
            this.P_Menu.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.P_Menu.ForeColor = Color.Black;
            this.P_Menu.Location = new Point(2, 23);
            this.P_Menu.Margin = new Padding(4, 3, 4, 3);
            this.P_Menu.Name = "P_Menu";
            this.P_Menu.Size = new Size(1471, 44);
            this.P_Menu.TabIndex = 12;
            // 
            // P_Poll
            // 
            this.P_Poll.Controls.Add(this.DTP_Poll);
            this.P_Poll.Controls.Add(this.L_Poll);
            this.P_Poll.Dock = DockStyle.Left;
            this.P_Poll.Location = new Point(117, 0);
            this.P_Poll.Margin = new Padding(4, 3, 4, 3);
            this.P_Poll.Name = "P_Poll";
            this.P_Poll.Size = new Size(117, 44);
            this.P_Poll.TabIndex = 8;
            // 
            // DTP_Poll
            // 
            this.DTP_Poll.Checked = false;
            this.DTP_Poll.CustomFormat = "ss";
            this.DTP_Poll.Dock = DockStyle.Fill;
            this.DTP_Poll.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.DTP_Poll.Format = DateTimePickerFormat.Custom;
            this.DTP_Poll.Location = new Point(0, 17);
            this.DTP_Poll.Margin = new Padding(4, 3, 4, 3);
            this.DTP_Poll.MaxDate = new DateTime(2016, 10, 26, 13, 0, 59, 0);
            this.DTP_Poll.MinDate = new DateTime(2016, 10, 26, 13, 0, 1, 0);
            this.DTP_Poll.Name = "DTP_Poll";
            this.DTP_Poll.ShowCheckBox = true;
            this.DTP_Poll.ShowUpDown = true;
            this.DTP_Poll.Size = new Size(117, 25);
            this.DTP_Poll.TabIndex = 9;
            this.DTP_Poll.Tag = "false";
            this.DTP_Poll.Value = new DateTime(2016, 10, 26, 13, 0, 1, 0);
            this.DTP_Poll.ValueChanged += new EventHandler(this.DTP_Poll_ValueChanged);
            // Mono's picker toggles its check box without raising ValueChanged.
            this.DTP_Poll.MouseDown += new MouseEventHandler(this.DTP_Poll_ValueChanged);
            // 
            // L_Poll
            // 
            this.L_Poll.Dock = DockStyle.Top;
            this.L_Poll.ForeColor = Color.White;
            this.L_Poll.Location = new Point(0, 0);
            this.L_Poll.Margin = new Padding(0);
            this.L_Poll.Name = "L_Poll";
            this.L_Poll.Size = new Size(117, 17);
            this.L_Poll.TabIndex = 8;
            this.L_Poll.Text = "POLL VALUES [s]:";
            // 
            // P_GetStati
            // 
            this.P_GetStati.Controls.Add(this.B_Refresh);
            this.P_GetStati.Dock = DockStyle.Left;
            this.P_GetStati.Location = new Point(0, 0);
            this.P_GetStati.Margin = new Padding(4, 3, 4, 3);
            this.P_GetStati.Name = "P_GetStati";
            this.P_GetStati.Padding = new Padding(0, 17, 0, 0);
            this.P_GetStati.Size = new Size(117, 44);
            this.P_GetStati.TabIndex = 3;
            // 
            // B_Refresh
            // 
            this.B_Refresh.Font = new Font("MS Reference Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.B_Refresh.ForeColor = Color.Black;
            this.B_Refresh.Location = new Point(0, 16);
            this.B_Refresh.Margin = new Padding(4, 3, 4, 3);
            this.B_Refresh.Name = "B_Refresh";
            this.B_Refresh.Size = new Size(117, 29);
            this.B_Refresh.TabIndex = 21;
            this.B_Refresh.Text = "Refresh List";
            this.B_Refresh.UseVisualStyleBackColor = true;
            this.B_Refresh.Click += new EventHandler(this.B_Refresh_Click);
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
            this.L_Title.Size = new Size(72, 35);
            this.L_Title.TabIndex = 10;
            this.L_Title.Text = "METER";
            this.L_Title.UseCompatibleTextRendering = true;
            // 
            // tvMeter
            // 
            this.tvMeter.Font = new Font("MS Reference Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tvMeter.Location = new Point(6, 6);
            this.tvMeter.Margin = new Padding(4, 3, 4, 3);
            this.tvMeter.Name = "tvMeter";
            treeNode1.Name = "Knoten7";
            treeNode1.Text = "configured";
            treeNode2.Name = "Knoten2";
            treeNode2.Text = "connected";
            treeNode3.Name = "Knoten8";
            treeNode3.Text = "RS485";
            treeNode4.Name = "Knoten1";
            treeNode4.Text = "configured";
            treeNode5.Name = "Knoten11";
            treeNode5.Text = "connected";
            treeNode6.Name = "Knoten0";
            treeNode6.Text = "RF868";
            this.tvMeter.Nodes.AddRange(new TreeNode[] { treeNode3, treeNode6 });
            this.tvMeter.Size = new Size(349, 306);
            this.tvMeter.TabIndex = 20;
            this.tvMeter.AfterSelect += new TreeViewEventHandler(this.tvMeter_AfterSelect);
            // 
            // P_Body
            // 
            this.P_Body.BackgroundImage = global::ObdeVik.Properties.Resources.BodyVerlauf;
            this.P_Body.BackgroundImageLayout = ImageLayout.Stretch;
            this.P_Body.Controls.Add(this.tvMeter);
            this.P_Body.Controls.Add(this.TLP);
            this.P_Body.Controls.Add(this.DGV);
            this.P_Body.Dock = DockStyle.Fill;
            this.P_Body.Location = new Point(0, 69);
            this.P_Body.Margin = new Padding(4, 3, 4, 3);
            this.P_Body.Name = "P_Body";
            this.P_Body.Size = new Size(1475, 688);
            this.P_Body.TabIndex = 21;
            // 
            // TLP
            // 
            this.TLP.BackColor = Color.Transparent;
            this.TLP.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.TLP.ColumnCount = 2;
            this.TLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37.12374F));
            this.TLP.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62.87626F));
            this.TLP.Font = new Font("MS Reference Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.TLP.ForeColor = Color.Black;
            this.TLP.Location = new Point(6, 317);
            this.TLP.Margin = new Padding(4, 3, 4, 3);
            this.TLP.Name = "TLP";
            this.TLP.RowCount = 1;
            this.TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.TLP.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F));
            this.TLP.Size = new Size(350, 35);
            this.TLP.TabIndex = 27;
            this.TLP.Visible = false;
            // 
            // DGV
            // 
            this.DGV.AllowUserToAddRows = false;
            this.DGV.AllowUserToDeleteRows = false;
            this.DGV.AllowUserToOrderColumns = true;
            this.DGV.AllowUserToResizeRows = false;
            this.DGV.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.DGV.BackgroundColor = SystemColors.Control;
            this.DGV.BorderStyle = BorderStyle.None;
            this.DGV.CellBorderStyle = DataGridViewCellBorderStyle.SunkenVertical;
            this.DGV.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("MS Reference Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.DGV.DefaultCellStyle = dataGridViewCellStyle1;
            this.DGV.Location = new Point(363, 6);
            this.DGV.Margin = new Padding(4, 3, 4, 3);
            this.DGV.Name = "DGV";
            this.DGV.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.DGV.RowHeadersVisible = false;
            this.DGV.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // UpdateViewCurrent sizes the grid to its rows and columns; under Mono, scroll bars on
            // that fit show and hide without end.
            this.DGV.ScrollBars = ScrollBars.None;
            this.DGV.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.DGV.ShowEditingIcon = false;
            this.DGV.Size = new Size(419, 306);
            this.DGV.TabIndex = 28;
            this.DGV.Visible = false;
            // 
            // UCMeterStatus
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.P_Body);
            this.Controls.Add(this.P_Head);
            this.Margin = new Padding(4, 3, 4, 3);
            this.Name = "UCMeterStatus";
            this.Size = new Size(1475, 757);
            this.TabIndexChanged += new EventHandler(this.UCMeter_TabIndexChanged);
            this.Leave += new EventHandler(this.UCMeter_Leave);
            this.P_Head.ResumeLayout(false);
            this.P_Head.PerformLayout();
            this.P_Menu.ResumeLayout(false);
            this.P_Poll.ResumeLayout(false);
            this.P_GetStati.ResumeLayout(false);
            this.P_Body.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DGV)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
