using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObdeVik
{
    public class FOptions : Form
    {
        public FOptions(SQLiteDatabase _systemDB, string logdbPath)
        {
            InitializeComponent();

            sysDB = _systemDB;
            TB_LogDBPath.Text = logdbPath;
            NUD_Timeout.Value = sysDB.GetLongSetting(colOptions.tlstimeout);
            NUD_MaxSeries.Value = sysDB.GetLongSetting(colOptions.maxseries);
            CHB_ToolTip.Checked = sysDB.GetBoolSetting(colOptions.sensetooltip);
            CHB_UsePem.Checked = sysDB.GetBoolSetting(colOptions.usepemlogin);
            CHB_Mark.Checked = sysDB.GetBoolSetting(colOptions.markentry);
            NUD_CountLimit.Value = sysDB.GetLongSetting(colOptions.countlimit);
            CHB_UsePfxStore2.Checked = sysDB.GetBoolSetting(colOptions.usepfxstore2);
        }

        #region Properties

        public int Timeout { get => (int)NUD_Timeout.Value * 1000; }
        public int CountLimit { get => (int)NUD_CountLimit.Value; }
        public bool MarkEntries { get => CHB_Mark.Checked; }
        public string DbPath { get => TB_LogDBPath.Text; }

        #endregion

        private SQLiteDatabase sysDB;
        
        private void B_SetLogDBPath_Click(object sender, EventArgs e)
        {
            FileIO.ChooseFile(TB_LogDBPath, "db", "Choose Log-Database File");
        }

        private void FOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                sysDB.SetSetting(colOptions.tlstimeout, NUD_Timeout.Value.ToString());
                sysDB.SetSetting(colOptions.maxseries, NUD_MaxSeries.Value.ToString());
                sysDB.SetSetting(colOptions.sensetooltip, CHB_ToolTip.Checked.ToString().ToLower());
                sysDB.SetSetting(colOptions.usepemlogin, CHB_UsePem.Checked.ToString().ToLower());
                sysDB.SetSetting(colOptions.markentry, CHB_Mark.Checked.ToString().ToLower());
                sysDB.SetSetting(colOptions.countlimit, NUD_CountLimit.Value.ToString());
                sysDB.SetSetting(colOptions.usepfxstore2, CHB_UsePfxStore2.Checked.ToString().ToLower());
            }
        }

        private void FOptions_Shown(object sender, EventArgs e)
        {
            B_OK.Focus();
        }

        #region Designer

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOptions));
            P_Timeout = new Panel();
            NUD_Timeout = new NumericUpDown();
            L_Timeout = new Label();
            P_Body = new Panel();
            panel3 = new Panel();
            NUD_CountLimit = new NumericUpDown();
            label3 = new Label();
            panel2 = new Panel();
            CHB_Mark = new CheckBox();
            label2 = new Label();
            panel4 = new Panel();
            CHB_UsePfxStore2 = new CheckBox();
            label4 = new Label();
            panel1 = new Panel();
            CHB_UsePem = new CheckBox();
            label1 = new Label();
            P_GraphSense = new Panel();
            CHB_ToolTip = new CheckBox();
            L_GraphSense = new Label();
            P_GraphMaxSeries = new Panel();
            NUD_MaxSeries = new NumericUpDown();
            L_GraphMaxSeries = new Label();
            P_Bottom = new Panel();
            B_OK = new Button();
            P_Dbpath = new Panel();
            TB_LogDBPath = new TextBox();
            B_SetLogDBPath = new Button();
            L_Dbpath = new Label();
            toolTip1 = new ToolTip(components);
            P_Timeout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_Timeout).BeginInit();
            P_Body.SuspendLayout();
            panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_CountLimit).BeginInit();
            panel2.SuspendLayout();
            panel4.SuspendLayout();
            panel1.SuspendLayout();
            P_GraphSense.SuspendLayout();
            P_GraphMaxSeries.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)NUD_MaxSeries).BeginInit();
            P_Bottom.SuspendLayout();
            P_Dbpath.SuspendLayout();
            SuspendLayout();
            // 
            // P_Timeout
            // 
            P_Timeout.BackColor = Color.Transparent;
            P_Timeout.Controls.Add(NUD_Timeout);
            P_Timeout.Controls.Add(L_Timeout);
            P_Timeout.Dock = DockStyle.Top;
            P_Timeout.Location = new Point(12, 47);
            P_Timeout.Margin = new Padding(4, 3, 4, 3);
            P_Timeout.Name = "P_Timeout";
            P_Timeout.Size = new Size(494, 35);
            P_Timeout.TabIndex = 21;
            // 
            // NUD_Timeout
            // 
            NUD_Timeout.Dock = DockStyle.Left;
            NUD_Timeout.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            NUD_Timeout.Location = new Point(210, 0);
            NUD_Timeout.Margin = new Padding(0);
            NUD_Timeout.Maximum = new decimal(new int[] { 600, 0, 0, 0 });
            NUD_Timeout.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            NUD_Timeout.Name = "NUD_Timeout";
            NUD_Timeout.Size = new Size(84, 25);
            NUD_Timeout.TabIndex = 22;
            NUD_Timeout.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // L_Timeout
            // 
            L_Timeout.Dock = DockStyle.Left;
            L_Timeout.ForeColor = Color.Black;
            L_Timeout.Location = new Point(0, 0);
            L_Timeout.Margin = new Padding(4, 0, 4, 0);
            L_Timeout.Name = "L_Timeout";
            L_Timeout.Padding = new Padding(0, 6, 0, 0);
            L_Timeout.Size = new Size(210, 35);
            L_Timeout.TabIndex = 23;
            L_Timeout.Text = "[TLS] REQUEST-TIMEOUT [s]:";
            toolTip1.SetToolTip(L_Timeout, "Timeout for requests send to SMGW");
            // 
            // P_Body
            // 
            P_Body.BackgroundImage = Properties.Resources.BodyVerlauf;
            P_Body.BackgroundImageLayout = ImageLayout.Stretch;
            P_Body.Controls.Add(panel3);
            P_Body.Controls.Add(panel2);
            P_Body.Controls.Add(panel4);
            P_Body.Controls.Add(panel1);
            P_Body.Controls.Add(P_GraphSense);
            P_Body.Controls.Add(P_GraphMaxSeries);
            P_Body.Controls.Add(P_Bottom);
            P_Body.Controls.Add(P_Timeout);
            P_Body.Controls.Add(P_Dbpath);
            P_Body.Dock = DockStyle.Fill;
            P_Body.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            P_Body.Location = new Point(0, 0);
            P_Body.Margin = new Padding(4, 3, 4, 3);
            P_Body.Name = "P_Body";
            P_Body.Padding = new Padding(12);
            P_Body.Size = new Size(518, 201);
            P_Body.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.BackColor = Color.Transparent;
            panel3.Controls.Add(NUD_CountLimit);
            panel3.Controls.Add(label3);
            panel3.Dock = DockStyle.Top;
            panel3.Location = new Point(12, 257);
            panel3.Margin = new Padding(4, 3, 4, 3);
            panel3.Name = "panel3";
            panel3.Size = new Size(494, 35);
            panel3.TabIndex = 1;
            // 
            // NUD_CountLimit
            // 
            NUD_CountLimit.Dock = DockStyle.Left;
            NUD_CountLimit.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            NUD_CountLimit.Location = new Point(210, 0);
            NUD_CountLimit.Margin = new Padding(4, 3, 4, 3);
            NUD_CountLimit.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            NUD_CountLimit.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
            NUD_CountLimit.Name = "NUD_CountLimit";
            NUD_CountLimit.Size = new Size(84, 25);
            NUD_CountLimit.TabIndex = 3;
            toolTip1.SetToolTip(NUD_CountLimit, "Count value for continuous 'all' request. Default=100");
            NUD_CountLimit.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // label3
            // 
            label3.Dock = DockStyle.Left;
            label3.ForeColor = Color.Black;
            label3.Location = new Point(0, 0);
            label3.Margin = new Padding(4, 0, 4, 0);
            label3.Name = "label3";
            label3.Padding = new Padding(0, 7, 0, 0);
            label3.Size = new Size(210, 35);
            label3.TabIndex = 3;
            label3.Text = "[TABLE] 'ALL' REQUEST COUNT";
            toolTip1.SetToolTip(label3, "Count value for continuous 'all' request. Default=100");
            // 
            // panel2
            // 
            panel2.BackColor = Color.Transparent;
            panel2.Controls.Add(CHB_Mark);
            panel2.Controls.Add(label2);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(12, 222);
            panel2.Margin = new Padding(4, 3, 4, 3);
            panel2.Name = "panel2";
            panel2.Size = new Size(494, 35);
            panel2.TabIndex = 4;
            panel2.Visible = false;
            // 
            // CHB_Mark
            // 
            CHB_Mark.AutoSize = true;
            CHB_Mark.Checked = true;
            CHB_Mark.CheckState = CheckState.Checked;
            CHB_Mark.Dock = DockStyle.Left;
            CHB_Mark.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CHB_Mark.Location = new Point(210, 0);
            CHB_Mark.Margin = new Padding(4, 3, 4, 3);
            CHB_Mark.Name = "CHB_Mark";
            CHB_Mark.Size = new Size(15, 35);
            CHB_Mark.TabIndex = 5;
            toolTip1.SetToolTip(CHB_Mark, "En-/Disable marking of entries. Disable for faster performance. Default=Enabled");
            CHB_Mark.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Dock = DockStyle.Left;
            label2.ForeColor = Color.Black;
            label2.Location = new Point(0, 0);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Padding = new Padding(0, 7, 0, 0);
            label2.Size = new Size(210, 35);
            label2.TabIndex = 6;
            label2.Text = "[TABLE] MARK ENTRIES";
            toolTip1.SetToolTip(label2, "En-/Disable marking of entries. Disable for faster performance. Default=Enabled");
            // 
            // panel4
            // 
            panel4.BackColor = Color.Transparent;
            panel4.Controls.Add(CHB_UsePfxStore2);
            panel4.Controls.Add(label4);
            panel4.Dock = DockStyle.Top;
            panel4.Location = new Point(12, 187);
            panel4.Margin = new Padding(4, 3, 4, 3);
            panel4.Name = "panel4";
            panel4.Size = new Size(494, 35);
            panel4.TabIndex = 7;
            // 
            // CHB_UsePfxStore2
            // 
            CHB_UsePfxStore2.AutoSize = true;
            CHB_UsePfxStore2.Dock = DockStyle.Left;
            CHB_UsePfxStore2.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CHB_UsePfxStore2.Location = new Point(210, 0);
            CHB_UsePfxStore2.Margin = new Padding(4, 3, 4, 3);
            CHB_UsePfxStore2.Name = "CHB_UsePfxStore2";
            CHB_UsePfxStore2.Size = new Size(15, 35);
            CHB_UsePfxStore2.TabIndex = 8;
            CHB_UsePfxStore2.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            label4.Dock = DockStyle.Left;
            label4.ForeColor = Color.Black;
            label4.Location = new Point(0, 0);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Padding = new Padding(0, 7, 0, 0);
            label4.Size = new Size(210, 35);
            label4.TabIndex = 9;
            label4.Text = "[LOGIN] USE PFX-STORE-2:";
            toolTip1.SetToolTip(label4, "Some PFX-Files require the usage of the second stored object inside of the pkcs structure. Default=inactive");
            // 
            // panel1
            // 
            panel1.BackColor = Color.Transparent;
            panel1.Controls.Add(CHB_UsePem);
            panel1.Controls.Add(label1);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(12, 152);
            panel1.Margin = new Padding(4, 3, 4, 3);
            panel1.Name = "panel1";
            panel1.Size = new Size(494, 35);
            panel1.TabIndex = 10;
            panel1.Visible = false;
            // 
            // CHB_UsePem
            // 
            CHB_UsePem.AutoSize = true;
            CHB_UsePem.Dock = DockStyle.Left;
            CHB_UsePem.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CHB_UsePem.Location = new Point(210, 0);
            CHB_UsePem.Margin = new Padding(4, 3, 4, 3);
            CHB_UsePem.Name = "CHB_UsePem";
            CHB_UsePem.Size = new Size(15, 35);
            CHB_UsePem.TabIndex = 11;
            CHB_UsePem.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.Dock = DockStyle.Left;
            label1.ForeColor = Color.Black;
            label1.Location = new Point(0, 0);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Padding = new Padding(0, 7, 0, 0);
            label1.Size = new Size(210, 35);
            label1.TabIndex = 12;
            label1.Text = "[LOGIN] USE PEM-FILES:";
            // 
            // P_GraphSense
            // 
            P_GraphSense.BackColor = Color.Transparent;
            P_GraphSense.Controls.Add(CHB_ToolTip);
            P_GraphSense.Controls.Add(L_GraphSense);
            P_GraphSense.Dock = DockStyle.Top;
            P_GraphSense.Location = new Point(12, 117);
            P_GraphSense.Margin = new Padding(4, 3, 4, 3);
            P_GraphSense.Name = "P_GraphSense";
            P_GraphSense.Size = new Size(494, 35);
            P_GraphSense.TabIndex = 13;
            P_GraphSense.Visible = false;
            // 
            // CHB_ToolTip
            // 
            CHB_ToolTip.AutoSize = true;
            CHB_ToolTip.Dock = DockStyle.Left;
            CHB_ToolTip.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            CHB_ToolTip.Location = new Point(210, 0);
            CHB_ToolTip.Margin = new Padding(4, 3, 4, 3);
            CHB_ToolTip.Name = "CHB_ToolTip";
            CHB_ToolTip.Size = new Size(69, 35);
            CHB_ToolTip.TabIndex = 14;
            CHB_ToolTip.Text = "precise";
            CHB_ToolTip.UseVisualStyleBackColor = true;
            // 
            // L_GraphSense
            // 
            L_GraphSense.Dock = DockStyle.Left;
            L_GraphSense.ForeColor = Color.Black;
            L_GraphSense.Location = new Point(0, 0);
            L_GraphSense.Margin = new Padding(4, 0, 4, 0);
            L_GraphSense.Name = "L_GraphSense";
            L_GraphSense.Padding = new Padding(0, 7, 0, 0);
            L_GraphSense.Size = new Size(210, 35);
            L_GraphSense.TabIndex = 15;
            L_GraphSense.Text = "[GRAPH] TOOLTIP-SENSITIVITY:";
            // 
            // P_GraphMaxSeries
            // 
            P_GraphMaxSeries.BackColor = Color.Transparent;
            P_GraphMaxSeries.Controls.Add(NUD_MaxSeries);
            P_GraphMaxSeries.Controls.Add(L_GraphMaxSeries);
            P_GraphMaxSeries.Dock = DockStyle.Top;
            P_GraphMaxSeries.Location = new Point(12, 82);
            P_GraphMaxSeries.Margin = new Padding(4, 3, 4, 3);
            P_GraphMaxSeries.Name = "P_GraphMaxSeries";
            P_GraphMaxSeries.Size = new Size(494, 35);
            P_GraphMaxSeries.TabIndex = 16;
            P_GraphMaxSeries.Visible = false;
            // 
            // NUD_MaxSeries
            // 
            NUD_MaxSeries.Dock = DockStyle.Left;
            NUD_MaxSeries.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            NUD_MaxSeries.Location = new Point(210, 0);
            NUD_MaxSeries.Margin = new Padding(4, 3, 4, 3);
            NUD_MaxSeries.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            NUD_MaxSeries.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            NUD_MaxSeries.Name = "NUD_MaxSeries";
            NUD_MaxSeries.Size = new Size(84, 25);
            NUD_MaxSeries.TabIndex = 17;
            NUD_MaxSeries.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // L_GraphMaxSeries
            // 
            L_GraphMaxSeries.Dock = DockStyle.Left;
            L_GraphMaxSeries.ForeColor = Color.Black;
            L_GraphMaxSeries.Location = new Point(0, 0);
            L_GraphMaxSeries.Margin = new Padding(4, 0, 4, 0);
            L_GraphMaxSeries.Name = "L_GraphMaxSeries";
            L_GraphMaxSeries.Padding = new Padding(0, 6, 0, 0);
            L_GraphMaxSeries.Size = new Size(210, 35);
            L_GraphMaxSeries.TabIndex = 18;
            L_GraphMaxSeries.Text = "[GRAPH] MAX NUM SERIES:";
            // 
            // P_Bottom
            // 
            P_Bottom.BackColor = Color.Transparent;
            P_Bottom.Controls.Add(B_OK);
            P_Bottom.Dock = DockStyle.Bottom;
            P_Bottom.Location = new Point(12, 154);
            P_Bottom.Margin = new Padding(4, 5, 4, 5);
            P_Bottom.Name = "P_Bottom";
            P_Bottom.Size = new Size(494, 35);
            P_Bottom.TabIndex = 19;
            // 
            // B_OK
            // 
            B_OK.DialogResult = DialogResult.OK;
            B_OK.Dock = DockStyle.Right;
            B_OK.Location = new Point(392, 0);
            B_OK.Margin = new Padding(4, 5, 4, 5);
            B_OK.Name = "B_OK";
            B_OK.Size = new Size(102, 35);
            B_OK.TabIndex = 20;
            B_OK.Text = "&OK";
            // 
            // P_Dbpath
            // 
            P_Dbpath.BackColor = Color.Transparent;
            P_Dbpath.Controls.Add(TB_LogDBPath);
            P_Dbpath.Controls.Add(B_SetLogDBPath);
            P_Dbpath.Controls.Add(L_Dbpath);
            P_Dbpath.Dock = DockStyle.Top;
            P_Dbpath.Location = new Point(12, 12);
            P_Dbpath.Margin = new Padding(0);
            P_Dbpath.Name = "P_Dbpath";
            P_Dbpath.Padding = new Padding(0, 2, 0, 7);
            P_Dbpath.Size = new Size(494, 35);
            P_Dbpath.TabIndex = 24;
            // 
            // TB_LogDBPath
            // 
            TB_LogDBPath.Dock = DockStyle.Fill;
            TB_LogDBPath.Font = new Font("Segoe UI", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TB_LogDBPath.Location = new Point(210, 2);
            TB_LogDBPath.Margin = new Padding(0);
            TB_LogDBPath.Name = "TB_LogDBPath";
            TB_LogDBPath.Size = new Size(258, 25);
            TB_LogDBPath.TabIndex = 1;
            // 
            // B_SetLogDBPath
            // 
            B_SetLogDBPath.BackgroundImage = (Image)resources.GetObject("B_SetLogDBPath.BackgroundImage");
            B_SetLogDBPath.BackgroundImageLayout = ImageLayout.Zoom;
            B_SetLogDBPath.Dock = DockStyle.Right;
            B_SetLogDBPath.ForeColor = Color.Black;
            B_SetLogDBPath.Location = new Point(468, 2);
            B_SetLogDBPath.Margin = new Padding(0);
            B_SetLogDBPath.Name = "B_SetLogDBPath";
            B_SetLogDBPath.Size = new Size(26, 26);
            B_SetLogDBPath.TabIndex = 2;
            B_SetLogDBPath.UseVisualStyleBackColor = true;
            B_SetLogDBPath.Click += B_SetLogDBPath_Click;
            // 
            // L_Dbpath
            // 
            L_Dbpath.Dock = DockStyle.Left;
            L_Dbpath.ForeColor = Color.Black;
            L_Dbpath.Location = new Point(0, 2);
            L_Dbpath.Margin = new Padding(4, 0, 4, 0);
            L_Dbpath.Name = "L_Dbpath";
            L_Dbpath.Padding = new Padding(0, 6, 0, 0);
            L_Dbpath.Size = new Size(210, 26);
            L_Dbpath.TabIndex = 27;
            L_Dbpath.Text = "[LOG] DATABASE-PATH:";
            toolTip1.SetToolTip(L_Dbpath, "Path to optional database files, used for import or archive");
            // 
            // FOptions
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(518, 201);
            Controls.Add(P_Body);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(522, 200);
            Name = "FOptions";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "OPTIONS";
            FormClosing += FOptions_FormClosing;
            Shown += FOptions_Shown;
            P_Timeout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)NUD_Timeout).EndInit();
            P_Body.ResumeLayout(false);
            panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)NUD_CountLimit).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            P_GraphSense.ResumeLayout(false);
            P_GraphSense.PerformLayout();
            P_GraphMaxSeries.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)NUD_MaxSeries).EndInit();
            P_Bottom.ResumeLayout(false);
            P_Dbpath.ResumeLayout(false);
            P_Dbpath.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel P_Timeout;
        private System.Windows.Forms.Label L_Timeout;
        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.Panel P_Bottom;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.NumericUpDown NUD_Timeout;
        private System.Windows.Forms.Panel P_Dbpath;
        private System.Windows.Forms.Panel P_GraphSense;
        private TextBox TB_LogDBPath;
        private Label L_Dbpath;
        private Button B_SetLogDBPath;
        private Label L_GraphSense;
        private CheckBox CHB_ToolTip;
        private Panel P_GraphMaxSeries;
        private NumericUpDown NUD_MaxSeries;
        private Label L_GraphMaxSeries;
        private Panel panel1;
        private CheckBox CHB_UsePem;
        private Label label1;
        private Panel panel2;
        private CheckBox CHB_Mark;
        private Label label2;
        private ToolTip toolTip1;
        private Panel panel3;
        private NumericUpDown NUD_CountLimit;
        private Label label3;
        private Panel panel4;
        private CheckBox CHB_UsePfxStore2;
        private Label label4;
    }
}
