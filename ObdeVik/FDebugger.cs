using System;
using System.Text;
using System.Windows.Forms;

namespace ObdeVik
{
    /// <summary>
    /// Traffic log of Tls: one grid row per Log call. Closing the window only hides it, so
    /// ShowLog can show it again with all rows kept. While MenuSaveLogToFile is checked, every
    /// new row is also appended to the log file in PATH_STORE.
    /// </summary>
    public partial class FDebugger : Form
    {
        private static string FILEPATH_LOG { get { return FileIO.PATH_STORE + "obdevik_log.txt"; } }

        public FDebugger()
        {
            InitializeComponent();
            MenuSaveLogToFile.ToolTipText = FILEPATH_LOG;
        }

        public void Add(string text, string code, string header, string content)
        {
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff");
            DGV.Rows.Add(time, code, text, header, content);
            if (MenuSaveLogToFile.Checked)
                AddToFile(AsLine(time, code, text));
        }

        /// <summary>
        /// Appends the text and a line break to the log file.
        /// </summary>
        public void AddToFile(string text)
        {
            FileIO.WriteAppend(FILEPATH_LOG, (text + "\r\n").AsBytes1252());
        }

        public void ShowLog()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
                WindowState = FormWindowState.Normal;
            BringToFront();
        }

        /// <summary>
        /// One line per row: time, code and text, separated by tabs, as in the log file.
        /// </summary>
        public string GetLog()
        {
            StringBuilder sb = new StringBuilder();
            foreach (DataGridViewRow row in DGV.Rows)
            {
                sb.Append(AsLine((string)row.Cells[C_Time.Index].Value, (string)row.Cells[C_Code.Index].Value, (string)row.Cells[C_Text.Index].Value));
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        public void ClearLog()
        {
            DGV.Rows.Clear();
        }

        private static string AsLine(string time, string code, string text)
        {
            return time + "\t" + code + "\t" + text;
        }

        private void FDebugger_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }

        private void MenuSaveLog_Click(object sender, EventArgs e)
        {
            FileIO.SaveDialog(GetLog().AsBytes1252(), "", "txt", "Save log", "obdevik_log.txt");
        }
    }
}
