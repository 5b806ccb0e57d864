/*
 * Changes options in the options dialog and checks that they take effect at once. It then starts
 * again on the same store and checks that they were kept. The second run reads all log records,
 * and the request count shows that the count limit sets the size of every page.
 */
namespace ObdeVik.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void OptionsAreAppliedKeptOverARestartAndSetTheChunkSizeOfAll()
        {
            string store;
            // A new temporary path for the log database, so its change can be seen.
            string other = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            using (Ui ui = new Ui())
            {
                store = ui.Store;
                ui.LogIn();
                string shownPath = null;
                // Armed before the menu opens the dialog. The handler edits the dialog and
                // confirms it.
                Ui.WhenShown<FOptions>(f =>
                {
                    shownPath = ui.Find<TextBox>("TB_LogDBPath", f).Text;
                    ui.Find<NumericUpDown>("NUD_Timeout", f).Value = 45;
                    ui.Find<NumericUpDown>("NUD_CountLimit", f).Value = 60;
                    ui.Find<CheckBox>("CHB_Mark", f).Checked = false;
                    ui.Find<TextBox>("TB_LogDBPath", f).Text = other;
                    ui.Find<Button>("B_OK", f).PerformClick();
                });
                ui.Menu("application", "options");
                // Before the change, the log database lies in the store and is named after the
                // device id.
                Assert.Equal(store + Ui.Env.DeviceId + ".db", shownPath);
                Assert.Equal(other, ui.Main.dataDB.DatabasePath);
                // The timeout is kept in milliseconds, so 45 becomes 45000.
                Assert.Equal(45000, ui.Main.tlsMgr.Timeout);
                Assert.Equal(60, ui.Main.iCountLimit);
                Assert.False(ui.Main.bDoMark);
            }
            using (Ui ui = new Ui(store))
            {
                Assert.Equal(45000, ui.Main.tlsMgr.Timeout);
                Assert.Equal(60, ui.Main.iCountLimit);
                Assert.False(ui.Main.bDoMark);

                ui.LogIn();
                ui.Menu("log", "table");
                UCLogTable view = ui.View<UCLogTable>();
                ui.Find<ComboBox>("CB_Entrys", view).SelectedItem = "all";
                Ui.Raise(view, "B_GetLog_Click");
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                Assert.True(Ui.Until(() => dgv.Rows.Count == 300), ui.Main.Job);
                string log = ui.Main.tlsMgr.GetLog();
                // The first log request already asks for 60.
                Assert.Contains("GET /GETLOGCUSTOM/consumer?count=60 HTTP/1.1", log);
                // 300 records: the first 60, four more chunks of 60, and an empty answer.
                Assert.Equal(5, System.Text.RegularExpressions.Regex.Matches(log, @"SEND: GET /GETLOGBYID/consumer\?value=\d+&count=60 HTTP").Count);
            }
        }
    }
}
