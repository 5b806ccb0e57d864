/*
 * Drives the import dialog through the main window's application menu and checks the results in
 * the database files kept in the store folder. The helpers register a handler for the dialog
 * before the menu item opens it, then fill source and target and click OK. They then either answer
 * the follow-up question or capture the text of the refusal message box. The tests cover importing
 * another database and a log-table CSV and switching to them, German headers and level names,
 * lines with extra or missing fields, a source named settings.db from another folder, and refused
 * combinations of source and target.
 */
using System.Reflection;
using System.Text;

namespace ObdeVik.Tests
{
    public class ImportTests
    {
        /// <summary>Fills the import dialog as a user would, presses OK and answers the question.</summary>
        static void Import(Ui ui, string source, string target, string useAsCurrent, Action<FImport> look = null)
        {
            // The handler must be registered before the menu opens the dialog. The answer is
            // queued before OK because pressing OK raises the question of whether the new database
            // becomes the current one.
            Ui.WhenShown<FImport>(f =>
            {
                // look sees the dialog before any field is filled.
                look?.Invoke(f);
                ui.Find<TextBox>("TB_Source", f).Text = source;
                ui.Find<ComboBox>("CB_Target", f).Text = target;
                Ui.AnswerMessageBox(useAsCurrent);
                ui.Find<Button>("B_OK", f).PerformClick();
            });
            ui.Menu("application", "import");
        }

        /// <summary>The text of the message box the dialog shows on OK; the dialog is then cancelled.</summary>
        static string Refusal(Ui ui, string source, string target)
        {
            string text = null;
            Ui.WhenShown<FImport>(f =>
            {
                ui.Find<TextBox>("TB_Source", f).Text = source;
                ui.Find<ComboBox>("CB_Target", f).Text = target;
                // A nested handler reacts only to the message box form. It reads that form's
                // private text field by reflection and closes it with OK.
                Ui.WhenShown<Form>(m =>
                {
                    text = (string)m.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(m);
                    m.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }, m => m.GetType().Name == "MessageBoxForm");
                ui.Find<Button>("B_OK", f).PerformClick();
                // Cancel closes the dialog once the message box has been answered.
                ui.Find<Button>("B_CANCEL", f).PerformClick();
            });
            ui.Menu("application", "import");
            return text;
        }

        static string WriteCsv(params string[] lines)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // Every line ends in CRLF, the last one included, and the UTF-8 encoding writes a byte
            // order mark.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n", new UTF8Encoding(true));
            return path;
        }

        [Fact]
        public void ADatabaseFileAndACsvFileAreImportedAndShown()
        {
            using (Ui ui = new Ui())
            {
                // Another database with two consumer log records.
                string other = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
                SQLiteDatabase db = new SQLiteDatabase();
                db.InitFromExisting(other);
                db.AddTableRow(tables.log, "consumer", new[] { "8", "consumer", "info", "User.Login", "", "", "2026-12-01T10:00:00+01:00", "login 8", "", "", "", "" });
                db.AddTableRow(tables.log, "consumer", new[] { "7", "consumer", "info", "User.Login", "", "", "2026-12-01T09:00:00+01:00", "login 7", "", "", "", "" });
                // The source database is closed before the import reads it.
                db.Deinit();

                // Answering Yes makes the imported copy in the store the current data database.
                Import(ui, other, "archive", "Yes");
                Assert.Equal(ui.Store + "archive.db", ui.Main.dataDB.DatabasePath);
                UCLogTable table = ui.View<UCLogTable>();
                DataGridView dgv = ui.Find<DataGridView>("DGV", table);
                // The expected order is login 8, then login 7.
                Assert.Equal(new[] { "login 8", "login 7" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["message"].Value));

                // As the log table exports it: column names, a ';' after every field.
                string csv = WriteCsv("id;source;level;type;subject;user;audittime;message;eventid;description;signature;timestamp;",
                    "12;consumer;info;Meter.Push;meter;consumer;2026-12-01T10:00:00+01:00;pushed 1;1;d;s;;",
                    "11;consumer;warning;Meter.Timeout;meter;consumer;2026-12-01T09:00:00+01:00;timeout 2;2;d;s;;",
                    "10;consumer;error;Wan.Connect;wan;consumer;2026-12-01T08:00:00+01:00;failed 3;3;d;s;;");
                string[] targets = null;
                // The target list is read before the helper fills the combo box. At that point
                // archive.db is the only database it offers.
                Import(ui, csv, "imported", "Yes", f => targets = ui.Find<ComboBox>("CB_Target", f).Items.Cast<string>().ToArray());
                Assert.Equal(new[] { "archive.db" }, targets);
                Assert.Equal(ui.Store + "imported.db", ui.Main.dataDB.DatabasePath);
                // The CSV rows appear under the import domain in file order.
                ui.Find<ComboBox>("CB_Domain", table).SelectedItem = "import";
                Assert.Equal(new[] { "pushed 1", "timeout 2", "failed 3" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["message"].Value));
            }
        }

