/*
 * Checks what a start does with the settings database in the store. It creates the database with
 * its tables and defaults and keeps the login fields over a restart. It migrates a version 1 file
 * step by step and starts fresh when the version table is missing. Old files are written with
 * SQLiteConnection before Ui starts the program on that store. Select opens a file on its own
 * connection to read a whole table.
 */
using System.Data.SQLite;

namespace ObdeVik.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Opens a second connection to the file, reads every row of the query as strings keyed by
        /// a number per row, and closes the connection again.
        /// </summary>
        static Dictionary<long, string[]> Select(string file, string sql)
        {
            SQLiteDatabase db = new SQLiteDatabase();
            db.InitFromExisting(file);
            Dictionary<long, string[]> rows = db.CustomSelect(sql);
            db.Deinit();
            return rows;
        }

        [Fact]
        public void StartCreatesTheSettingsFileAndKeepsTheLoginFields()
        {
            string store;
            using (Ui ui = new Ui())
            {
                store = ui.Store;
                Assert.True(ui.Main.Visible);
                Assert.NotNull(ui.View<UCLogIn>());
                string settings = store + "settings.db";
                Assert.True(File.Exists(settings));
                foreach (string table in new[] { "log", "meters", "graph", "options", "version" })
                    Assert.NotEmpty(Select(settings, "SELECT * FROM " + table));
                // The graph table starts with 8 rows.
                Assert.Equal(8, Select(settings, "SELECT * FROM graph").Count);
                Assert.Equal("192.168.168.168", ui.Main.systemDB.GetSetting(colOptions.smgwip));
                Assert.Equal(100, ui.Main.iCountLimit);
                Assert.True(File.Exists(FileIO.FILEPATH_DEFAULT_STORECERT));

                // These values are only typed, not used to log in, and the next start must still
                // show them.
                ui.Find<TextBox>("TB_SMGWIp").Text = "127.0.0.1";
                ui.Find<TextBox>("TB_SMGWPort").Text = "6000";
            }
            using (Ui ui = new Ui(store))
            {
                Assert.Equal("127.0.0.1", ui.Find<TextBox>("TB_SMGWIp").Text);
                Assert.Equal("6000", ui.Find<TextBox>("TB_SMGWPort").Text);
            }
        }

        [Fact]
        public void AVersion1SettingsFileIsMigratedToVersion7()
        {
            string store = Path.Combine(Path.GetTempPath(), "obdevik-v1-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(store);
            File.WriteAllText(store + "obdevik_cert.pem", "old");
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + store + "settings.db", true))
            {
                c.Open();
                SQLiteCommand cmd = c.CreateCommand();
                // A version 1 schema: options lacks the later columns, and the version row says 1.
                cmd.CommandText = "CREATE TABLE options (id BIGINT NOT NULL PRIMARY KEY, smgwip TEXT, smgwport TEXT, certpfx TEXT, tlstimeout TEXT, sensetooltip TEXT, evpid TEXT, maxseries TEXT);"
                    + "INSERT INTO options VALUES (0, '10.1.2.3', '5556', '', '30', 'true', '', '100');"
                    + "CREATE TABLE version (id BIGINT NOT NULL PRIMARY KEY, entrydate TEXT, appversion TEXT, dbversion TEXT);"
                    + "INSERT INTO version VALUES (0, '', '0.9', '1');";
                cmd.ExecuteNonQuery();
            }

            using (Ui ui = new Ui(store))
            {
                SQLiteDatabase db = ui.Main.systemDB;
                Assert.Equal("10.1.2.3", db.GetSetting(colOptions.smgwip));
                // The stored tlstimeout of 30 becomes 30000 ms.
                Assert.Equal(30000, ui.Main.tlsMgr.Timeout);
                // markentry, countlimit and usepfxstore2 are missing from the old table, and after
                // the migration they hold these values.
                Assert.True(db.GetBoolSetting(colOptions.markentry));
                Assert.Equal(100, db.GetLongSetting(colOptions.countlimit));
                Assert.False(db.GetBoolSetting(colOptions.usepfxstore2));
                // One version row per step, 1 through 7 in id order.
                Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7" }, db.CustomSelect("SELECT dbversion FROM version ORDER BY id").Values.Select(v => v[0]));
                // V6 removed the old store certificate; the start writes a new one.
                Assert.NotEqual("old", File.ReadAllText(store + "obdevik_cert.pem"));
            }
        }

        [Fact]
        public void ASettingsFileWithoutVersionTableStartsFresh()
        {
            string store = Path.Combine(Path.GetTempPath(), "obdevik-nov-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(store);
            using (SQLiteConnection c = new SQLiteConnection("Data Source=" + store + "settings.db", true))
            {
                c.Open();
                SQLiteCommand cmd = c.CreateCommand();
                // Only an options table, with no version table.
                cmd.CommandText = "CREATE TABLE options (id BIGINT NOT NULL PRIMARY KEY, smgwip TEXT); INSERT INTO options VALUES (0, '10.1.2.3');";
                cmd.ExecuteNonQuery();
            }

            using (Ui ui = new Ui(store))
            {
                // The old address is not kept: the default is back, and version 6 is written.
                Assert.Equal("192.168.168.168", ui.Main.systemDB.GetSetting(colOptions.smgwip));
                Assert.Equal("6", ui.Main.systemDB.GetSetting(colVersion.dbversion, 0));
            }
        }
    }
}
