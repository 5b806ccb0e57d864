namespace ObdeVik
{
	partial class FAddLines
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.L_Lines = new System.Windows.Forms.Label();
			this.NUD_Lines = new System.Windows.Forms.NumericUpDown();
			this.B_OK = new System.Windows.Forms.Button();
			this.B_Cancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.NUD_Lines)).BeginInit();
			this.SuspendLayout();
			// 
			// L_Lines
			// 
			this.L_Lines.AutoSize = true;
			this.L_Lines.Location = new System.Drawing.Point(12, 16);
			this.L_Lines.Name = "L_Lines";
			this.L_Lines.Size = new System.Drawing.Size(98, 16);
			this.L_Lines.TabIndex = 0;
			this.L_Lines.Text = "Anzahl Zeilen:";
			// 
			// NUD_Lines
			// 
			this.NUD_Lines.Location = new System.Drawing.Point(140, 14);
			this.NUD_Lines.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.NUD_Lines.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.NUD_Lines.Name = "NUD_Lines";
			this.NUD_Lines.Size = new System.Drawing.Size(100, 22);
			this.NUD_Lines.TabIndex = 1;
			this.NUD_Lines.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
			// 
			// B_OK
			// 
			this.B_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.B_OK.Location = new System.Drawing.Point(40, 52);
			this.B_OK.Name = "B_OK";
			this.B_OK.Size = new System.Drawing.Size(96, 28);
			this.B_OK.TabIndex = 2;
			this.B_OK.Text = "&OK";
			this.B_OK.UseVisualStyleBackColor = true;
			this.B_OK.Click += new System.EventHandler(this.B_OK_Click);
			// 
			// B_Cancel
			// 
			this.B_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.B_Cancel.Location = new System.Drawing.Point(144, 52);
			this.B_Cancel.Name = "B_Cancel";
			this.B_Cancel.Size = new System.Drawing.Size(96, 28);
			this.B_Cancel.TabIndex = 3;
			this.B_Cancel.Text = "&Abbrechen";
			this.B_Cancel.UseVisualStyleBackColor = true;
			// 
			// FAddLines
			// 
			this.AcceptButton = this.B_OK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.B_Cancel;
			this.ClientSize = new System.Drawing.Size(254, 92);
			this.Controls.Add(this.L_Lines);
			this.Controls.Add(this.NUD_Lines);
			this.Controls.Add(this.B_OK);
			this.Controls.Add(this.B_Cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FAddLines";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Zeilen hinzufügen";
			((System.ComponentModel.ISupportInitialize)(this.NUD_Lines)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label L_Lines;
		private System.Windows.Forms.NumericUpDown NUD_Lines;
		private System.Windows.Forms.Button B_OK;
		private System.Windows.Forms.Button B_Cancel;
	}
}
