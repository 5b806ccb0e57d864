namespace ObdeVik.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void LogTableReads50()
        {
            using (Ui ui = new Ui())
            {
                ui.LogIn();
                Assert.Equal(Ui.Env.DeviceId, ui.Main.tlsMgr.DeviceId);
                ui.Menu("log", "table");
                UCLogTable view = ui.View<UCLogTable>();
                Ui.Raise(view, "B_GetLog_Click");
                DataGridView dgv = ui.Find<DataGridView>("DGV", view);
                Assert.True(Ui.Until(() => dgv.Rows.Count >= 50), ui.Main.Job + " rows=" + dgv.Rows.Count);
            }
        }
    }
}