        [Fact]
        public void GermanHeadersAndLevelNamesAreMapped()
        {
            using (Ui ui = new Ui())
            {
                string csv = WriteCsv("Index;Quelle;Erstellt;Schweregrad;Typ;Subjekt;Benutzer;Meldung;Beschreibung;Signatur",
                    "6;x;2026-12-01T10:00:00+01:00;Information;T1;S1;U1;M1;B1;G1",
                    "5;x;2026-12-01T09:00:00+01:00;Fehler;T2;S2;U2;M2;B2;G2",
                    "4;x;2026-12-01T08:00:00+01:00;Warnung;T3;S3;U3;M3;B3;G3",
                    "3;x;2026-12-01T07:00:00+01:00;Debug;T4;S4;U4;M4;B4;G4",
                    "2;x;2026-12-01T06:00:00+01:00;Fatal;T5;S5;U5;M5;B5;G5",
                    "1;x;2026-12-01T05:00:00+01:00;Notice;T6;S6;U6;M6;B6;G6");
                string before = ui.Main.dataDB.DatabasePath;
                // Answering No keeps the current database, so the new one is opened directly from
                // german.db below.
                Import(ui, csv, "german", "No");
                Assert.Equal(before, ui.Main.dataDB.DatabasePath);
                Assert.NotNull(ui.View<UCLogIn>());

                SQLiteDatabase db = new SQLiteDatabase();
                db.InitFromExisting(ui.Store + "german.db");
                Dictionary<long, string[]> rows = db.CustomSelect("SELECT * FROM logimport ORDER BY id DESC");
                db.Deinit();
                // The German level names become info, error, warning, debug and fatal. Notice is
                // stored as given.
                Assert.Equal(new[] { "info", "error", "warning", "debug", "fatal", "Notice" }, rows.Values.Select(r => r[(int)colLog.level]));
                string[] first = rows[0];
                // The source value x is replaced by import. eventid stays empty because the header
                // has no such column. The other fields follow the German headers.
                Assert.Equal(new[] { "6", "import", "info", "T1", "S1", "U1", "2026-12-01T10:00:00+01:00", "M1", "", "B1", "G1" }, first.Take(11));
                // The timestamp holds the same instant as the audit time (10:00 at +01:00 is 09:00
                // UTC), written as a local file time.
                Assert.Equal(new DateTimeOffset(2026, 12, 1, 9, 0, 0, TimeSpan.Zero).ToLocalTime().DateTime.ToFileTime().ToString(), first[(int)colLog.timestamp]);
            }
        }

        [Fact]
        public void CsvLinesWithMoreOrFewerFieldsKeepTheirOwnValues()
        {
            using (Ui ui = new Ui())
            {
                // The second line ends in a separator the header lacks; the third stops after its level.
                string csv = WriteCsv("Index;Erstellt;Schweregrad;Typ;Meldung",
                    "3;2026-12-01T10:00:00+01:00;Information;T1;M1",
                    "2;2026-12-01T09:00:00+01:00;Fehler;T2;M2;",
                    "1;2026-12-01T08:00:00+01:00;Warnung");
                Import(ui, csv, "uneven", "No");

                SQLiteDatabase db = new SQLiteDatabase();
                db.InitFromExisting(ui.Store + "uneven.db");
                Dictionary<long, string[]> rows = db.CustomSelect("SELECT * FROM logimport ORDER BY id DESC");
                db.Deinit();
                // The trailing separator does not shift the second line's values. The fields the
                // third line lacks are stored empty.
                Assert.Equal(new[] { "info", "error", "warning" }, rows.Values.Select(r => r[(int)colLog.level]));
                Assert.Equal(new[] { "T1", "T2", "" }, rows.Values.Select(r => r[(int)colLog.type]));
                Assert.Equal(new[] { "M1", "M2", "" }, rows.Values.Select(r => r[(int)colLog.message]));
            }
        }

        [Fact]
        public void ImportingASettingsNamedDatabaseFromAnotherFolderKeepsTheStoresSettings()
        {
            using (Ui ui = new Ui())
            {
                // A log database from elsewhere that happens to be called settings.db.
                string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                SQLiteDatabase db = new SQLiteDatabase();
                db.InitFromExisting(Path.Combine(dir, "log.db"));
                db.AddTableRow(tables.log, "consumer", new[] { "1", "consumer", "info", "User.Login", "", "", "2026-12-01T10:00:00+01:00", "login 1", "", "", "", "" });
                db.Deinit();
                // The source is renamed only after it is closed, so its file name matches the
                // store's own settings.db.
                File.Move(Path.Combine(dir, "log.db"), Path.Combine(dir, "settings.db"));

                Import(ui, Path.Combine(dir, "settings.db"), "other", "No");
                // The store's settings.db must still exist after the import.
                Assert.True(File.Exists(ui.Store + "settings.db"));
            }
        }

        [Fact]
        public void IdenticalMissingOrWrongSourceAndTargetAreRefused()
        {
            using (Ui ui = new Ui())
            {
                string csv = WriteCsv("id;level", "1;info");
                // Each refusal is identified by the exact message box text.
                Assert.Equal("Target and source are identical!", Refusal(ui, csv, csv));
                Assert.Equal("Source file not found!", Refusal(ui, csv + ".gone.csv", "target"));
                string txt = Path.ChangeExtension(csv, ".txt");
                File.Copy(csv, txt);
                Assert.Equal("Wrong source file - only csv and db files allowed!", Refusal(ui, txt, "target"));
                // None of the refusals may create the target database.
                Assert.False(File.Exists(ui.Store + "target.db"));

                bool enabled = true;
                Ui.WhenShown<FImport>(f =>
                {
                    ui.Find<TextBox>("TB_Source", f).Text = csv;
                    // With a source but no target, the OK button is expected to be disabled.
                    enabled = ui.Find<Button>("B_OK", f).Enabled;
                    ui.Find<Button>("B_CANCEL", f).PerformClick();
                });
                ui.Menu("application", "import");
                Assert.False(enabled);
            }
        }
    }
}
