/*
 * Imports log entries from a CSV or SQLite file into a log database in the store folder. The
 * constructor lists the stored .db files as targets, and each text change asks the parent form
 * whether OK may be enabled. OK runs CheckProblems, creates the target's "import" log table, then
 * either copies five log tables from a .db source or parses the CSV through a header-driven column
 * map. The user may then make the target the parent's current log database, which sets
 * NavigateToLogTable for the caller to read once the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ObdeVik
{
    public partial class FImport : Form
    {
        private FMain parent;
        private SQLiteDatabase dbtarget;
        private SQLiteDatabase dbsource;
        /// <summary>
        /// The parent's EnableButton takes only TextBoxes, so this hidden box mirrors the combo box
        /// text for it. AccessibleDescription matches the value the designer sets on the real
        /// inputs.
        /// </summary>
        private TextBox dummy;

        /// <summary>
        /// Only B_OK_Click changes these: it sets NavigateToLogTable when the user accepts the
        /// target as the current database.
        /// </summary>
        public bool NavigateToGraph { get; set; }
        public bool NavigateToLogTable { get; set; }

        public FImport(FMain _parent)
        {
            InitializeComponent();
            this.DoubleBufferRecursive(true);

            parent = _parent;
            NavigateToGraph = false;
            NavigateToLogTable = false;

            dummy = new TextBox();
            dummy.AccessibleDescription = "text";

            CB_Target.Items.Clear();
            string[] filelist = FileIO.GetDirFileList(FileIO.PATH_STORE, "*.db", true);
            string filename;
            foreach (string s in filelist)
            {
                filename = FileIO.ExtractFileName(s);
                // Names are listed without their folder; CheckProblems adds PATH_STORE back before
                // the import runs.
                if (!filename.StartsWith("settings")) CB_Target.Items.Add(filename);
            }

        }


        private void B_Source_Click(object sender, EventArgs e)
        {
            FileIO.ChooseFile(TB_Source, "csv|db|*.*", "File to Import");
        }

        private void B_Target_Click(object sender, EventArgs e)
        {
            FileIO.ChooseFile(CB_Target, "db", "Choose existing database file");
        }

        /// <summary>
        /// Returns true when a problem was found and reported, false when the import may go ahead.
        /// The identity test comes first, so two equal blank inputs report "identical" rather than
        /// "empty".
        /// </summary>
        private bool CheckProblems()
        {
            bool problem = true;
            if (TB_Source.Text == CB_Target.Text)
            {
                MessageBox.Show("Target and source are identical!", "Processing Canceled", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (string.IsNullOrEmpty(TB_Source.Text.Trim()) || string.IsNullOrEmpty(CB_Target.Text.Trim()))
            {
                MessageBox.Show("Target or source is empty!", "Processing Canceled", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!FileIO.Exists(TB_Source.Text))
            {
                MessageBox.Show("Source file not found!", "Processing Canceled", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!TB_Source.Text.ToLower().EndsWith(".csv") && !TB_Source.Text.ToLower().EndsWith(".db"))
            {
                MessageBox.Show("Wrong source file - only csv and db files allowed!", "Processing Canceled", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                problem = false;
                // Normalizes the target in two steps, for example "logs" becomes "logs.db" and
                // then PATH_STORE + "logs.db"; a name containing a backslash is taken as a full
                // path. Each assignment fires CB_Target_TextChanged.
                if (!CB_Target.Text.ToLower().EndsWith(".db")) CB_Target.Text += ".db";
                if (CB_Target.Text.Contains("\\") == false) CB_Target.Text = FileIO.PATH_STORE + CB_Target.Text;
            }
            return problem;
        }

        private void B_OK_Click(object sender, EventArgs e)
        {
            // On a problem the dialog stays open so the inputs can be corrected.
            if (CheckProblems()) return;

            dbtarget = new SQLiteDatabase();
            dbsource = new SQLiteDatabase();

            string targetname = FileIO.ExtractFileName(CB_Target.Text);
            string sourcename = FileIO.ExtractFileName(TB_Source.Text);

            // The target is opened by file name only, while the source below is opened by its full
            // path.
            dbtarget.InitDatabase(targetname);
            // Created up front because both the CSV path and the copy of the source's "import"
            // table write into it.
            dbtarget.CreateTable(tables.log, "import");

            // CheckProblems already limited the source to ".csv" or ".db", so testing "db" alone
            // separates the two.
            if (TB_Source.Text.ToLower().EndsWith("db"))
            {
                dbsource.InitFromExisting(TB_Source.Text);
                DBtoDatabase();
            }
            else
            {
                CSVtoDatabase(TB_Source.Text);
            }

            if (DialogResult.Yes == MessageBox.Show("Select target database as current log database and show the result?", "Use as current database", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                // Switches the parent's data database to the imported target by the same file
                // name.
                parent.dataDB.InitDatabase(targetname);
                NavigateToGraph = false;
                NavigateToLogTable = true;
            }

            dbtarget.Deinit();
            dbsource.Deinit();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void TB_Source_TextChanged(object sender, EventArgs e)
        {
            dummy.Text = CB_Target.Text;
            // All three change handlers do the same work, so OK tracks both inputs whichever one
            // changes.
            parent.EnableButton(B_OK, new List<TextBox>() { dummy, TB_Source });
        }

        private void CB_Target_TextChanged(object sender, EventArgs e)
        {
            dummy.Text = CB_Target.Text;
            parent.EnableButton(B_OK, new List<TextBox>() { dummy, TB_Source });
        }

        private void CB_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            dummy.Text = CB_Target.Text;
            parent.EnableButton(B_OK, new List<TextBox>() { dummy, TB_Source });
        }

        /// <summary>
        /// Maps each header field's index to a log column position, or to -1 when the field matches
        /// nothing. German header prefixes are tested first, then exact log column names. For
        /// example "Erstellt am;Index;Foo" gives {0: audittime, 1: id, 2: -1}.
        /// </summary>
        private Dictionary<int, int> CreateColumnMap(string columnLine)
        {
            Dictionary<int, int> map = new Dictionary<int, int>();
            string[] cols = columnLine.Split(';');
            int index = 0;
            int pos = 0;
            string col;
            List<string> dbCols = SQLiteDatabase.GetListOfColumns(tables.log);

            foreach (string s in cols)
            {
                pos = -1;
                col = s.ToLower().Trim();
                // Prefix tests on the lowercased, trimmed header, so "Typ" and any longer header
                // starting with "typ" both map to type.
                if (col.StartsWith("erstellt")) pos = (int)colLog.audittime;
                else if (col.StartsWith("index")) pos = (int)colLog.id;
                else if (col.StartsWith("schweregrad")) pos = (int)colLog.level;
                else if (col.StartsWith("typ")) pos = (int)colLog.type;
                else if (col.StartsWith("subjekt")) pos = (int)colLog.subject;
                else if (col.StartsWith("beschreibung")) pos = (int)colLog.description;
                else if (col.StartsWith("benutzer")) pos = (int)colLog.user;
                else if (col.StartsWith("meldung")) pos = (int)colLog.message;
                else if (col.StartsWith("signatur")) pos = (int)colLog.signature;
                else if (dbCols.Contains(col)) pos = (int)SQLiteDatabase.GetColLog(col);

                map.Add(index, pos);
                index++;
            }

            return map;
        }


        /// <summary>
        /// Copies the source's log tables with these five suffixes into the same-named target
        /// tables.
        /// </summary>
        private void DBtoDatabase()
        {
            CopyTable(tables.log, "consumer");
            CopyTable(tables.log, "system");
            CopyTable(tables.log, "calibration");
            CopyTable(tables.log, "manufactor");
            CopyTable(tables.log, "import");
        }


        private void CopyTable(tables type, string additionalName)
        {
            try
            {
                // The table name is the log table name followed by the suffix, for example
                // GetTableName(log) + "system".
                Dictionary<long, string[]> values = dbsource.CustomSelect("SELECT * FROM " + SQLiteDatabase.GetTableName(type) + additionalName);

                dbtarget.BeginTransaction();
                foreach (long key in values.Keys)
                {
                    string[] row = values[key];
                    dbtarget.AddTableRow(type, additionalName, row);
                }
                dbtarget.EndTransaction();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
                dbtarget.EndTransaction();
            }
        }

        /// <summary>
        /// The first line is read as the header and builds the column map. Every later line becomes
        /// one row in the target's "import" table, all inside a single transaction. An empty file
        /// still opens and closes that transaction but adds no rows.
        /// </summary>
        private void CSVtoDatabase(string filepath)
        {
            List<string> lines = FileIO.ReadLines(filepath);
            string[] row = new string[SQLiteDatabase.GetNumColumns(tables.log)];
            bool first = true;
            Dictionary<int, int> map = new Dictionary<int, int>();

            dbtarget.BeginTransaction();
            foreach (string line in lines)
            {
                if (first)
                {
                    map = CreateColumnMap(line);
                    first = false;
                }
                else
                {
                    // One array is reused for every data line, so it is cleared first; positions the
                    // current line does not fill stay null.
                    Array.Clear(row, 0, row.Length);
                    // Set before the fields are copied, so a CSV column that maps to source
                    // replaces this value.
                    row[(int)colLog.source] = "import";
                    string[] cols = line.Split(';');
                    int index = 0;
                    int pos = 0;

                    foreach (string s in cols)
                    {
                        // Fields beyond the header line's have no map entry and are dropped, like
                        // those of unmatched headers.
                        pos = map.ContainsKey(index) ? map[index] : -1;
                        if (pos >= 0) row[pos] = s.Trim();
                        index++;
                    }
                    // The numeric timestamp is always derived from the audittime text, never read
                    // from the file.
                    row[(int)colLog.timestamp] = ExtString.IsoDateStringToLong(row[(int)colLog.audittime]).ToString();

                    string level = row[(int)colLog.level];
                    // Translates the German level names exactly, case-sensitively; any other
                    // value, including one already in English, is stored unchanged.
                    if (level == "Information") level = "info";
                    else if (level == "Fehler") level = "error";
                    else if (level == "Warnung") level = "warning";
                    else if (level == "Debug") level = "debug";
                    else if (level == "Fatal") level = "fatal";
                    row[(int)colLog.level] = level;

                    dbtarget.AddTableRow(tables.log, "import", row);
                }
            }
            dbtarget.EndTransaction();
        }

    }
}
