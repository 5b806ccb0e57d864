namespace ObdeVik {
    partial class FDebugger {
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
            MenuLeiste = new System.Windows.Forms.MenuStrip();
            MenuLog = new System.Windows.Forms.ToolStripMenuItem();
            MenuSaveLog = new System.Windows.Forms.ToolStripMenuItem();
            MenuSaveLogToFile = new System.Windows.Forms.ToolStripMenuItem();
            DGV = new System.Windows.Forms.DataGridView();
            C_Time = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C_Code = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C_Text = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C_Header = new System.Windows.Forms.DataGridViewTextBoxColumn();
            C_Content = new System.Windows.Forms.DataGridViewTextBoxColumn();
            MenuLeiste.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)DGV).BeginInit();
            SuspendLayout();
            // 
            // MenuLeiste
            // 
            MenuLeiste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuLog });
            MenuLeiste.Location = new System.Drawing.Point(0, 0);
            MenuLeiste.Name = "MenuLeiste";
            MenuLeiste.Size = new System.Drawing.Size(984, 24);
            MenuLeiste.TabIndex = 0;
            // 
            // MenuLog
            // 
            MenuLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MenuSaveLog, MenuSaveLogToFile });
            MenuLog.Name = "MenuLog";
            MenuLog.Size = new System.Drawing.Size(39, 20);
            MenuLog.Text = "Log";
            // 
            // MenuSaveLog
            // 
            MenuSaveLog.Name = "MenuSaveLog";
            MenuSaveLog.Size = new System.Drawing.Size(220, 22);
            MenuSaveLog.Text = "Save log as...";
            MenuSaveLog.Click += MenuSaveLog_Click;
            // 
            // MenuSaveLogToFile
            // 
            MenuSaveLogToFile.CheckOnClick = true;
            MenuSaveLogToFile.Name = "MenuSaveLogToFile";
            MenuSaveLogToFile.Size = new System.Drawing.Size(220, 22);
            MenuSaveLogToFile.Text = "Append new entries to log file";
            // 
            // DGV
            // 
            DGV.AllowUserToAddRows = false;
            DGV.AllowUserToDeleteRows = false;
            DGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            DGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { C_Time, C_Code, C_Text, C_Header, C_Content });
            DGV.Dock = System.Windows.Forms.DockStyle.Fill;
            DGV.Location = new System.Drawing.Point(0, 24);
            DGV.Name = "DGV";
            DGV.ReadOnly = true;
            DGV.RowHeadersVisible = false;
            DGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            DGV.Size = new System.Drawing.Size(984, 537);
            DGV.TabIndex = 1;
            // 
            // C_Time
            // 
            C_Time.HeaderText = "Time";
            C_Time.Name = "C_Time";
            C_Time.ReadOnly = true;
            C_Time.Width = 150;
            // 
            // C_Code
            // 
            C_Code.HeaderText = "Code";
            C_Code.Name = "C_Code";
            C_Code.ReadOnly = true;
            C_Code.Width = 50;
            // 
            // C_Text
            // 
            C_Text.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            C_Text.HeaderText = "Text";
            C_Text.Name = "C_Text";
            C_Text.ReadOnly = true;
            // 
            // C_Header
            // 
            C_Header.HeaderText = "Header";
            C_Header.Name = "C_Header";
            C_Header.ReadOnly = true;
            C_Header.Width = 200;
            // 
            // C_Content
            // 
            C_Content.HeaderText = "Content";
            C_Content.Name = "C_Content";
            C_Content.ReadOnly = true;
            C_Content.Width = 200;
            // 
            // FDebugger
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(984, 561);
            Controls.Add(DGV);
            Controls.Add(MenuLeiste);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            MainMenuStrip = MenuLeiste;
            Name = "FDebugger";
            Text = "Traffic Log";
            FormClosing += FDebugger_FormClosing;
            MenuLeiste.ResumeLayout(false);
            MenuLeiste.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)DGV).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip MenuLeiste;
        private System.Windows.Forms.ToolStripMenuItem MenuLog;
        private System.Windows.Forms.ToolStripMenuItem MenuSaveLog;
        public System.Windows.Forms.ToolStripMenuItem MenuSaveLogToFile;
        public System.Windows.Forms.DataGridView DGV;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Time;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Code;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Text;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Header;
        private System.Windows.Forms.DataGridViewTextBoxColumn C_Content;
    }
}
