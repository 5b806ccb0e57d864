/*
 * Keeps an SQLite database file for the app's settings and logs. Every table's columns come from a
 * column enum: member names are the column names and member values are the column positions. Each
 * table name is a member of tables plus an optional suffix, with hyphens turned into underscores.
 * InitDatabase or InitFromExisting sets DatabasePath and builds the shared connection, then Init
 * opens it. A settings.db file gets the schema upgrade, the five base tables and default rows; any
 * other file gets five suffixed log tables. Reads pass through ExecuteReader, which turns every
 * field into a string keyed by read order, and the typed Get/SetSetting overloads map an enum
 * column to its table and row.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Linq;
using System.Data;

using System.Data.SQLite;

namespace ObdeVik
{
    /// <summary>
    /// Each member name doubles as an SQL table name through GetTableName. A table may carry a
    /// suffix after that name: Init, for example, creates logconsumer from log plus consumer.
    /// </summary>
    public enum tables { log, meters, graph, options, version };

    // creates / opens sqlite database instance
    public class SQLiteDatabase
    {
        /// <summary>
        /// This is the single connection all methods use. It stays null until InitDatabase or
        /// InitFromExisting assigns it, so those must run before any query.
        /// </summary>
        SQLiteConnection connection;
        /// <summary>
        /// BeginTransaction sets this and EndTransaction commits it. It is never cleared here, so
        /// EndTransaction always acts on the most recent transaction begun.
        /// </summary>
        SQLiteTransaction transaction;

        /// <summary>
        /// This is the schema number of the settings file. UpgradeSettingsSchema sets it and
        /// CreateDefaults writes it into the first version row, so the upgrade has to run before
        /// the defaults.
        /// </summary>
        int dbVersion;

        /// <summary>
        /// This full file path goes into the connection string. UpgradeSettingsSchema deletes and
        /// reopens this same path when it resets a settings file.
        /// </summary>
        public string DatabasePath { get; set; }

        // constructor
        public SQLiteDatabase()
        {            
        }

        /// <summary>
        /// Opens a database at a path used exactly as given, creating no folders. The settings mode
        /// is chosen by the file name suffix, so any path ending in settings.db, such as
        /// backup_settings.db, gets the upgrade and base tables.
        /// </summary>
        public void InitFromExisting(string fullPath)
        {
            DatabasePath = fullPath;

            connection = new SQLiteConnection("Data Source=" + DatabasePath, true);

            // Init closes and reopens the connection built just above, so this call is what
            // actually opens the file.
            Init(fullPath.EndsWith("settings.db"));
        }

        /// <summary>
        /// Builds the path from FileIO.PATH_STORE plus name, creates its folders, then connects and
        /// initialises. It returns false only when the folders could not be made or an
        /// ArgumentException arose. Init shows its own errors and lets this still return true. Only
        /// the exact name settings.db selects settings mode, unlike the suffix test in
        /// InitFromExisting.
        /// </summary>
        public bool InitDatabase(string name)
        {
            // PATH_STORE and name are joined as plain text, so PATH_STORE has to end with a
            // separator for the file to land inside that folder.
            DatabasePath = FileIO.PATH_STORE + name;

            try
            {
                // Folders are made before the connection because SQLite can create a missing file
                // but not its missing parent folders.
                if (CreateDirectoryStructureFromFilePath(DatabasePath))
                {
                    connection = new SQLiteConnection("Data Source=" + DatabasePath, true);

                    Init(name == "settings.db");
                }
                else
                    return false;
            }
            catch (ArgumentException e)
            {
                // Only ArgumentException is caught here, and any other exception type reaches the
                // caller. The message box replaces the exception, and false tells the caller that
                // no usable database exists.
                MessageBox.Show("Could not create database " + name 
                    + " in folderpath=" + FileIO.PATH_STORE 
                    + "\nPlease ensure that app and current user have full access to this folder or try to execute app as administrator.\n\n" + e.Message
                    , "Error - FileIO", MessageBoxButtons.OK, MessageBoxIcon.Error);

                // tool can not do anything without working db, so should be closed
                return false;
            }

            return true;
        }

        // fixes error "name cannot contain \"! parameter name: path"
        // would be great to know what "name" and/or "path" it is about
        public static bool CreateDirectoryStructureFromFilePath(string path)
        {
            // Null or empty input gives false before Path.GetDirectoryName is reached.
            if (path == null || path == "")
                return false;

            // From here on only the folder part matters: C:\a\b\settings.db becomes C:\a\b.
            path = Path.GetDirectoryName(path);

            // If the folder already exists, the method returns at once without touching the disk.
            if (Directory.Exists(path))
                return true;

            // The folder is rebuilt one level at a time. For example, C:\a\b splits into C:, a and
            // b, and search grows to C:\, then C:\a\, then C:\a\b\, with each level created if it
            // is missing.
            List<string> comp = new List<string>(path.Split(Path.DirectorySeparatorChar));
            int depth = -1;
            string search = "";

            // depth starts at -1 so that the increment inside the condition visits index 0 first
            // and stops after the last component.
            while ((depth = depth + 1) < comp.Count)
            {
                // A UNC path \\server\share\dir splits into two empty parts, then server, share
                // and dir. search becomes \, then \\, then \\server\ for depths 0 to 2; the check
                // below skips these, so creation starts at \\server\share\.
                search += comp[depth] + Path.DirectorySeparatorChar;

                // this bugfix - absolute path - e.g. unc paths \\server... or drive paths c:\...
                if (search.StartsWith("\\") && depth < 3)
                    continue;

                // A failure at any level shows the warning and returns false. Folders already made
                // at earlier levels stay on disk.
                try
                {
                    if (!Directory.Exists(search))
                        Directory.CreateDirectory(search);
                }
                catch (Exception e)
                {
                    // tool can not do anything without working db, so should be closed
                    MessageBox.Show(e.Message + "\n\nSet a valid path for data storage into" +
                        " file 'OptionalStorePath.txt', located in the application" +
                        " folder, then restart the tool. If file does not opens" +
                        " automatically, check the app folder.", 
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }

            // The final existence check decides the result, so success means the full folder is
            // present, not merely that the loop finished.
            return Directory.Exists(path);
        }

        /// <summary>
        /// Brings the settings file to the current schema before Init creates any table. A missing
        /// version table, or a file that did not exist before opening, means the file is deleted
        /// and reopened empty. Otherwise the highest stored dbversion is read and each later step
        /// runs in turn, adding options columns, a version row and sometimes a starting value. Each
        /// step sets dbVersion to its target, so one call runs every later step: a stored 4 passes
        /// through V4-&gt;V5, V5-&gt;V6 and V6-&gt;V7 and ends at 7.
        /// </summary>
        void UpgradeSettingsSchema(bool dbExist)
        {
            // A reset or new file keeps this value. CreateDefaults then records 6 in its first
            // version row, and on the next start the stored 6 triggers only the V6 to V7 step.
            dbVersion = 6;

            // if version table does not exists or it is created due to new database file
            if (!DoesTableExists(tables.version, "") || !dbExist)
            {
                // commit any changes and close connection
                connection.Close();

                // delete databasefile         
                FileIO.DeleteFile(DatabasePath);

                // reopen connection
                connection.ConnectionString = "Data Source=" + DatabasePath;
                // Opening the deleted path creates a new empty file. Its tables come afterwards
                // from CreateTable in Init, so an existing file without a version table loses all
                // its settings here.
                connection.Open();
            }
            // updates needed
            else
            {
                // The row count doubles as the id of the next version row. Ids start at 0 from
                // CreateDefaults, so with rows 0 and 1 present nextVersionId is 2.
                long nextVersionId = GetNumTableRows(tables.version, "");

                // max over dbversion picks the latest step recorded, because every step appends a
                // new row rather than updating an old one.
                Dictionary<long, string[]> result = CustomSelect(@"SELECT max(dbversion) FROM version");               

                dbVersion = result.First().Value[0].AsInt();

                // V1 -> V2
                if (dbVersion == 1)
                {
                    // These five options columns belong to schema 2.
                    List<string> cols = new List<string>();
                    cols.Add(GetColName(colOptions.digest));
                    cols.Add(GetColName(colOptions.user));
                    cols.Add(GetColName(colOptions.usepemlogin));
                    cols.Add(GetColName(colOptions.pemcert));
                    cols.Add(GetColName(colOptions.pemkey));

                    // AlterTable swallows failures, so the version row below is written even if a
                    // column could not be added.
                    AlterTable(tables.options, "", cols);

                    // The array is sized from colVersion and filled by enum position. Entries left
                    // unset go to AddTableRow as null.
                    string[] newrow = new string[GetNumColumns(tables.version)];

                    // Every version row gets these four columns: the id, the schema number, the
                    // local time as text and the app version.
                    newrow.SetValue(nextVersionId.ToString(), (int)colVersion.id);
                    newrow.SetValue("2", (int)colVersion.dbversion);
                    newrow.SetValue(DateTime.Now.ToString(), (int)colVersion.entrydate);
                    newrow.SetValue(FileIO.APP_ATTRIBUTE_VERSION, (int)colVersion.appversion);

                    AddTableRow(tables.version, "", newrow);

                    // Setting 2 here lets the V2 block below run in the same call.
                    dbVersion = 2;
                }

                // V2 -> V3
                if (dbVersion == 2)
                {
                    // The count is read again because the block above may have just added a row,
                    // which moves the next free id up by one.
                    nextVersionId = GetNumTableRows(tables.version, "");

                    string[] newrow = new string[GetNumColumns(tables.version)];

                    newrow.SetValue(nextVersionId.ToString(), (int)colVersion.id);
                    newrow.SetValue("3", (int)colVersion.dbversion);
                    newrow.SetValue(DateTime.Now.ToString(), (int)colVersion.entrydate);
                    newrow.SetValue(FileIO.APP_ATTRIBUTE_VERSION, (int)colVersion.appversion);

                    // This step only records schema 3; no table layout changes.
                    AddTableRow(tables.version, "", newrow);

                    dbVersion = 3;
                }

                // V3 -> V4
                if (dbVersion == 3)
                {
                    nextVersionId = GetNumTableRows(tables.version, "");

                    List<string> cols = new List<string>();
                    // markentry is the single column added for schema 4.
                    cols.Add(GetColName(colOptions.markentry));

                    AlterTable(tables.options, "", cols);

                    string[] newrow = new string[GetNumColumns(tables.version)];

                    newrow.SetValue(nextVersionId.ToString(), (int)colVersion.id);
                    newrow.SetValue("4", (int)colVersion.dbversion);
                    newrow.SetValue(DateTime.Now.ToString(), (int)colVersion.entrydate);
                    newrow.SetValue(FileIO.APP_ATTRIBUTE_VERSION, (int)colVersion.appversion);

                    AddTableRow(tables.version, "", newrow);

                    // A newly added column is NULL in the existing options row, so its starting
                    // value is written explicitly. SetSetting first looks up the options row id.
                    SetSetting(colOptions.markentry, "true");

                    dbVersion = 4;
                }

                // V4 -> V5
                if (dbVersion == 4)
                {
                    nextVersionId = GetNumTableRows(tables.version, "");

                    List<string> cols = new List<string>();
                    cols.Add(GetColName(colOptions.countlimit));

                    // countlimit is added as nullable TEXT like every other column.
                    AlterTable(tables.options, "", cols);

                    string[] newrow = new string[GetNumColumns(tables.version)];

                    newrow.SetValue(nextVersionId.ToString(), (int)colVersion.id);
                    newrow.SetValue("5", (int)colVersion.dbversion);
                    newrow.SetValue(DateTime.Now.ToString(), (int)colVersion.entrydate);
                    newrow.SetValue(FileIO.APP_ATTRIBUTE_VERSION, (int)colVersion.appversion);

                    AddTableRow(tables.version, "", newrow);

                    // The value is written for the same reason as markentry above: the existing
                    // row would otherwise hold NULL.
                    SetSetting(colOptions.countlimit, "100");

                    dbVersion = 5;
                }

                // V5 -> V6
                if (dbVersion <= 5)
                {
                    // The test is <= rather than ==, so any stored number of 5 or below that the
                    // earlier blocks did not raise also takes this step.
                    nextVersionId = GetNumTableRows(tables.version, "");

                    // Since V3.0 allow spurce IP setting - pem certificate files need to be generated
                    // pem certificates can be equal or unequal - in this case, we need just one set.
                    // Save some memory / file clutter and delete pem certificates.
                    // They will be created on start (select of csv file) if source ip option is set to 'auto'

                    string[] filelist = FileIO.GetDirFileList(FileIO.PATH_STORE, "*.pem", false);

                    // Only files ending in the two names below are deleted; other .pem files in
                    // the folder stay.
                    foreach (string file in filelist)
                    {
                        if (file.EndsWith("obdevik_cert.pem"))
                            FileIO.DeleteFile(file);

                        if (file.EndsWith("obdevik_privkey.pem"))
                            FileIO.DeleteFile(file);

                    }

                    string[] newrow = new string[GetNumColumns(tables.version)];

                    newrow.SetValue(nextVersionId.ToString(), (int)colVersion.id);
                    newrow.SetValue("6", (int)colVersion.dbversion);
                    newrow.SetValue(DateTime.Now.ToString(), (int)colVersion.entrydate);
                    newrow.SetValue(FileIO.APP_ATTRIBUTE_VERSION, (int)colVersion.appversion);

                    // This row records schema 6 after the certificate files are gone. No table
                    // layout changes in this step.
                    AddTableRow(tables.version, "", newrow);

                    dbVersion = 6;
                }

                // V6 -> V7
                if (dbVersion == 6)
                {
                    // This is the last step. A file already at 7 fails every test above and leaves
                    // the method with nothing changed.
                    nextVersionId = GetNumTableRows(tables.version, "");

                    List<string> cols = new List<string>();
                    cols.Add(GetColName(colOptions.usepfxstore2));

                    AlterTable(tables.options, "", cols);

                    string[] newrow = new string[GetNumColumns(tables.version)];

                    newrow.SetValue(nextVersionId.ToString(), (int)colVersion.id);
                    newrow.SetValue("7", (int)colVersion.dbversion);
                    newrow.SetValue(DateTime.Now.ToString(), (int)colVersion.entrydate);
                    newrow.SetValue(FileIO.APP_ATTRIBUTE_VERSION, (int)colVersion.appversion);

                    AddTableRow(tables.version, "", newrow);

                    // The new column starts as false in the existing options row.
                    SetSetting(colOptions.usepfxstore2, "false");

                    dbVersion = 7;
                }
            }
        }


        /// <summary>
        /// Opens the connection and makes sure the tables exist. With system false it creates the
        /// five suffixed log tables. With system true it runs UpgradeSettingsSchema, then creates
        /// the base tables and writes defaults into any that are empty. Any exception stops the
        /// remaining steps and is shown in a message box rather than rethrown, so callers cannot
        /// tell success from failure.
        /// </summary>
        public void Init(bool system)
        {
            // Close connection
            if (connection != null)
                connection.Close();

            // File existence is read before Open because opening an SQLite path creates a missing
            // file; checked afterwards, the file would always exist.
            bool fileExists = FileIO.Exists(DatabasePath);

            try
            {
                // Open reuses the connection string set by the caller or by a previous
                // UpgradeSettingsSchema reset.
                connection.Open();

                if (!system)
                {
                    // Each call uses the colLog columns under a different suffix, giving
                    // logconsumer, logsystem, logcalibration, logmanufactor and logimport.
                    CreateTable(tables.log, "consumer");
                    CreateTable(tables.log, "system");
                    CreateTable(tables.log, "calibration");
                    CreateTable(tables.log, "manufactor");
                    CreateTable(tables.log, "import");
                }
                else
                {
                    // The upgrade runs before CreateTable so it can still see whether the version
                    // table is there and can reset the file before any table is made.
                    UpgradeSettingsSchema(fileExists);

                    // should be created in following order:
                    CreateTable(tables.log, "");
                    CreateTable(tables.meters, "");
                    CreateTable(tables.graph, "");
                    CreateTable(tables.options, "");
                    CreateTable(tables.version, "");

                    // CreateDefaults writes only into empty tables, so running this on every start
                    // does not duplicate rows. The version row takes dbVersion as set by
                    // UpgradeSettingsSchema.
                    CreateDefaults(tables.log, "");
                    CreateDefaults(tables.meters, "");
                    CreateDefaults(tables.graph, "");
                    CreateDefaults(tables.options, "");
                    CreateDefaults(tables.version, "");
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "SQLiteDatabase - Init Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Closes the shared connection. A later Init reopens the same connection object.
        /// </summary>
        public void Deinit()
        {
            // Close connection
            if (connection != null)
                connection.Close();
        }

        /// <summary>
        /// Returns the enum member name, which is the table name without any suffix.
        /// </summary>
        public static string GetTableName(tables tableType)
        {
            return Enum.GetName(typeof(tables), tableType);
        }

        // Following functions give you the column name from the column enum (use "colOptions.id" instead of "id" !!!)
        public static string GetColName(colLog ename)
        {
            return Enum.GetName(typeof(colLog), ename);
        }
        /// <summary>
        /// Each overload reads the name of one member, so renaming an enum member renames the SQL
        /// column it stands for.
        /// </summary>
        public static string GetColName(colMeters ename)
        {
            return Enum.GetName(typeof(colMeters), ename);
        }
        public static string GetColName(colGraph ename)
        {
            return Enum.GetName(typeof(colGraph), ename);
        }
        public static string GetColName(colOptions ename)
        {
            return Enum.GetName(typeof(colOptions), ename);
        }
        public static string GetColName(colVersion ename)
        {
            return Enum.GetName(typeof(colVersion), ename);
        }

        // Following functions give the column string from index 
        static string GetColName(tables tableType, int index)
        {
            // Looks up a column name by position. A position with no enum member gives null from
            // Enum.GetName, and an unknown table gives an empty string.
            if (tableType == tables.log)
                return Enum.GetName(typeof(colLog), index);
            else if (tableType == tables.meters)
                return Enum.GetName(typeof(colMeters), index);
            else if (tableType == tables.graph)
                return Enum.GetName(typeof(colGraph), index);
            else if (tableType == tables.options)
                return Enum.GetName(typeof(colOptions), index);
            else if (tableType == tables.version)
                return Enum.GetName(typeof(colVersion), index);
            else
                return "";
        }

        // Following functions give the column index from string  (use "colOptions.id" instead of "id" !!!)
        static int GetColIndex(tables tableType, string name)
        {
            // Enum.Parse matches names case-sensitively and throws ArgumentException for an
            // unknown name. A numeric string such as 3 is accepted as position 3.
            if (tableType == tables.log)
                return (int)Enum.Parse(typeof(colLog), name);
            else if (tableType == tables.meters)
                return (int)Enum.Parse(typeof(colMeters), name);
            else if (tableType == tables.graph)
                return (int)Enum.Parse(typeof(colGraph), name);
            else if (tableType == tables.options)
                return (int)Enum.Parse(typeof(colOptions), name);
            else if (tableType == tables.version)
                return (int)Enum.Parse(typeof(colVersion), name);
            else
                return 0;
        }
        /// <summary>
        /// These wrappers convert a column name back to its enum member through GetColIndex and
        /// raise the same exceptions.
        /// </summary>
        public static colLog GetColLog(string name)
        {
            return (colLog)GetColIndex(tables.log, name);
        }
        public static colMeters GetColMeter(string name)
        {
            return (colMeters)GetColIndex(tables.meters, name);
        }
        public static colGraph GetColGraph(string name)
        {
            return (colGraph)GetColIndex(tables.graph, name);
        }
        public static colOptions GetColOptions(string name)
        {
            return (colOptions)GetColIndex(tables.options, name);
        }
        public static colVersion GetColVersion(string name)
        {
            return (colVersion)GetColIndex(tables.version, name);
        }

        // generic functions, give you the NUMBER of columns and the COLUMNS

        public static int GetNumColumns(tables tableType)
        {
            // The column count is the number of enum members. Column i must therefore be the
            // member with value i, and the values must run from 0 to n-1 without gaps so that
            // lookup by position matches.
            if (tableType == tables.log)
                return Enum.GetNames(typeof(colLog)).Length;
            else if (tableType == tables.meters)
                return Enum.GetNames(typeof(colMeters)).Length;
            else if (tableType == tables.graph)
                return Enum.GetNames(typeof(colGraph)).Length;
            else if (tableType == tables.options)
                return Enum.GetNames(typeof(colOptions)).Length;
            else if (tableType == tables.version)
                return Enum.GetNames(typeof(colVersion)).Length;
            else
                return 0;
        }
        /// <summary>
        /// Column names come in position order, the same order CreateTable and AddTableRow use.
        /// </summary>
        public static List<string> GetListOfColumns(tables tableType)
        {
            List<string> cols = new List<string>();

            int numCols = GetNumColumns(tableType);

            for (int i = 0; i < numCols; i++)
                cols.Add(GetColName(tableType, i));

            return cols;
        }
        public static string[] GetArrayOfColumns(tables tableType)
        {
            int numCols = GetNumColumns(tableType);

            string[] cols = new string[numCols];

            for (int i = 0; i < numCols; i++)
                cols.SetValue(GetColName(tableType, i), i);

            return cols;
        }
        /// <summary>
        /// Every column name maps to an empty string, with one entry per enum member.
        /// </summary>
        public static Dictionary<string, string> GetDicOfColumns(tables tableType)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>();

            List<string> cols = GetListOfColumns(tableType);

            foreach (string col in cols)
                dic.Add(col, "");

            return dic;
        }

        /// <summary>
        /// Reads the stored text and parses it. bool.TryParse accepts true or false in any letter
        /// case; any other text, including an empty string, yields false.
        /// </summary>
        bool GetBoolSetting(tables tableType, int index, long id = 0)
        {
            string v = GetSetting(tableType, index, id);
            bool result = false;
            bool.TryParse(v, out result);
            return result;
        }

        /// <summary>
        /// The options, meters and log overloads read the first row of their table, while the graph
        /// and version overloads take a row id.
        /// </summary>
        public bool GetBoolSetting(colOptions ecol)
        {
            return GetBoolSetting(tables.options, (int)ecol);
        }
        public bool GetBoolSetting(colMeters ecol)
        {
            return GetBoolSetting(tables.meters, (int)ecol);
        }
        public bool GetBoolSetting(colLog ecol)
        {
            return GetBoolSetting(tables.log, (int)ecol);
        }
        public bool GetBoolSetting(colGraph ecol, long id)
        {
            return GetBoolSetting(tables.graph, (int)ecol, id);
        }
        public bool GetBoolSetting(colVersion ecol, long id)
        {
            return GetBoolSetting(tables.version, (int)ecol, id);
        }

        /// <summary>
        /// Text that does not parse yields 0, so a stored 0 and a bad value look the same to the
        /// caller.
        /// </summary>
        long GetLongSetting(tables tableType, int index, long id = 0)
        {
            string v = GetSetting(tableType, index, id);
            long result = 0;
            long.TryParse(v, out result);
            return result;
        }

        public long GetLongSetting(colOptions ecol)
        {
            return GetLongSetting(tables.options, (int)ecol);
        }
        public long GetLongSetting(colMeters ecol)
        {
            return GetLongSetting(tables.meters, (int)ecol);
        }
        public long GetLongSetting(colLog ecol)
        {
            return GetLongSetting(tables.log, (int)ecol);
        }
        public long GetLongSetting(colGraph ecol, long id)
        {
            return GetLongSetting(tables.graph, (int)ecol, id);
        }
        public long GetLongSetting(colVersion ecol, long id)
        {
            return GetLongSetting(tables.version, (int)ecol, id);
        }

        /// <summary>
        /// Sends a position to the typed overload for its table. id is used only for version and
        /// graph, and an unknown table gives an empty string.
        /// </summary>
        public string GetSetting(tables tableType, int index, long id)
        {
            string v = "";

            if (tableType == tables.options)
                v = GetSetting((colOptions)index);
            else if (tableType == tables.version)
                v = GetSetting((colVersion)index, id);
            else if (tableType == tables.log)
                v = GetSetting((colLog)index);
            else if (tableType == tables.meters)
                v = GetSetting((colMeters)index);
            else if (tableType == tables.graph)
                v = GetSetting((colGraph)index, id);

            return v;
        }
        /// <summary>
        /// Reads the version row with the given id; GetTableRow returns an empty dictionary when no
        /// row matches.
        /// </summary>
        public string GetSetting(colVersion ecol, long id)
        {
            var table = GetTableRow(tables.version, "", id);

            return table.GetValue(GetColName(ecol));
        }
        /// <summary>
        /// The options table is read without an id, so the first row the query returns is used.
        /// </summary>
        public string GetSetting(colOptions ecol)
        {
            var table = GetTableRow(tables.options);

            return table.GetValue(GetColName(ecol));
        }
        public string GetSetting(colGraph ecol, long id)
        {
            Dictionary<string, string> table = GetTableRow(tables.graph, "", id);

            return table.GetValue(GetColName(ecol));
        }
        public string GetSetting(colMeters ecol)
        {
            Dictionary<string, string> table = GetTableRow(tables.meters);

            return table.GetValue(GetColName(ecol));
        }
        public string GetSetting(colLog ecol)
        {
            Dictionary<string, string> table = GetTableRow(tables.log);

            return table.GetValue(GetColName(ecol));
        }

        /// <summary>
        /// Writes one column of the version row whose id matches; without a match nothing changes.
        /// </summary>
        public void SetSetting(colVersion ecol, string val, long id)
        {
            UpdateTableValue(tables.version, "", GetColName(ecol), val, id);
        }
        /// <summary>
        /// The id of the first options row is read first and used in the WHERE clause, so the
        /// update reaches the same row that GetSetting reads.
        /// </summary>
        public void SetSetting(colOptions ecol, string val)
        {
            long id = GetLongSetting(colOptions.id);
            UpdateTableValue(tables.options, "", GetColName(ecol), val, id);
        }
        public void SetSetting(colGraph ecol, string val, long id)
        {
            UpdateTableValue(tables.graph, "", GetColName(ecol), val, id);
        }
        public void SetSetting(colMeters ecol, string val)
        {
            // This works the same way as the options case: the first row's id selects the row to
            // update.
            long id = GetLongSetting(colMeters.id);
            UpdateTableValue(tables.meters, "", GetColName(ecol), val, id);
        }
        public void SetSetting(colLog ecol, string val)
        {
            // As with options and meters, the first log row's id selects the row to update.
            long id = GetLongSetting(colLog.id);
            UpdateTableValue(tables.log, "", GetColName(ecol), val, id);
        }

        /// <summary>
        /// Adds the typed text to the first box's list if it is new and makes sure a meters table
        /// named from both boxes exists; for example, texts A and 1 give metersA1. The box's Tag
        /// remembers the last text seen. The first call after the text changes stores it and
        /// returns false, and later calls with the same text return true.
        /// </summary>
        public bool CheckAndAddMeter(ComboBox cb, ComboBox taf)
        {
            if (!cb.Items.Contains(cb.Text))
                cb.Items.Add(cb.Text);

            CreateTable(tables.meters, cb.Text + taf.Text);            

            if (cb.Tag == null || cb.Tag.ToString() != cb.Text)
            {
                // Table selection changed, need to update!
                cb.Tag = cb.Text;
                return false;
            }

            return true;
        }

        public DataTable GetFiltered(tables tableType, string additionalName, string filterCol1, string filterVal1, string filterCol2, string filterVal2, bool negate, DateTimePicker from, DateTimePicker to)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');          

            bool filterByCol1 = (filterCol1 != "") && (filterVal1 != "all") && (filterVal1 != "");

            bool filterByCol2 = (filterCol2 != "") && (filterVal2 != "all") && (filterVal2 != "");

            bool filterFrom = from.Enabled;
            bool filterTo = to.Enabled;

            StringBuilder filter = new StringBuilder();

            if (filterByCol2)
            {
                // Column 2 matches the value anywhere inside the field, and it is the only
                // condition that negate changes.
                filter.Append("[" + filterCol2 + "] " + (negate ? "NOT" : "") + " LIKE '%' || @filterVal2 || '%'");
            }

            if (filterByCol1)
            {
                if (filter.Length != 0)
                    filter.Append(" AND ");
                // Column 1 gets no added wildcards, so it matches the whole field, and SQLite LIKE
                // ignores ASCII letter case. A % or _ inside the value still acts as a wildcard.
                filter.Append("[" + filterCol1 + "] LIKE @filterVal1");
            }

            if (filterFrom)
            {                                
                if (filter.Length != 0)
                    filter.Append(" AND ");
                // The picker's Tag holds the column name. The bound is written as a Windows file
                // time, i.e. 100 ns ticks since 1601 UTC, after conversion from local time, so the
                // column has to hold values in that form.
                filter.Append("[" + from.Tag.ToString() + "] >= " + from.Value.ToFileTime().ToString());
            }

            if (filterTo)
            {                               
                if (filter.Length != 0)
                    filter.Append(" AND ");
                filter.Append("[" + to.Tag.ToString() + "] <= " + to.Value.ToFileTime().ToString());
            }

            string filterText = filter.ToString();
            
            SQLiteCommand command = new SQLiteCommand(connection);
            // Table and column names are joined into the SQL text, while the two filter values go
            // in as parameters below.
            command.CommandText = @"SELECT * FROM " + GetTableName(tableType) + additionalName + (filterText == "" ? "" : " WHERE " + filterText) + " ORDER BY " + GetColName(tableType, 0) + " DESC";

            if (filterByCol2)
                command.Parameters.Add(new SQLiteParameter("@filterVal2", filterVal2 ?? ""));
            if (filterByCol1)
                command.Parameters.Add(new SQLiteParameter("@filterVal1", filterVal1 ?? ""));

            int cols = GetNumColumns(tableType);

            Dictionary<long, string[]> results = ExecuteReader(command);

            DataTable table = new DataTable();

            for (int i = 0; i < cols; i++)
                table.Columns.Add(GetColName(tableType, i));

            // Typing the id column as Int64 makes sorting on it numeric, so 10 comes after 9
            // rather than after 1.
            if (GetColName(tableType, 0).ToLower() == "id")
                table.Columns[0].DataType = typeof(Int64);

            foreach (long key in results.Keys)
            {
                // Each string array fills the new row by position, matching the enum column order.
                table.Rows.Add(results[key]);
            }

            command.Dispose();

            return table;
        }

        /// <summary>
        /// Reads every row the command returns and stores each field as text, keyed 0, 1, 2 in read
        /// order. A NULL field becomes an empty string through DBNull.ToString. The array length
        /// follows the query's own field count, not an enum, so SELECT max(dbversion) yields
        /// one-element arrays. The reader is closed here; disposing the command is left to the
        /// caller.
        /// </summary>
        Dictionary<long, string[]> ExecuteReader(SQLiteCommand command)
        {
            Dictionary<long, string[]> results = new Dictionary<long, string[]>();
            SQLiteDataReader reader = command.ExecuteReader();
            long counter = 0;

            while (reader.Read())
            {
                int fieldCount = reader.FieldCount;
                string[] hits = new string[fieldCount];

                for (int i = 0; i < fieldCount; i++)
                    hits[i] = reader.GetValue(i).ToString();

                results.Add(counter, hits);
                counter++;
            }

            reader.Close();
            reader.Dispose();

            return results;
        }

        /// <summary>
        /// Runs any SQL text through ExecuteReader. Every exception is swallowed and leaves the
        /// empty dictionary, so an empty result can mean either no rows or a failed query.
        /// </summary>
        public Dictionary<long, string[]> CustomSelect(string commandtext)
        {
            Dictionary<long, string[]> results = new Dictionary<long, string[]>();

            try
            {
                SQLiteCommand command = new SQLiteCommand(connection);
                command.CommandText = commandtext;

                results = ExecuteReader(command);

                command.Dispose();
            }
            catch
            {
            }

            return results;
        }

        /// <summary>
        /// Drops the table with its suffix. There is no IF EXISTS, so a missing table raises an
        /// exception to the caller.
        /// </summary>
        public void DeleteTable(tables tableType, string additionalName)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            SQLiteCommand command = new SQLiteCommand(connection);
            string sql = "DROP TABLE " + GetTableName(tableType) + additionalName;
            command.CommandText = sql;
            command.ExecuteNonQuery();
            command.Dispose();
        }
        /// <summary>
        /// Adds each listed column as nullable TEXT through one reused command. The first
        /// exception, such as a column that already exists, ends the loop, so later columns in the
        /// list are not tried in that call.
        /// </summary>
        public void AlterTable(tables tableType, string additionalName, List<string> columnsToAdd)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            // if fails just do not care (caused if table already contains new columns)
            try
            {
                SQLiteCommand command = new SQLiteCommand(connection);

                foreach (string colName in columnsToAdd)
                {
                    string sql = "ALTER TABLE " + GetTableName(tableType) + additionalName + " ADD COLUMN " + colName + " TEXT DEFAULT NULL";
                    command.CommandText = sql;
                    command.ExecuteNonQuery();
                }
                command.Dispose();
            }
            catch
            {
                // nothing to do here, just prevents from crashing
            }
        }
        /// <summary>
        /// CREATE TABLE IF NOT EXISTS leaves an existing table as it is and adds no new enum
        /// columns to it; those come from AlterTable in UpgradeSettingsSchema. Column 0 becomes a BIGINT
        /// primary key and every other column nullable TEXT.
        /// </summary>
        public void CreateTable(tables tableType, string additionalName)
        {
            try
            {
                if (additionalName.Contains("-"))
                    additionalName = additionalName.Replace('-', '_');

                SQLiteCommand command = new SQLiteCommand(connection);

                StringBuilder sql = new StringBuilder();

                int numcols = GetNumColumns(tableType);
                sql.Append("CREATE TABLE IF NOT EXISTS ");
                sql.Append(GetTableName(tableType));
                sql.Append(additionalName);
                sql.Append(" (");
                for (int i = 0; i < numcols; i++)
                {
                    sql.Append(GetColName(tableType, i));

                    // Column 0 becomes the primary key that AddTableRow's INSERT OR IGNORE checks
                    // for duplicates.
                    if (i == 0)
                        sql.Append(" BIGINT NOT NULL PRIMARY KEY");
                    else
                        sql.Append(" TEXT DEFAULT NULL");

                    if (i < numcols - 1)
                        sql.Append(", ");
                }

                sql.Append(")");
                command.CommandText = sql.ToString();

                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception ex)
            {
                // Errors are shown rather than rethrown, so Init goes on to create the next table.
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Starts a transaction on the shared connection; EndTransaction has to follow to commit
        /// it.
        /// </summary>
        public void BeginTransaction()
        {
            transaction = connection.BeginTransaction();
        }
        /// <summary>
        /// Commits whatever transaction the latest BeginTransaction opened.
        /// </summary>
        public void EndTransaction()
        {
            transaction.Commit();
        }
        /// <summary>
        /// Adds a single TEXT column. additionalName is used exactly as given, without the hyphen
        /// replacement the other methods apply, and errors appear in a message box.
        /// </summary>
        public void AlterTableAddColumn(tables tableType, string additionalName, string columnName)
        {
            try
            {
                SQLiteCommand command = new SQLiteCommand(connection);

                StringBuilder sql = new StringBuilder();

                sql.Append("ALTER TABLE ");
                sql.Append(GetTableName(tableType));
                sql.Append(additionalName);
                sql.Append(" ADD ");
                sql.Append(columnName);
                sql.Append(" TEXT DEFAULT NULL");

                command.CommandText = sql.ToString();

                command.ExecuteNonQuery();
                command.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        public void AddTableRow(tables tableType, string additionalName, string[] values)
        {
            // should not need this line but without, ERROR 1 "near ".": syntax error" (actually "near "-": syntax error")
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            SQLiteCommand command = new SQLiteCommand(connection);
            StringBuilder sql = new StringBuilder();
            sql.Append("INSERT OR IGNORE INTO ");
            sql.Append(GetTableName(tableType));
            sql.Append(additionalName);
            sql.Append(" (");

            int numcols = GetNumColumns(tableType);

            for (int i = 0; i < numcols; i++)
            {
                sql.Append(GetColName(tableType, i));

                if (i < numcols - 1)
                    sql.Append(", ");
            }

            sql.Append(") VALUES (");

            for (int i = 0; i < numcols; i++)
            {
                sql.Append("@val" + i.ToString());

                if (i < numcols - 1)
                    sql.Append(", ");
            }
            sql.Append(")");

            command.CommandText = sql.ToString();
            command.CommandType = CommandType.Text;

            for (int i = 0; i < numcols; i++)
            {
                // Each value is bound as a parameter, so quotes inside the text cannot break the
                // statement.
                command.Parameters.Add(new SQLiteParameter("@val" + i.ToString(), values[i]));
            }
            command.ExecuteNonQuery();
            command.Dispose();
        }
        /// <summary>
        /// Overwrites every column of the row whose id matches, column 0 included, from values by
        /// position. The id is joined into the SQL as a number. When no row matches, nothing
        /// changes and no error is raised.
        /// </summary>
        public void UpdateTableRow(tables tableType, string additionalName, string[] values, long id)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            SQLiteCommand command = new SQLiteCommand(connection);
            StringBuilder sql = new StringBuilder();

            sql.Append("UPDATE ");
            sql.Append(GetTableName(tableType));
            sql.Append(additionalName);
            sql.Append(" SET ");

            int numcols = GetNumColumns(tableType);

            for (int i = 0; i < numcols; i++)
            {                
                string col = GetColName(tableType, i);
                string val = values[i];

                sql.Append(col + "=@val" + i.ToString());
                command.Parameters.Add(new SQLiteParameter("@val" + i.ToString(), val));

                if (i < numcols - 1)
                    sql.Append(", ");
            }

            sql.Append(" WHERE id=");
            sql.Append(id.ToString());

            command.CommandText = sql.ToString();

            command.ExecuteNonQuery();

            command.Dispose();
        }
        /// <summary>
        /// Sets one column, named by key and joined into the SQL text, in the row with the given
        /// id. A null value is stored as an empty string.
        /// </summary>
        public void UpdateTableValue(tables tableType, string additionalName, string key, string value, long id)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            SQLiteCommand command = new SQLiteCommand(connection);
            StringBuilder sql = new StringBuilder();

            sql.Append("UPDATE ");
            sql.Append(GetTableName(tableType));
            sql.Append(additionalName);
            sql.Append(" SET ");
            sql.Append(key);
            sql.Append("=@value");
                       
            sql.Append(" WHERE id=");
            sql.Append(id.ToString());

            command.CommandText = sql.ToString();
            command.Parameters.Add(new SQLiteParameter("@value", value ?? ""));

            command.ExecuteNonQuery();

            command.Dispose();
        }
        /// <summary>
        /// An id below 0, the default, selects without WHERE and returns the first row; no match
        /// gives an empty dictionary. Columns that an older file does not have yet are left out, so
        /// the migrations can read the row before all of their columns are added.
        /// </summary>
        public Dictionary<string, string> GetTableRow(tables tableType, string additionalName="", long id= -1)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            Dictionary<string, string> values = new Dictionary<string, string>();

            int cols = GetNumColumns(tableType);

            SQLiteCommand command = new SQLiteCommand(connection);
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT * FROM ");
            sql.Append(GetTableName(tableType));
            sql.Append(additionalName);

            if (id>=0)
            {
                sql.Append(" WHERE id=");
                sql.Append(id.ToString());
            }
            
            command.CommandText = sql.ToString();

            Dictionary<long, string[]> result = ExecuteReader(command);

            if (result.Count > 0)
            {
                // Only the first row is used, even when the query without an id returns several.
                string[] strings = result[0];

                // Math.Min keeps the loop within both the enum's columns and the fields actually
                // fetched.
                for (int i = 0; i < Math.Min(cols, strings.Length); i++)
                    values.Add(GetColName(tableType, i), strings[i]);
            }

            command.Dispose();

            return values;
        }

        /// <summary>
        /// Looks the table up by name in sqlite_master through CustomSelect. A query that fails
        /// therefore also reads as the table not existing.
        /// </summary>
        public bool DoesTableExists(tables tableType, string additionalName)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            Dictionary<long, string[]> result = CustomSelect(@"SELECT name FROM sqlite_master WHERE type='table' AND name='" + GetTableName(tableType) + "'");

            return result.Count > 0;
        }

        /// <summary>
        /// Returns true when the row count is 0. A missing table throws from GetNumTableRows rather
        /// than counting as empty.
        /// </summary>
        public bool IsTableEmpty(tables tableType, string additionalName)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            return GetNumTableRows(tableType, additionalName) == 0;
        }

        /// <summary>
        /// Counting with Count(*) always yields exactly one result row, which holds the number.
        /// </summary>
        public long GetNumTableRows(tables tableType, string additionalName)
        {
            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            SQLiteCommand command = new SQLiteCommand(connection);
            StringBuilder sql = new StringBuilder();

            sql.Append("SELECT Count(*) FROM ");
            sql.Append(GetTableName(tableType));
            sql.Append(additionalName);

            command.CommandText = sql.ToString();

            Int64 rows = 0;

            SQLiteDataReader reader = command.ExecuteReader();

            if (reader.Read())
            {
                rows = reader.GetInt64(0);
            }

            reader.Close();
            reader.Dispose();
            command.Dispose();

            return rows;
        }

        /// <summary>
        /// Writes default rows only into an empty table. Column positions, but for the version row, are literal indices and
        /// must match the enum order.
        /// </summary>
        public void CreateDefaults(tables tableType, string additionalName)
        {
            // The emptiness test guards every table, so defaults are written once per table and
            // this method never overwrites values already stored.
            if (!IsTableEmpty(tableType, additionalName))
                return;

            if (additionalName.Contains("-"))
                additionalName = additionalName.Replace('-', '_');

            // required to create seperate meter tables with login options for meter/consumer access
            string consumerapp = (FileIO.APP_ATTRIBUTE_TITLE.ToLower().Contains("consumer") == false).ToString().ToLower();

            int cols = GetNumColumns(tableType);

            string[] newrow = new string[cols];

            if (tableType == tables.version)
            {
                // default columns:
                // ID
                newrow.SetValue("0", (int)colVersion.id);
                // Initial date
                newrow.SetValue(DateTime.Now.ToString(), (int)colVersion.entrydate);
                // Initial app version
                newrow.SetValue(FileIO.APP_ATTRIBUTE_VERSION, (int)colVersion.appversion);
                // Initial db version
                newrow.SetValue(dbVersion.ToString(), (int)colVersion.dbversion);

                // The migrations address these colVersion columns by name as well.
                AddTableRow(tables.version, additionalName, newrow);
            }
            else if (tableType == tables.options)
            {
                // default columns:
                // ID
                newrow.SetValue("0", 0); 
                // OntIP
                newrow.SetValue("192.168.168.168", 1);
                // OntPort
                if(consumerapp=="true")
                    newrow.SetValue("5555", 2);
                else
                    newrow.SetValue("5556", 2);
                // OntPassword
                newrow.SetValue("", 3);
                // OntUsername
                newrow.SetValue("", 6);
                //TimeInterval (unused)
                newrow.SetValue("60", 4);
                //AutoConnect
                newrow.SetValue("true", 5);
                //COunt Limit (macher)
                newrow.SetValue("100", 7);
                //Use Comm log
                newrow.SetValue("false", 8);
                //Comm log path
                newrow.SetValue("", 9);
                //digest
                newrow.SetValue("false", 10);
                //User (DLMS==meter number)
                newrow.SetValue("", 11);    
                                
                // Like the password and user positions, this one starts as an empty string.
                newrow.SetValue("", 12);

                // mark in timetable log if time differs more than threshold
                newrow.SetValue("true", 13);
                // threshold
                newrow.SetValue("100", 14);

                newrow.SetValue("false", 15);

                // The options default row goes in with id 0, the id that SetSetting later reads
                // back from the first row. Any colOptions position not set above goes in as null.
                AddTableRow(tableType, additionalName, newrow);
            }
            else if (tableType == tables.log)
            {
                // Every listed log position gets 100, column 0 included, so the default log row
                // has id 100.
                newrow.SetValue("100", 0);          // id                           

                // default set - 
                newrow.SetValue("100", 6);          // timestamp
                newrow.SetValue("100", 8);          // modemsent
                newrow.SetValue("100", 1);          // packettype
                newrow.SetValue("100", 3);          // success
                newrow.SetValue("100", 10);         // message
                newrow.SetValue("100", 2);          // mode
                newrow.SetValue("100", 7);          // tcpsent
                newrow.SetValue("100", 9);          // rssi
                newrow.SetValue("100", 4);          // sequence
                newrow.SetValue("100", 11);         // unused
                newrow.SetValue("100", 5);          // side
                
                AddTableRow(tableType, additionalName, newrow);
            }
            else if (tableType == tables.meters)
            {
                // full table config                
                newrow.SetValue("100", 0);          // id
                newrow.SetValue("100", 1);          // superiorip
                newrow.SetValue("100", 2);          // superiordatekey
                newrow.SetValue("100", 3);          // firmware
                newrow.SetValue("100", 4);          // firmwareversion
                newrow.SetValue("100", 5);          // lastreply
                newrow.SetValue("100", 6);          // lastaudit
                newrow.SetValue("100", 7);          // alert
                newrow.SetValue("100", 8);          // dailyupdates
                newrow.SetValue("100", 9);          // pushonpoweron
                newrow.SetValue("100", 10);         // pushinterval
                newrow.SetValue("100", 11);         // meterkey
                newrow.SetValue("100", 12);         // isolator
                newrow.SetValue("100", 13);         // defaultpwupperlimit
                newrow.SetValue("100", 14);         // defaultpwlowerlimit
                newrow.SetValue("100", 15);         // defaultpwrendeble
                
                // The meters default row holds 100 in positions 0 to 15 and goes in with id 100.
                AddTableRow(tableType, additionalName, newrow);
            }
            else if (tableType == tables.graph)
            {
                // default graphs

                // time
                newrow.SetValue("0", 0);          // id
                // newrow is reused for all eight graph rows. Each AddTableRow has already executed
                // before the next row overwrites the array. Positions 4 to 9 are never set, so
                // they stay null in every row.
                newrow.SetValue("ssin", 2);          // col1
                newrow.SetValue(consumerapp, 1);          // predefined
                newrow.SetValue("audittime", 3);          // col1type
                newrow.SetValue("message", 10);          // col2
                newrow.SetValue("1", 15);          // col2start
                newrow.SetValue("Number", 16);          // col2type
                newrow.SetValue("rssi", 11);          // col2delta
                newrow.SetValue("4", 14);          // col2end
                newrow.SetValue("0", 13);          // col2to
                newrow.SetValue("manual", 12);          // col2auto
                newrow.SetValue("false", 21);          // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("message", 17);          // eventidcol
                newrow.SetValue("rat", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points + line", 19);          // charttype

                // This is row id 0, the first of ids 0 to 7. The rows below overwrite the same
                // positions each time.
                AddTableRow(tableType, additionalName, newrow);

                // rssi
                newrow.SetValue("1", 0);          // id
                newrow.SetValue("rssi", 2);          // col1
                newrow.SetValue(consumerapp, 1);          // predefined
                newrow.SetValue("audittime", 3);          // col1type
                newrow.SetValue("message", 10);          // col2
                newrow.SetValue("10", 15);          // col2start
                newrow.SetValue("Number", 16);          // col2type
                newrow.SetValue("rssi", 11);          // col2delta                
                // The rssi row gives 14 the value -30 and 13 the value -90, where the time row
                // used 4 and 0.
                newrow.SetValue("-30", 14);          // col2end
                newrow.SetValue("-90", 13);          // col2to
                newrow.SetValue("manual", 12);          // col2auto
                newrow.SetValue("false", 21);          // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("message", 17);          // eventidcol
                newrow.SetValue("rat", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points + line", 19);          // charttype

                AddTableRow(tableType, additionalName, newrow);

                // error
                newrow.SetValue("2", 0);          // id
                newrow.SetValue("error", 2);          // col1
                // The error and custom rows are marked predefined true unconditionally, whereas
                // the time, rssi and push rows take consumerapp.
                newrow.SetValue("true", 1);          // predefined
                newrow.SetValue("audittime", 3);          // col1type
                newrow.SetValue("level", 10);          // col2
                newrow.SetValue("1", 15);          // col2start
                newrow.SetValue("String", 16);          // col2type
                newrow.SetValue("error", 11);          // col2delta
                newrow.SetValue("n. def", 14);          // col2end
                newrow.SetValue("n. def", 13);          // col2to
                newrow.SetValue("auto", 12);          // col2auto
                newrow.SetValue("false", 21);          // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("eventid", 17);          // eventidcol
                newrow.SetValue("all", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points", 19);          // charttype

                AddTableRow(tableType, additionalName, newrow);

                // push
                newrow.SetValue("3", 0);          // id
                newrow.SetValue("push", 2);          // col1
                newrow.SetValue(consumerapp, 1);          // predefined
                newrow.SetValue("audittime", 3);          // col1type
                newrow.SetValue("level", 10);          // col2
                newrow.SetValue("1", 15);          // col2start
                newrow.SetValue("String", 16);          // col2type
                newrow.SetValue("all", 11);          // col2delta
                newrow.SetValue("n. def", 14);          // col2end
                newrow.SetValue("n. def", 13);          // col2to
                newrow.SetValue("auto", 12);          // col2auto
                newrow.SetValue("false", 21);          // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("eventid", 17);          // eventidcol
                newrow.SetValue("Meter.Push", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points", 19);          // charttype

                AddTableRow(tableType, additionalName, newrow);

                // custom 1
                newrow.SetValue("4", 0);          // id
                // The four custom rows differ only in id: each reads value against recordingtime
                // and uses obisid as its event id column.
                newrow.SetValue("custom", 2);          // col1
                newrow.SetValue("true", 1);          // predefined
                newrow.SetValue("recordingtime", 3);          // col1type
                newrow.SetValue("value", 10);          // col2
                newrow.SetValue("1", 15);          // col2start
                newrow.SetValue("Number", 16);          // col2type
                newrow.SetValue("all", 11);          // col2delta
                newrow.SetValue("n. def", 14);          // col2end
                newrow.SetValue("n. def", 13);          // col2to
                newrow.SetValue("auto", 12);          // col2auto
                newrow.SetValue("false", 21);          // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("obisid", 17);          // eventidcol
                newrow.SetValue("all", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points + line", 19);          // charttype
                AddTableRow(tableType, additionalName, newrow);

                // custom 2
                newrow.SetValue("5", 0);          // id
                newrow.SetValue("custom", 2);          // col1
                newrow.SetValue("true", 1);          // predefined
                newrow.SetValue("recordingtime", 3);          // col1type
                newrow.SetValue("value", 10);          // col2
                newrow.SetValue("1", 15);          // col2start
                newrow.SetValue("Number", 16);          // col2type
                newrow.SetValue("all", 11);          // col2delta
                newrow.SetValue("n. def", 14);          // col2end
                newrow.SetValue("n. def", 13);          // col2to
                newrow.SetValue("auto", 12);          // col2auto
                newrow.SetValue("false", 21);          // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("obisid", 17);          // eventidcol
                newrow.SetValue("all", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points + line", 19);          // charttype
                AddTableRow(tableType, additionalName, newrow);

                // custom 3
                newrow.SetValue("6", 0);          // id
                newrow.SetValue("custom", 2);          // col1
                newrow.SetValue("true", 1);          // predefined
                newrow.SetValue("recordingtime", 3);          // col1type
                newrow.SetValue("value", 10);          // col2
                newrow.SetValue("1", 15);          // col2start
                newrow.SetValue("Number", 16);          // col2type
                newrow.SetValue("all", 11);          // col2delta
                newrow.SetValue("n. def", 14);          // col2end
                newrow.SetValue("n. def", 13);          // col2to
                newrow.SetValue("auto", 12);          // col2auto
                newrow.SetValue("false", 21);         // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("obisid", 17);          // eventidcol
                newrow.SetValue("all", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points + line", 19);          // charttype
                AddTableRow(tableType, additionalName, newrow);

                // custom 4
                newrow.SetValue("7", 0);          // id
                newrow.SetValue("custom", 2);          // col1
                newrow.SetValue("true", 1);          // predefined
                newrow.SetValue("recordingtime", 3);          // col1type
                newrow.SetValue("value", 10);          // col2
                newrow.SetValue("1", 15);          // col2start
                newrow.SetValue("Number", 16);          // col2type
                newrow.SetValue("all", 11);          // col2delta
                newrow.SetValue("n. def", 14);          // col2end
                newrow.SetValue("n. def", 13);          // col2to
                newrow.SetValue("auto", 12);          // col2auto
                newrow.SetValue("false", 21);          // autoupdateenable
                newrow.SetValue("30", 22);          // autoupdateseconds
                newrow.SetValue("obisid", 17);          // eventidcol
                newrow.SetValue("all", 18);          // eventid
                newrow.SetValue("10000", 20);          // itemlimit
                newrow.SetValue("points + line", 19);          // charttype
                // This is the last of the eight graph defaults. Because the table was empty, none
                // of the ids 0 to 7 can clash under INSERT OR IGNORE.
                AddTableRow(tableType, additionalName, newrow);
            }
        }
    }
}
