/*
 * Wraps one open SQLite connection and an in-memory registry of table schemas, and every other
 * method uses that registry to build SQL text from table and column indexes. AddTable registers a
 * schema under the current table count, creates the table, and recreates it when the stored
 * columns differ. Reads return rows as string arrays through ExecuteReader. Writes bind values as
 * parameters, while WHERE clauses arrive as raw SQL text. Most methods catch failures and show a
 * message box, returning empty, null or zero results. The dictionary form of UpdateTableRow groups
 * its column updates in the transaction held in the shared field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SQLite;
using System.Data;
using System.Text;
using System.Linq;

namespace ObdeVik
{
	public class SQLiteDB : System.IDisposable
	{
		SQLiteConnection connection;
		/// <summary>
		/// Set by BeginTransaction and used by EndTransaction and by the rollback in
		/// UpdateTableRow; a commit does not clear it.
		/// </summary>
		SQLiteTransaction transaction;
		/// <summary>
		/// Keys come from AddTable as the count at insertion, so the checks against Tables.Count
		/// treat them as running 0..Count-1.
		/// </summary>
		public Dictionary<int, DBTable> Tables;

		public SQLiteDB(string dbpath)
		{
			connection = new SQLiteConnection("Data Source=" + dbpath, true);
			// Opened here so the other methods can use the connection without checking its state
			// until Close or Dispose.
			connection.Open();
			Tables = new Dictionary<int, DBTable>();
		}

		public void Close()
		{
			if (connection != null)
			{
				connection.Close();
				connection.Dispose();
			}
		}

		// dispose if connection was not closed correctly
		public void Dispose()
		{
			Tables = null;
			transaction = null;
			if (connection != null) connection.Dispose();
			connection = null;
		}

		public void BeginTransaction()
		{
			// SQLite transactions cover the whole connection, so commands created afterwards on it
			// run inside this one until EndTransaction commits.
			transaction = connection.BeginTransaction();
		}

		public void EndTransaction()
		{
			transaction.Commit();
		}

		public bool HasColumnName(int tableID, string name)
		{
			// An index at or past Tables.Count gives false without a dictionary lookup.
			return Tables.Count > tableID ? Tables[tableID].HasColumn(name) : false;
		}

		public bool DoesTableExists(int tableID)
		{
			// Looks up the registered name in SQLite's catalog; CustomSelect returns an empty
			// dictionary on any error, so a failed query reads as false.
			var dicRet = CustomSelect("SELECT name FROM sqlite_master WHERE type='table' AND name='" + Tables[tableID].TableName + "'");
			return dicRet.Count > 0;
		}

		public bool IsTableEmpty(int tableID)
		{
			// GetRowCount also returns 0 on failure, so a missing table reports as empty.
			return GetRowCount(tableID) == 0;
		}

		public int GetColumnCount(int tableID)
		{
			return Tables.Count <= tableID ? 0 : Tables[tableID].Columns.Count;
		}

		public long GetRowCount(int tableID)
		{
			return GetLongCustomSelect(tableID, "Count(*)");
		}

		public long GetMaxId(int tableID)
		{
			// Max(id) on an empty table yields NULL, GetInt64 throws, and the inner catch keeps 0,
			// so the first id handed out by AddTableRow is 1.
			return GetLongCustomSelect(tableID, "Max(id)");
		}

		public List<string> GetColumnNames(int tableID)
		{
			return Tables.Count > tableID ? Tables[tableID].ColumnNames() : new List<string>();
		}

		public List<string> GetColumnNamesFromDB(int tableID)
		{
			List<string> retList = new List<string>();

			if (Tables.Count > tableID)
			{
				Dictionary<long, string[]> retVal = CustomSelect("PRAGMA table_info(" + Tables[tableID].TableName + ")");
				foreach (long oL in retVal.Keys)
				{
					retList.Add(retVal[oL][1]);
				}
			}

			return retList;
		}

		/// <summary>
		/// Builds a condition from up to four optional parts joined with AND, in the order filter
		/// 2, filter 1, from, to. A text filter is off when its column or value is empty or the
		/// value is "all", and a date picker counts only while it is enabled.
		/// </summary>
		public DataTable GetFiltered(int tableID, string filterCol1, string filterVal1, string filterCol2, string filterVal2, bool negateFilter2, DateTimePicker from, DateTimePicker to)
		{
			bool filter1 = !string.IsNullOrEmpty(filterCol1) && filterVal1 != "all" && !string.IsNullOrEmpty(filterVal1);
			bool filter2 = !string.IsNullOrEmpty(filterCol2) && filterVal2 != "all" && !string.IsNullOrEmpty(filterVal2);
			bool filterFrom = from != null && from.Enabled;
			bool filterTo = to != null && to.Enabled;
			StringBuilder filter = new StringBuilder();

			if (filter2)
			{
				// Substring match, e.g. column Name, value "ab" and negation give [Name] NOT LIKE
				// '%ab%'; single quotes are doubled for SQL.
				filter.Append("[" + filterCol2 + "] " + (negateFilter2 ? "NOT" : "") + " LIKE '%" + filterVal2.Replace("'", "''") + "%'");
			}
			if (filter1)
			{
				if (filter.Length != 0) filter.Append(" AND ");
				// No wildcards are added, so the whole value must match, ASCII letters ignoring
				// case under SQLite's LIKE.
				filter.Append("[" + filterCol1 + "] LIKE '" + filterVal1.Replace("'", "''") + "'");
			}
			if (filterFrom && from != null)
			{
				if (filter.Length != 0) filter.Append(" AND ");
				// The picker's Tag names the column, and its text is parsed in the current culture
				// and compared as a Windows file time, so that column must hold values in that
				// form.
				filter.Append("[" + from.Tag.ToString() + "] >= " + DateTime.Parse(from.Text).ToFileTime());
			}
			if (filterTo && to != null)
			{
				if (filter.Length != 0) filter.Append(" AND ");
				filter.Append("[" + to.Tag.ToString() + "] <= " + DateTime.Parse(to.Text).ToFileTime());
			}

			return GetFiltered(tableID, filter.ToString());
		}

		/// <summary>
		/// Sorted by id, newest first by default. The DataTable's columns come from the registered
		/// schema and the rows from SELECT *, so both must list the same columns in the same order.
		/// </summary>
		public DataTable GetFiltered(int tableID, string condition, bool descending = true)
		{
			DataTable retTable = new DataTable();
			retTable.Locale = System.Globalization.CultureInfo.InvariantCulture;

			using (SQLiteCommand command = new SQLiteCommand(connection))
			{
				command.CommandText =
						"SELECT *" +
						" FROM " + Tables[tableID].TableName +
						(string.IsNullOrEmpty(condition) ? "" : " WHERE " + condition) +
						" ORDER BY id " + (descending ? "DESC" : "ASC");
				Dictionary<long, string[]> dicRet = ExecuteReader(command);

				foreach (int iI in Tables[tableID].Columns.Keys) retTable.Columns.Add(Tables[tableID].Columns[iI].ColumnName);
				foreach (long oL in dicRet.Keys) retTable.Rows.Add(dicRet[oL]);
			}

			return retTable;
		}

		public List<string> GetListValues(int tableID, int columnID, string where = "")
		{
			// Stays null on an exception, so callers must check for null as well as for an empty
			// list.
			List<string> values = null;

			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{
					StringBuilder commandText = new StringBuilder();
					commandText.Append("SELECT ");
					commandText.Append(Tables[tableID].Columns[columnID].ColumnName);
					commandText.Append(" FROM ");
					commandText.Append(Tables[tableID].TableName);
					if (!string.IsNullOrEmpty(where)) commandText.Append(" WHERE " + where);

					command.CommandText = commandText.ToString();
					Dictionary<long, string[]> dicRet = ExecuteReader(command);

					if (!dicRet.IsNullOrEmpty())
					{
						values = new List<string>();
						foreach (long oL in dicRet.Keys) values.Add(dicRet[oL].First());
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDB GetListValues Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return values;
		}

		public Dictionary<string, string> GetTableRow(int tableID, string where = "")
		{
			// Only the first matching row is mapped, pairing registered column names with fields
			// by position; no match or an error leaves the dictionary empty.
			Dictionary<string, string> retRow = new Dictionary<string, string>();

			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{
					StringBuilder commandText = new StringBuilder();
					commandText.Append("SELECT * FROM ");
					commandText.Append(Tables[tableID].TableName);
					if (!string.IsNullOrEmpty(where)) commandText.Append(" WHERE " + where);

					command.CommandText = commandText.ToString();
					Dictionary<long, string[]> dicRet = ExecuteReader(command);

					if (dicRet.Count > 0)
					{
						// Key 0 is the first row because ExecuteReader numbers rows from zero.
						var val = dicRet[0];
						for (int iI = 0; iI < Tables[tableID].Columns.Count; iI++) retRow.Add(Tables[tableID].Columns[iI].ColumnName, val[iI]);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDB GetTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			return retRow;
		}

		public void AddTableRow(int tableID, string[] values)
		{
			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{

					StringBuilder commandText = new StringBuilder();
					// OR IGNORE skips a row that breaks a constraint, such as an id that already
					// exists, without raising an error.
					commandText.Append("INSERT OR IGNORE INTO ");
					commandText.Append(Tables[tableID].TableName);

					commandText.Append(" (");
					foreach (int iI in Tables[tableID].Columns.Keys)
					{
						commandText.Append(Tables[tableID].Columns[iI].ColumnName);
						// The separator test relies on column keys running 0..Count-1, as
						// DBTable.AddColumn assigns them.
						if (iI < Tables[tableID].Columns.Count - 1) commandText.Append(", ");
					}
					commandText.Append(") VALUES (");
					foreach (int iI in Tables[tableID].Columns.Keys)
					{
						commandText.Append("@val" + iI);
						if (iI < Tables[tableID].Columns.Count - 1) commandText.Append(", ");
					}
					commandText.Append(")");

					command.CommandText = commandText.ToString();
					command.CommandType = CommandType.Text;
					if (values != null)
					{
						// Values bind by position, e.g. values[2] goes to column 2 through @val2;
						// columns at or past values.Length get no parameter.
						foreach (int iI in Tables[tableID].Columns.Keys) if (values.Length > iI) command.Parameters.Add(new SQLiteParameter("@val" + iI, values[iI]));
					}
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDB AddTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		public void AddDefaultRow(int tableID, string[] defValues, int id = 0)
		{
			// Inserts only when the row count equals id; with id 0 this seeds an empty table once,
			// and a repeat call finds a count of 1 and does nothing.
			if (GetRowCount(tableID) == id) AddTableRow(tableID, defValues);
		}

		public void UpdateTableRow(int tableID, string[] values, string where = "")
		{
			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{

					StringBuilder commandText = new StringBuilder();
					commandText.Append("UPDATE ");
					commandText.Append(Tables[tableID].TableName);
					commandText.Append(" SET ");
					foreach (int iI in Tables[tableID].Columns.Keys)
					{
						commandText.Append(Tables[tableID].Columns[iI].ColumnName);
						commandText.Append("=");
						if (values != null && values.Length > iI)
						{
							commandText.Append("@val" + iI);
							// Each value is bound under the name that goes into the SET text for
							// its column.
							command.Parameters.Add(new SQLiteParameter("@val" + iI, values[iI]));
						}
						// A column without a value is set to itself and keeps what it holds.
						else commandText.Append(Tables[tableID].Columns[iI].ColumnName);
						if (iI < Tables[tableID].Columns.Count - 1) commandText.Append(", ");
					}
					// Without a where clause the UPDATE changes every row.
					if (!string.IsNullOrEmpty(where)) commandText.Append(" WHERE " + where);

					command.CommandText = commandText.ToString();
					command.CommandType = CommandType.Text;
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDB UpdateTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public bool HasTableRowWithValue(int tableID, int columnID, string value)
		{
			using (SQLiteCommand command = new SQLiteCommand(connection))
			{
				string column = Tables[tableID].Columns[columnID].ColumnName;
				string table = Tables[tableID].TableName;

				StringBuilder commandText = new StringBuilder();
				commandText.Append("SELECT * FROM ");
				commandText.Append(table);
				commandText.Append(" WHERE ");
				commandText.Append(column + "=@value");
				command.CommandText = commandText.ToString();
				// Only table and column names go into the SQL text; the value is bound, and null
				// is compared as an empty string.
				command.Parameters.Add(new SQLiteParameter("@value", value ?? ""));
				Dictionary<long, string[]> dicRet = ExecuteReader(command);

				return !dicRet.IsNullOrEmpty();
			}
		}

		public void AddTableRow(int tableID, Dictionary<string, string> dicColVal)
		{
			try
			{
				// Next id is Max(id)+1, e.g. stored ids 1 to 5 give 6.
				long id = GetMaxId(tableID);
				id++;
				dicColVal.SetValue("id", id.ToString());
				string[] values = new string[Tables[tableID].Columns.Count];
				values.Initialize();
				List<string> lColIDs = GetColumnNames(tableID);
				if (dicColVal != null)
				{
					foreach (string sColID in lColIDs)
					{
						// The name list follows the column keys, so its index is the column
						// position; dictionary keys not in the schema are dropped and unmatched
						// columns stay null.
						if (dicColVal.ContainsKey(sColID)) values[lColIDs.IndexOf(sColID)] = dicColVal[sColID];
					}
				}
				AddTableRow(tableID, values);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDB AddTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public void UpdateTableRow(int tableID, Dictionary<string, string> dicColVal, string where = "")
		{
			if (dicColVal == null) return;

			try
			{
				// One UPDATE per dictionary entry runs between BeginTransaction and
				// EndTransaction, so the updates commit together.
				BeginTransaction();
				List<string> lColIDs = GetColumnNames(tableID);
				// A key not in the schema gives index -1, which UpdateColumnValue ignores.
				foreach (string sColID in dicColVal.Keys) UpdateColumnValue(tableID, lColIDs.IndexOf(sColID), dicColVal[sColID], where);
				EndTransaction();
			}
			catch (Exception ex)
			{
				// Reached when the transaction calls or the name lookup throw; UpdateColumnValue
				// shows and swallows its own errors, so those never reach this rollback.
				transaction.Rollback();
				MessageBox.Show(ex.Message, "SQLiteDB UpdateTableRow Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public string Get(object tableID, object columnID) {
			// Reads the first row of the whole table, since no where clause is passed.
			return GetColumnValue((int)tableID, (int)columnID);
		}

		public string Get(int tableID, int columnID) {
			return GetColumnValue(tableID, columnID);
		}

		/// <summary>
		/// Returns an empty string on error or when no row matches; a NULL field also reads as
		/// empty because DBNull converts to an empty string.
		/// </summary>
		public string GetColumnValue(int tableID, int columnID, string where = "")
		{
			string value = "";
			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{
					StringBuilder commandText = new StringBuilder();
					commandText.Append("SELECT ");
					commandText.Append(Tables[tableID].Columns[columnID].ColumnName);
					commandText.Append(" FROM ");
					commandText.Append(Tables[tableID].TableName);
					if (!string.IsNullOrEmpty(where)) commandText.Append(" WHERE " + where);

					command.CommandText = commandText.ToString();
					Dictionary<long, string[]> dicRet = ExecuteReader(command);

					if (dicRet.Count > 0)
					{
						var val = dicRet[0];
						value = val.FirstOrDefault();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDB GetColumnValue Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return value;
		}

		public void UpdateColumnValue(int tableID, int columnID, string value, string where = "")
		{
			// Negative indexes, such as -1 from IndexOf in UpdateTableRow, return without running
			// a query.
			if (tableID < 0 || columnID < 0) return;

			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{
					StringBuilder commandText = new StringBuilder();
					commandText.Append("UPDATE ");
					commandText.Append(Tables[tableID].TableName);
					commandText.Append(" SET ");
					commandText.Append(Tables[tableID].Columns[columnID].ColumnName);
					commandText.Append("=@value");
					if (!string.IsNullOrEmpty(where)) commandText.Append(" WHERE " + where);

					command.CommandText = commandText.ToString();
					command.Parameters.Add(new SQLiteParameter("@value", value ?? ""));
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDB SetColumnValue Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		public bool DeleteFrom(int tableID, string condition)
		{
			// False for an unregistered index or when execution throws; WHERE is always appended,
			// so condition must not be empty.
			if (Tables.Count > tableID) return CustomNonQuery("DELETE FROM " + Tables[tableID].TableName + " WHERE " + condition);
			else return false;
		}

		public bool DropTable(int tableID)
		{
			// The main prefix names the primary database schema of the connection.
			if (Tables.Count > tableID) return CustomNonQuery("DROP TABLE IF EXISTS main." + Tables[tableID].TableName);
			else return false;
		}

		/// <summary>
		/// Column 0 becomes the BIGINT primary key, so the first registered name must be the id
		/// column for GetMaxId and the id ordering to work; every other column is nullable TEXT.
		/// </summary>
		public void CreateTable(int tableID)
		{
			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{
					StringBuilder commandText = new StringBuilder();
					commandText.Append("CREATE TABLE IF NOT EXISTS ");
					commandText.Append(Tables[tableID].TableName);
					commandText.Append(" (");
					// dynamically create Columns
					foreach (int iI in Tables[tableID].Columns.Keys)
					{
						commandText.Append(Tables[tableID].Columns[iI].ColumnName);
						// give an ID Param to the first Column
						if (iI == 0)
						{
							commandText.Append(" BIGINT NOT NULL PRIMARY KEY");
						}
						// set all other to default (string)
						else
						{
							commandText.Append(" TEXT DEFAULT NULL");
						}
						if (iI < Tables[tableID].Columns.Count - 1) commandText.Append(", ");
					}
					commandText.Append(")");

					command.CommandText = commandText.ToString();
					command.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "SQLiteDatabase CreateTable Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Converts every field to its string form and keys rows 0, 1, 2 in read order; exceptions
		/// pass to the caller.
		/// </summary>
		private Dictionary<long, string[]> ExecuteReader(SQLiteCommand command)
		{
			Dictionary<long, string[]> rows = new Dictionary<long, string[]>();
			using (SQLiteDataReader reader = command.ExecuteReader())
			{
				long rowID = 0;
				while (reader.Read())
				{
					int fieldCount = reader.FieldCount;
					string[] fields = new string[fieldCount];
					for (int iI = 0; iI < fieldCount; iI++) fields[iI] = reader.GetValue(iI).ToString();
					rows.Add(rowID, fields);
					rowID++;
				}
				reader.Close();
			}
			return rows;
		}

		/// <summary>
		/// An empty command or any error yields an empty dictionary, so failure and no rows look
		/// alike.
		/// </summary>
		public Dictionary<long, string[]> CustomSelect(string commandtext)
		{
			Dictionary<long, string[]> rows = new Dictionary<long, string[]>();
			if (!string.IsNullOrEmpty(commandtext))
			{
				try
				{
					using (SQLiteCommand command = new SQLiteCommand(connection))
					{
						command.CommandText = commandtext;
						rows = ExecuteReader(command);
					}
				}
				catch { }
			}
			return rows;
		}

		// returns 0 if something went wrong
		private long GetLongCustomSelect(int tableID, string selectOperation)
		{
			try
			{
				long iRet = 0;

				using (SQLiteCommand command = new SQLiteCommand(connection))
				{
					StringBuilder commandText = new StringBuilder();
					// selectOperation is inserted as SQL, e.g. "Count(*)" gives SELECT Count(*)
					// FROM followed by the table name.
					commandText.Append("SELECT " + selectOperation + " FROM ");
					commandText.Append(Tables[tableID].TableName);
					command.CommandText = commandText.ToString();

					using (SQLiteDataReader reader = command.ExecuteReader())
					{
						if (reader.Read())
						{
							try { iRet = reader.GetInt64(0); }
							catch { }
						}
						reader.Close();
					}
				}

				return iRet;
			}
			catch
			{
				return 0;
			}
		}

		/// <summary>
		/// True means only that execution did not throw, not that any row changed.
		/// </summary>
		public bool CustomNonQuery(string commandtext)
		{
			try
			{
				using (SQLiteCommand command = new SQLiteCommand(connection))
				{
					command.CommandText = commandtext;
					command.ExecuteNonQuery();
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// A name that is already registered is skipped, so the first column list wins. Otherwise
		/// the table is registered, created if missing, and its stored columns compared with the
		/// requested list. A different count or order drops and recreates the table, which deletes
		/// its existing rows.
		/// </summary>
		public void AddTable(string name, List<string> columnNames)
		{
			if (!HasTable(name))
			{
				int iC = Tables.Count;
				Tables.Add(iC, new DBTable(name, columnNames));
				CreateTable(iC);

				List<string> colDB = GetColumnNamesFromDB(iC);
				int colDBCount = colDB == null ? 0 : colDB.Count;
				int colCurCount = columnNames == null ? 0 : columnNames.Count;

				if (colDBCount != colCurCount || colDB.AsString("") != columnNames.AsString(""))
				{
					DropTable(iC);
					CreateTable(iC);
				}
			}
		}

		// check if Table with given Name exists
		public bool HasTable(string name)
		{
			bool hasTable = false;
			foreach (int tableIA in Tables.Keys)
			{
				// The comparison is exact and case-sensitive, while SQLite treats table names
				// without regard to case.
				if (Tables[tableIA].TableName == name) hasTable = true;
			}
			return hasTable;
		}

		public List<string> TableNames()
		{
			List<string> lNames = new List<string>();

			if (Tables != null)
			{
				foreach (int iI in Tables.Keys) lNames.Add(Tables[iI].TableName);
			}

			return lNames;
		}
	}

	/// <summary>
	/// Holds the schema in memory only and never reads the database.
	/// </summary>
	public class DBTable
	{
		public string TableName;
		public Dictionary<int, DBColumn> Columns;

		public DBTable(string name, List<string> columnNames)
		{
			TableName = name;
			Columns = new Dictionary<int, DBColumn>();
			if (columnNames != null)
			{
				foreach (string cname in columnNames) AddColumn(cname);
			}
		}

		public void AddColumn(string name)
		{
			// Keys are the current count, giving 0..n-1 in insertion order; a duplicate name is
			// skipped, e.g. [id, a, id] yields only keys 0 and 1.
			if (!HasColumn(name)) Columns.Add(Columns.Count, new DBColumn(name));
		}

		public bool HasColumn(string name)
		{
			bool hasColumn = false;
			foreach (int colIA in Columns.Keys)
			{
				if (Columns[colIA].ColumnName == name) hasColumn = true;
			}
			return hasColumn;
		}

		public List<string> ColumnNames()
		{
			List<string> lNames = new List<string>();

			if (Columns != null)
			{
				foreach (int cI in Columns.Keys) lNames.Add(Columns[cI].ColumnName);
			}

			return lNames;
		}
	}

	public class DBColumn
	{
		public string ColumnName;

		public DBColumn(string name)
		{
			ColumnName = name;
		}
	}
}
