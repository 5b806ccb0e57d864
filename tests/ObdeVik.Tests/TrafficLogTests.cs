namespace ObdeVik.Tests
{
    public class TrafficLogTests
    {
        [Fact]
        public void TheTrafficLogListsTheMessagesOfASessionAndSavesThem()
        {
            // Declared outside the using block so the log window can still be disposed after the
            // main window has closed.
            FDebugger window;
            using (Ui ui = new Ui())
            {
                ui.LogIn();
                ui.Menu("network");
                UCNetwork view = ui.View<UCNetwork>();
                ui.Find<ComboBox>("CB_Profile", view).SelectedItem = "HAN-CLS";
                // Until pumps the message loop for up to 20 seconds, so the profile exchange can
                // finish before the log is read.
                Assert.True(Ui.Until(() => ui.Find<Button>("B_SetProfile", view).Enabled));

                ui.Menu("application", "traffic log");
                // Single throws if no log window is visible, or if more than one is.
                window = Application.OpenForms.OfType<FDebugger>().Single(f => f.Visible);
                List<string> texts = ui.Find<DataGridView>("DGV", window).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["C_Text"].Value).ToList();
                Assert.Contains(texts, t => t != null && t.StartsWith("SEND: GET /GETNETWORKPROFILE/han-cls HTTP/1.1"));
                Assert.Contains(texts, t => t != null && t.StartsWith("RV:HTTP/1.1 200 OK") && t.Contains("<network-profile rev=\"3\" id=\"han-cls\">"));

                string file = Path.Combine(ui.Store, "saved-log.txt");
                // The answer must be armed before the menu click: the save dialog's modal loop
                // keeps running until the timer set up here fills in the name and presses Save.
                Ui.SaveAs("Save log", "obdevik_log.txt", file);
                ToolStripMenuItem menu = window.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text == "Log");
                menu.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text == "Save log as...").PerformClick();
                Assert.True(Ui.Until(() => File.Exists(file), 5));
                Assert.Contains("SEND: GET /GETNETWORKPROFILE/han-cls HTTP/1.1", File.ReadAllText(file));
            }
            // The log window is disposed here, after the main window has closed.
            window.Dispose();
        }
    }
}
