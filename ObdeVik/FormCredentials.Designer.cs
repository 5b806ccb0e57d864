namespace ObdeVik {
    partial class FormCredentials {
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
            L_User = new System.Windows.Forms.Label();
            TB_User = new System.Windows.Forms.TextBox();
            L_Password = new System.Windows.Forms.Label();
            TB_Password = new System.Windows.Forms.TextBox();
            B_OK = new System.Windows.Forms.Button();
            B_CANCEL = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // L_User
            // 
            L_User.Location = new System.Drawing.Point(12, 15);
            L_User.Name = "L_User";
            L_User.Size = new System.Drawing.Size(90, 23);
            L_User.TabIndex = 0;
            L_User.Text = "USER:";
            // 
            // TB_User
            // 
            TB_User.Location = new System.Drawing.Point(108, 12);
            TB_User.Name = "TB_User";
            TB_User.Size = new System.Drawing.Size(200, 23);
            TB_User.TabIndex = 1;
            // 
            // L_Password
            // 
            L_Password.Location = new System.Drawing.Point(12, 47);
            L_Password.Name = "L_Password";
            L_Password.Size = new System.Drawing.Size(90, 23);
            L_Password.TabIndex = 2;
            L_Password.Text = "PASSWORD:";
            // 
            // TB_Password
            // 
            TB_Password.Location = new System.Drawing.Point(108, 44);
            TB_Password.Name = "TB_Password";
            TB_Password.Size = new System.Drawing.Size(200, 23);
            TB_Password.TabIndex = 3;
            TB_Password.UseSystemPasswordChar = true;
            // 
            // B_OK
            // 
            B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            B_OK.Location = new System.Drawing.Point(108, 80);
            B_OK.Name = "B_OK";
            B_OK.Size = new System.Drawing.Size(95, 30);
            B_OK.TabIndex = 4;
            B_OK.Text = "OK";
            B_OK.UseVisualStyleBackColor = true;
            // 
            // B_CANCEL
            // 
            B_CANCEL.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            B_CANCEL.Location = new System.Drawing.Point(213, 80);
            B_CANCEL.Name = "B_CANCEL";
            B_CANCEL.Size = new System.Drawing.Size(95, 30);
            B_CANCEL.TabIndex = 5;
            B_CANCEL.Text = "Cancel";
            B_CANCEL.UseVisualStyleBackColor = true;
            // 
            // FormCredentials
            // 
            AcceptButton = B_OK;
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = B_CANCEL;
            ClientSize = new System.Drawing.Size(320, 122);
            Controls.Add(L_User);
            Controls.Add(TB_User);
            Controls.Add(L_Password);
            Controls.Add(TB_Password);
            Controls.Add(B_OK);
            Controls.Add(B_CANCEL);
            Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormCredentials";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "HTTP Digest Login";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label L_User;
        private System.Windows.Forms.TextBox TB_User;
        private System.Windows.Forms.Label L_Password;
        private System.Windows.Forms.TextBox TB_Password;
        private System.Windows.Forms.Button B_OK;
        private System.Windows.Forms.Button B_CANCEL;
    }
}
