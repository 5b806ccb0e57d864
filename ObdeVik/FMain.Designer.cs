namespace ObdeVik {
    partial class FMain {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            MenuLeiste = new System.Windows.Forms.MenuStrip();
            MenuApplication = new System.Windows.Forms.ToolStripMenuItem();
            MenuOptions = new System.Windows.Forms.ToolStripMenuItem();
            MenuImport = new System.Windows.Forms.ToolStripMenuItem();
            MenuTrafficLog = new System.Windows.Forms.ToolStripMenuItem();
            MenuExit = new System.Windows.Forms.ToolStripMenuItem();
            MenuLogIn = new System.Windows.Forms.ToolStripMenuItem();
            MenuLog = new System.Windows.Forms.ToolStripMenuItem();
            MenuLogTable = new System.Windows.Forms.ToolStripMenuItem();
            MenuLogGraph = new System.Windows.Forms.ToolStripMenuItem();
            MenuMeter = new System.Windows.Forms.ToolStripMenuItem();
            MenuMeterTable = new System.Windows.Forms.ToolStripMenuItem();
            MenuMeterGraph = new System.Windows.Forms.ToolStripMenuItem();
            MenuMeterStatus = new System.Windows.Forms.ToolStripMenuItem();
            MenuNetwork = new System.Windows.Forms.ToolStripMenuItem();
            P_Body = new System.Windows.Forms.Panel();
            StatusLeiste = new System.Windows.Forms.StatusStrip();
            SL_Job = new System.Windows.Forms.ToolStripStatusLabel();
            SL_Timeout = new System.Windows.Forms.ToolStripStatusLabel();
            CMSdgv = new System.Windows.Forms.ContextMenuStrip(components);
            MenuSaveView = new System.Windows.Forms.ToolStripMenuItem();
            MenuLeiste.SuspendLayout();
            StatusLeiste.SuspendLayout();
            CMSdgv.SuspendLayout();
            SuspendLayout();
            // 
            // MenuLeiste
            // 
            MenuLeiste.BackgroundImage = Properties.Resources.MenuVerlauf;
            MenuLeiste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuApplication, MenuLogIn, MenuLog, MenuMeter, MenuNetwork });
            MenuLeiste.Location = new System.Drawing.Point(0, 0);
            MenuLeiste.Name = "MenuLeiste";
            MenuLeiste.Size = new System.Drawing.Size(1475, 24);
            MenuLeiste.TabIndex = 0;
            // 
            // MenuApplication
            // 
            MenuApplication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuOptions, MenuImport, MenuTrafficLog, MenuExit });
            MenuApplication.Name = "MenuApplication";
            MenuApplication.Text = "application";
            // 
            // MenuOptions
            // 
            MenuOptions.Name = "MenuOptions";
            MenuOptions.Text = "options";
            MenuOptions.Click += MenuOptions_Click;
            // 
            // MenuImport
            // 
            MenuImport.Name = "MenuImport";
            MenuImport.Text = "import";
            MenuImport.Click += MenuImport_Click;
            // 
            // MenuTrafficLog
            // 
            MenuTrafficLog.Name = "MenuTrafficLog";
            MenuTrafficLog.Text = "traffic log";
            MenuTrafficLog.Click += MenuTrafficLog_Click;
            // 
            // MenuExit
            // 
            MenuExit.Name = "MenuExit";
            MenuExit.Text = "exit";
            MenuExit.Click += MenuExit_Click;
            // 
            // MenuLogIn
            // 
            MenuLogIn.Name = "MenuLogIn";
            MenuLogIn.Text = "login";
            MenuLogIn.Click += MenuLogIn_Click;
            // 
            // MenuLog
            // 
            MenuLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuLogTable, MenuLogGraph });
            MenuLog.Name = "MenuLog";
            MenuLog.Text = "log";
            // 
            // MenuLogTable
            // 
            MenuLogTable.Name = "MenuLogTable";
            MenuLogTable.Text = "table";
            MenuLogTable.Click += MenuLogTable_Click;
            // 
            // MenuLogGraph
            // 
            MenuLogGraph.Name = "MenuLogGraph";
            MenuLogGraph.Text = "graph";
            MenuLogGraph.Click += MenuLogGraph_Click;
            // 
            // MenuMeter
            // 
            MenuMeter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuMeterTable, MenuMeterGraph, MenuMeterStatus });
            MenuMeter.Name = "MenuMeter";
            MenuMeter.Text = "meter";
            // 
            // MenuMeterTable
            // 
            MenuMeterTable.Name = "MenuMeterTable";
            MenuMeterTable.Text = "table";
            MenuMeterTable.Click += MenuMeterTable_Click;
            // 
            // MenuMeterGraph
            // 
            MenuMeterGraph.Name = "MenuMeterGraph";
            MenuMeterGraph.Text = "graph";
            MenuMeterGraph.Click += MenuMeterGraph_Click;
            // 
            // MenuMeterStatus
            // 
            MenuMeterStatus.Name = "MenuMeterStatus";
            MenuMeterStatus.Text = "status";
            MenuMeterStatus.Click += MenuMeterStatus_Click;
            // 
            // MenuNetwork
            // 
            MenuNetwork.Name = "MenuNetwork";
            MenuNetwork.Text = "network";
            MenuNetwork.Click += MenuNetwork_Click;
            // 
            // P_Body
            // 
            P_Body.BackgroundImage = Properties.Resources.BodyVerlauf;
            P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            P_Body.Location = new System.Drawing.Point(0, 24);
            P_Body.Name = "P_Body";
            P_Body.Size = new System.Drawing.Size(1475, 757);
            P_Body.TabIndex = 1;
            // 
            // StatusLeiste
            // 
            StatusLeiste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { SL_Job, SL_Timeout });
            StatusLeiste.Location = new System.Drawing.Point(0, 781);
            StatusLeiste.Name = "StatusLeiste";
            StatusLeiste.Size = new System.Drawing.Size(1475, 22);
            StatusLeiste.TabIndex = 2;
            // 
            // SL_Job
            // 
            SL_Job.Name = "SL_Job";
            SL_Job.Spring = true;
            SL_Job.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SL_Timeout
            // 
            SL_Timeout.Name = "SL_Timeout";
            // 
            // CMSdgv
            // 
            CMSdgv.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuSaveView });
            CMSdgv.Name = "CMSdgv";
            CMSdgv.Size = new System.Drawing.Size(150, 26);
            // 
            // MenuSaveView
            // 
            MenuSaveView.Name = "MenuSaveView";
            MenuSaveView.Size = new System.Drawing.Size(149, 22);
            MenuSaveView.Text = "save as csv...";
            MenuSaveView.Click += MenuSaveView_Click;
            // 
            // FMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1475, 803);
            Controls.Add(P_Body);
            Controls.Add(StatusLeiste);
            Controls.Add(MenuLeiste);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            KeyPreview = true;
            MainMenuStrip = MenuLeiste;
            Name = "FMain";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "ObdeVik";
            FormClosing += FMain_FormClosing;
            KeyDown += FMain_KeyDown;
            MenuLeiste.ResumeLayout(false);
            MenuLeiste.PerformLayout();
            StatusLeiste.ResumeLayout(false);
            StatusLeiste.PerformLayout();
            CMSdgv.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public System.Windows.Forms.MenuStrip MenuLeiste;
        private System.Windows.Forms.ToolStripMenuItem MenuApplication;
        private System.Windows.Forms.ToolStripMenuItem MenuOptions;
        private System.Windows.Forms.ToolStripMenuItem MenuImport;
        private System.Windows.Forms.ToolStripMenuItem MenuTrafficLog;
        private System.Windows.Forms.ToolStripMenuItem MenuExit;
        private System.Windows.Forms.ToolStripMenuItem MenuLogIn;
        private System.Windows.Forms.ToolStripMenuItem MenuLog;
        private System.Windows.Forms.ToolStripMenuItem MenuLogTable;
        private System.Windows.Forms.ToolStripMenuItem MenuLogGraph;
        private System.Windows.Forms.ToolStripMenuItem MenuMeter;
        private System.Windows.Forms.ToolStripMenuItem MenuMeterTable;
        private System.Windows.Forms.ToolStripMenuItem MenuMeterGraph;
        private System.Windows.Forms.ToolStripMenuItem MenuMeterStatus;
        private System.Windows.Forms.ToolStripMenuItem MenuNetwork;
        public System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.StatusStrip StatusLeiste;
        private System.Windows.Forms.ToolStripStatusLabel SL_Job;
        private System.Windows.Forms.ToolStripStatusLabel SL_Timeout;
        public System.Windows.Forms.ContextMenuStrip CMSdgv;
        private System.Windows.Forms.ToolStripMenuItem MenuSaveView;
    }
}
