/*
 * WinForms TextBox helpers: reading the text as a double (0 for a null box or unparsable text) and
 * filling the box from the first dropped file path.
 */
using System;
using System.Windows.Forms;

namespace ObdeVik
{
    public static class ExtTextBox
    {
        public static double ToDouble(this TextBox tb)
        {
            double result = 0;
            if (tb != null)
                double.TryParse(tb.Text, out result);
            return result;
        }

        public static bool DragDropFilePath(this TextBox tb, DragEventArgs e, out string filename)
        {
            string[] data = (string[])e.Data.GetData(DataFormats.FileDrop, false);
            filename = "";
            if (data.Length > 0)
            {
                string s = data[0];
                // A dot in the last path segment marks a file, so the box gets
                // FileIO.ExtractDirPath of it; otherwise the path is shown whole.
                string t = ExtString.SubstringBackwardFrom(s, "\\");
                if (t.Contains("."))
                    tb.Text = FileIO.ExtractDirPath(s);
                else tb.Text = s;
                filename = FileIO.ExtractFileName(s);
                return true;
            }
            else return false;
        }
    }
}
