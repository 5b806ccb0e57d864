using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ObdeVik
{
	public static class PrintIO
	{
		static Image img;

		public static void Print(Form form)
		{
			if (form == null) return;

			PrintPreviewDialog vorschau = new PrintPreviewDialog();
			PrintDocument pd = new PrintDocument();

			pd.DocumentName = "fileName";

			vorschau.Document = pd;
			try
			{
				Bitmap memoryImage = new Bitmap(form.Width, form.Height);
				using Graphics memoryGraphics = Graphics.FromImage(memoryImage);
				memoryGraphics.CopyFromScreen(form.Location.X + 7, form.Location.Y + 7, 0, 0, new Size(form.Width - 14, form.Height - 14));

				img?.Dispose();
				img = memoryImage;
				img.RotateFlip(RotateFlipType.Rotate90FlipNone);

				// Printhandler erst einhängen wenn das Image gesetzt ist
				pd.PrintPage += new PrintPageEventHandler(Pd_PrintPage);
				// Vorschau bzw. Dialog...
				if (vorschau.ShowDialog() == DialogResult.OK)
				{
					pd.Print();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}
		static void Pd_PrintPage(object sender, PrintPageEventArgs ev)
		{
			// ev.MarginBounds -->100/100 Druckbereich
			Rectangle rec = ev.MarginBounds;
			// Seitenverhältnis beibehalten
			if (((double)img.Width / img.Height) > ((double)rec.Width / rec.Height))
			{
				rec.Height = (int)((double)img.Height / img.Width * rec.Width);
			}
			else
			{
				rec.Width = (int)((double)img.Width / img.Height * rec.Height);
			}

			// Bitmap Zeichnen
			ev.Graphics.DrawImage(img, rec);
			// Da wir nur eine Seite drucken wollen uderlassen
			// wir ev.HasMorePges seinen Standardwert 'false'
			// Bei mehrseitigen Dokumenten muss
			// ev.HasMorePges auf 'true' gestzt werden
		}

		public static void MakeScreenshot(Form form)
		{
			// erstellen das benötigten Variablen
			Bitmap memoryImage = new Bitmap(form.Width, form.Height);
			using Graphics memoryGraphics = Graphics.FromImage(memoryImage);
			memoryGraphics.CopyFromScreen(form.Location.X + 7, form.Location.Y + 7, 0, 0, new Size(form.Width - 14, form.Height - 14));

			// das aktuelle Bild merken
			img?.Dispose();
			img = memoryImage;

			// erstellen von einem neuen Speicherdialog
			SaveFileDialog savedialog = new SaveFileDialog();

			savedialog.InitialDirectory = FileIO.DIR_START;
			savedialog.DefaultExt = "jpg";
			savedialog.Filter = FileIO.GetFilter("jpg", false);
			savedialog.Title = "Speichern als Screenshot";
			savedialog.CheckPathExists = true;

			if (savedialog.ShowDialog() == DialogResult.OK)
			{
				img.Save(savedialog.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
		}
	}
}
