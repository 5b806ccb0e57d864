using System;
using System.Windows.Forms;

namespace ObdeVik
{
	/// <summary>Asks how many lines to add to a grid. numLines stays 0 unless the dialog is closed with OK.</summary>
	public partial class FAddLines : Form
	{
		public int numLines = 0;

		public FAddLines(bool DE = true)
		{
			InitializeComponent();

			this.Text = DE ? "Zeilen hinzufügen" : "Add lines";
			L_Lines.Text = DE ? "Anzahl Zeilen:" : "Number of lines:";
			B_Cancel.Text = DE ? "&Abbrechen" : "&Cancel";
		}

		private void B_OK_Click(object sender, EventArgs e)
		{
			numLines = (int)NUD_Lines.Value;
		}
	}
}
