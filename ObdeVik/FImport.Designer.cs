namespace ObdeVik {
    partial class FImport {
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
            P_Body = new System.Windows.Forms.Panel();
            P_Target = new System.Windows.Forms.Panel();
            CB_Target = new System.Windows.Forms.ComboBox();
            B_Target = new System.Windows.Forms.Button();
            L_Target = new System.Windows.Forms.Label();
            P_Source = new System.Windows.Forms.Panel();
            TB_Source = new System.Windows.Forms.TextBox();
            B_Source = new System.Windows.Forms.Button();
            L_Source = new System.Windows.Forms.Label();
            P_Bottom = new System.Windows.Forms.Panel();
            B_CANCEL = new System.Windows.Forms.Button();
            B_OK = new System.Windows.Forms.Button();
            toolTip = new System.Windows.Forms.ToolTip(components);
            P_Body.SuspendLayout();
            P_Target.SuspendLayout();
            P_Source.SuspendLayout();
            P_Bottom.SuspendLayout();
            SuspendLayout();
            // 
            // P_Body
            // 
            P_Body.BackgroundImage = Properties.Resources.BodyVerlauf;
            P_Body.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            P_Body.Controls.Add(P_Target);
            P_Body.Controls.Add(P_Source);
            P_Body.Controls.Add(P_Bottom);
            P_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            P_Body.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            P_Body.Location = new System.Drawing.Point(0, 0);
            P_Body.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            P_Body.Name = "P_Body";
            P_Body.Padding = new System.Windows.Forms.Padding(12, 12, 12, 12);
            P_Body.Size = new System.Drawing.Size(448, 129);
            P_Body.TabIndex = 10;
            // 
            // P_Target
            // 
            P_Target.BackColor = System.Drawing.Color.Transparent;
            P_Target.Controls.Add(CB_Target);
            P_Target.Controls.Add(B_Target);
            P_Target.Controls.Add(L_Target);
            P_Target.Dock = System.Windows.Forms.DockStyle.Top;
            P_Target.Location = new System.Drawing.Point(12, 47);
            P_Target.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            P_Target.Name = "P_Target";
            P_Target.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            P_Target.Size = new System.Drawing.Size(424, 35);
            P_Target.TabIndex = 13;
            // 
            // CB_Target
            // 
            CB_Target.AccessibleDescription = "text";
            CB_Target.Dock = System.Windows.Forms.DockStyle.Fill;
            CB_Target.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CB_Target.FormattingEnabled = true;
            CB_Target.Location = new System.Drawing.Point(140, 0);
            CB_Target.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            CB_Target.Name = "CB_Target";
            CB_Target.Size = new System.Drawing.Size(243, 25);
            CB_Target.TabIndex = 18;
            toolTip.SetToolTip(CB_Target, "target database name/deviceid");
            CB_Target.SelectedIndexChanged += CB_Target_SelectedIndexChanged;
            CB_Target.TextChanged += CB_Target_TextChanged;
            // 
            // B_Target
            // 
            B_Target.Dock = System.Windows.Forms.DockStyle.Right;
            B_Target.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            B_Target.ForeColor = System.Drawing.Color.Black;
            B_Target.Location = new System.Drawing.Point(383, 0);
            B_Target.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            B_Target.Name = "B_Target";
            B_Target.Size = new System.Drawing.Size(41, 30);
            B_Target.TabIndex = 17;
            B_Target.Text = "0";
            B_Target.UseVisualStyleBackColor = true;
            B_Target.Visible = false;
            B_Target.Click += B_Target_Click;
            // 
            // L_Target
            // 
            L_Target.Dock = System.Windows.Forms.DockStyle.Left;
            L_Target.ForeColor = System.Drawing.Color.Black;
            L_Target.Location = new System.Drawing.Point(0, 0);
            L_Target.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            L_Target.Name = "L_Target";
            L_Target.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            L_Target.Size = new System.Drawing.Size(140, 30);
            L_Target.TabIndex = 9;
            L_Target.Text = "TARGET DEVICE-ID:";
            toolTip.SetToolTip(L_Target, "target database name/deviceid");
            // 
            // P_Source
            // 
            P_Source.BackColor = System.Drawing.Color.Transparent;
            P_Source.Controls.Add(TB_Source);
            P_Source.Controls.Add(B_Source);
            P_Source.Controls.Add(L_Source);
            P_Source.Dock = System.Windows.Forms.DockStyle.Top;
            P_Source.Location = new System.Drawing.Point(12, 12);
            P_Source.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            P_Source.Name = "P_Source";
            P_Source.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            P_Source.Size = new System.Drawing.Size(424, 35);
            P_Source.TabIndex = 10;
            // 
            // TB_Source
            // 
            TB_Source.AccessibleDescription = "text";
            TB_Source.Dock = System.Windows.Forms.DockStyle.Fill;
            TB_Source.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TB_Source.Location = new System.Drawing.Point(140, 0);
            TB_Source.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TB_Source.Name = "TB_Source";
            TB_Source.Size = new System.Drawing.Size(243, 25);
            TB_Source.TabIndex = 10;
            toolTip.SetToolTip(TB_Source, "csv or db file to import");
            TB_Source.TextChanged += TB_Source_TextChanged;
            // 
            // B_Source
            // 
            B_Source.Dock = System.Windows.Forms.DockStyle.Right;
            B_Source.Font = new System.Drawing.Font("Wingdings", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 2);
            B_Source.ForeColor = System.Drawing.Color.Black;
            B_Source.Location = new System.Drawing.Point(383, 0);
            B_Source.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            B_Source.Name = "B_Source";
            B_Source.Size = new System.Drawing.Size(41, 30);
            B_Source.TabIndex = 17;
            B_Source.Text = "0";
            B_Source.UseVisualStyleBackColor = true;
            B_Source.Click += B_Source_Click;
            // 
            // L_Source
            // 
            L_Source.Dock = System.Windows.Forms.DockStyle.Left;
            L_Source.ForeColor = System.Drawing.Color.Black;
            L_Source.Location = new System.Drawing.Point(0, 0);
            L_Source.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            L_Source.Name = "L_Source";
            L_Source.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            L_Source.Size = new System.Drawing.Size(140, 30);
            L_Source.TabIndex = 9;
            L_Source.Text = "IMPORT SOURCE:";
            toolTip.SetToolTip(L_Source, "csv or db file to import");
            // 
            // P_Bottom
            // 
            P_Bottom.BackColor = System.Drawing.Color.Transparent;
            P_Bottom.Controls.Add(B_CANCEL);
            P_Bottom.Controls.Add(B_OK);
            P_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            P_Bottom.Location = new System.Drawing.Point(12, 82);
            P_Bottom.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            P_Bottom.Name = "P_Bottom";
            P_Bottom.Size = new System.Drawing.Size(424, 35);
            P_Bottom.TabIndex = 9;
            // 
            // B_CANCEL
            // 
            B_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            B_CANCEL.Dock = System.Windows.Forms.DockStyle.Right;
            B_CANCEL.Location = new System.Drawing.Point(220, 0);
            B_CANCEL.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            B_CANCEL.Name = "B_CANCEL";
            B_CANCEL.Size = new System.Drawing.Size(102, 35);
            B_CANCEL.TabIndex = 9;
            B_CANCEL.Text = "&CANCEL";
            // 
            // B_OK
            // 
            B_OK.Dock = System.Windows.Forms.DockStyle.Right;
            B_OK.Enabled = false;
            B_OK.Location = new System.Drawing.Point(322, 0);
            B_OK.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            B_OK.Name = "B_OK";
            B_OK.Size = new System.Drawing.Size(102, 35);
            B_OK.TabIndex = 8;
            B_OK.Text = "&OK";
            B_OK.Click += B_OK_Click;
            // 
            // FImport
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(448, 129);
            Controls.Add(P_Body);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(464, 167);
            Name = "FImport";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "IMPORT LOG";
            P_Body.ResumeLayout(false);
            P_Target.ResumeLayout(false);
            P_Source.ResumeLayout(false);
            P_Source.PerformLayout();
            P_Bottom.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
        private System.Windows.Forms.Panel P_Body;
        private System.Windows.Forms.Panel P_Source;
        private System.Windows.Forms.TextBox TB_Source;
        private System.Windows.Forms.Button B_Source;
        private System.Windows.Forms.Label L_Source;
        private System.Windows.Forms.Panel P_Bottom;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_CANCEL;
        private System.Windows.Forms.Panel P_Target;
        private System.Windows.Forms.Button B_Target;
        private System.Windows.Forms.Label L_Target;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ComboBox CB_Target;
    }
}
