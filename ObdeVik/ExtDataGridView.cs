/*
 * Extension methods that give a WinForms DataGridView spreadsheet-style editing: cell access,
 * clipboard cut/copy/paste, fill-down and number series, row moves, column lookup by header or
 * tooltip, colouring and fonts, import and export through CSV, XML and dictionaries, and a legend
 * grid tied to a chart's series. Many methods handle the new-row placeholder row that exists when
 * AllowUserToAddRows is set: LastRowIndex gives the count of real data rows, and loops stop at
 * that index. Methods that add, remove or move rows call UpdateIndexColumn afterwards to renumber
 * a column headed "Index". PerformKeyEvents routes keyboard shortcuts to the clipboard, fill,
 * delete and move methods. The static colorSelect is shared by every grid that uses the search
 * marking.
 */
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;

namespace ObdeVik;

public static class ExtDataGridView

	{
	/// <summary>
	/// Returns null when the grid or cell is null; otherwise the value is read through the index
	/// overload, which returns "" for an out-of-range position or a null value.
	/// </summary>
	public static string GetVal(this DataGridView dgv, DataGridViewCell cell)
		{
		if (dgv is null || cell is null)
			return null;
		else
			return GetVal(dgv, cell.ColumnIndex, cell.RowIndex);
		}

	/// <summary>
	/// Only a position inside both Rows and Columns with a non-null value gives text; every other
	/// case, including a null grid, yields "" rather than null.
	/// </summary>
	public static string GetVal(this DataGridView dgv, int colIdx, int rowIdx)
		{
		return dgv is not null &&
			rowIdx >= 0 &&
			dgv.Rows.Count > rowIdx &&
			colIdx >= 0 &&
			dgv.Columns.Count > colIdx &&
			dgv[colIdx, rowIdx].Value is not null
				? dgv[colIdx, rowIdx].Value.ToString()
				: "";
		}

	public static string GetVal(this DataGridView dgv, DataGridViewColumn col, int rowIdx)
		{
		if (dgv is null || col is null)
			return "";
		else return GetVal(dgv, col.Index, rowIdx);
		}

	/// <summary>
	/// A row outside the grid is ignored, but the column index is not checked here, so it must
	/// already be valid.
	/// </summary>
	public static void SetVal(this DataGridView dgv, int colIdx, int rowIdx, string val)
		{
		if (dgv is null ||
			rowIdx < 0 ||
			dgv.Rows.Count <= rowIdx)
			return;

		dgv[colIdx, rowIdx].Value = val;
		}

	/// <summary>
	/// Neither the row index nor the column's owner is checked, so the caller must pass a row
	/// inside this grid.
	/// </summary>
	public static void SetVal(this DataGridView dgv, DataGridViewColumn col, int rowIdx, string val)
		{
		if (dgv is null || col is null)
			return;

		dgv[col.Index, rowIdx].Value = val;
		}

	/// <summary>
	/// Puts the selection on the clipboard and then blanks the selected cells; the cells are only
	/// blanked once clipboard content exists, otherwise the clipboard is just cleared.
	/// </summary>
	public static void Cut(this DataGridView dgv)
		{
		if (dgv is null) return;

		// Copy to clipboard
		DataObject dataObj = dgv.GetClipboardContent();

		if (dataObj is null)
			Clipboard.Clear();
		else
			{
			// The second argument keeps the data on the clipboard after the application exits.
			Clipboard.SetDataObject(dataObj, true);

			// Clear selected cells
			ClearSelectedCells(dgv);
			}
		}

	/// <summary>
	/// Same clipboard step as Cut, without touching the cells.
	/// </summary>
	public static void Copy(this DataGridView dgv)
		{
		if (dgv is null) return;

		DataObject dataObj = dgv.GetClipboardContent();

		if (dataObj is null)
			{
			Clipboard.Clear();
			return;
			}

		Clipboard.SetDataObject(dataObj, true);
		}

	/// <summary>
	/// Writes tab-separated clipboard text into the grid starting at the current cell, one
	/// clipboard line per grid row, adding rows when the block runs past the end.
	/// </summary>
	public static void Paste(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		// Paste clipboard content to current cell
		IDataObject dataObj = Clipboard.GetDataObject();
		string text = (string)dataObj.GetData(DataFormats.Text);

		if (text == null)
			return;

		// Line feeds are removed so that "\r\n" line ends leave only "\r", which is then the
		// single row separator.
		text = text.Replace("\n", "");

		// Empty entries are dropped, so blank lines and a trailing line end add no rows.
		string[] rows = text.Split(new string[] { "\r" }, StringSplitOptions.RemoveEmptyEntries);

		List<string> newR = new List<string>();

		foreach (string row in rows)
			{
			// Lines made only of tabs carry no data and are left out, which also keeps them from
			// counting towards the rows to add.
			if (!row.Replace("\t", "").IsNullOrEmpty())
				{
				// With row headers shown, a line starting with a tab is cut with SubstringFrom
				// before use; every other line is kept as copied.
				if (dgv.RowHeadersVisible && row.StartsWith("\t")) newR.Add(row.SubstringFrom("\t", true));
				else newR.Add(row);
				}
			}

		rows = newR.ToArray();

		int currentRowIndex;
		int numRowsClipboard;
		int placeholderRows;

		// Without a current cell there is no anchor for the paste, so nothing is written.
		if (dgv.CurrentCell is null)
			return;

		currentRowIndex = dgv.CurrentCell.RowIndex;
		numRowsClipboard = rows.Count();
		placeholderRows = dgv.AllowUserToAddRows ? 1 : 0;

		// Rows are added until the clipboard block fits above the new-row placeholder.
		// placeholderRows adds one extra row in that case. Example: 4 data rows plus placeholder
		// (Rows.Count 5), current row 3, 3 pasted rows: 3+3-5+1 = 2 rows are added, rows 3..5 take
		// the data and row 6 stays the placeholder. The count is taken once, before Rows.Count grows.
		if (dgv.Rows.Count <= currentRowIndex + numRowsClipboard)
			for (int i = (currentRowIndex + numRowsClipboard) - dgv.Rows.Count + placeholderRows; i > 0; i--)
				{
				dgv.Rows.Add();
				// Renumbering inside the loop keeps the Index column filled for each new row as it
				// appears.
				UpdateIndexColumn(dgv, "Index");
				}

		int currentColumnIndex;

		for (int i = 0; i < numRowsClipboard; i++)
			{
			// Every clipboard line starts again at the current cell's column, so the block keeps
			// its left edge on each row.
			currentColumnIndex = dgv.CurrentCell.ColumnIndex;

			string[] line = rows[i].Split('\t');

			int numCellsClipboard = line.Count();
			int idxClip = 0;
			bool startClipboardWrite = false;

			foreach (DataGridViewColumn col in dgv.Columns)
				{
				// Writing starts at the visible current column; once started, each later column in
				// the collection is written too, whether visible or not.
				if (col.Visible && col.Index == currentColumnIndex || startClipboardWrite)
					{
					startClipboardWrite = true;

					string val = line[idxClip];

					// Checkbox columns get a bool from AsBool instead of raw text.
					if (col.CellType == typeof(DataGridViewCheckBoxCell))
						dgv[col.Index, currentRowIndex].Value = val.AsBool();
					else
						dgv[col.Index, currentRowIndex].Value = val;

					idxClip++;
					// Stops at the end of the clipboard line; a line with more fields than the
					// remaining columns simply ends when the columns run out.
					if (idxClip == numCellsClipboard)
						{
						break;
						}
					}

				}
			currentRowIndex++;
			}
		// Final renumbering covers the case where no rows were added.
		UpdateIndexColumn(dgv, "Index");
		}

	/// <summary>
	/// Copies the value of the top selected cell of each selected column down to the lowest
	/// selected row; with manualNumCells the range instead runs from the top row to that many rows
	/// below it.
	/// </summary>
	public static void AutoFill(this DataGridView dgv, int manualNumCells = 0)
		{
		if (dgv is null)
			return;

		if (dgv.SelectedCells.Count > 0)
			{
			// bounds for count

			int minIColumn = Int32.MaxValue;
			int maxIColumn = 0;

			int minIRow = Int32.MaxValue;
			int maxIRow = 0;

			// The selection may be any shape; only its bounding rectangle of columns and rows is
			// used.
			foreach (DataGridViewCell cell in dgv.SelectedCells)
				{
				if (cell.ColumnIndex < minIColumn) minIColumn = cell.ColumnIndex;
				if (cell.ColumnIndex > maxIColumn) maxIColumn = cell.ColumnIndex;

				if (cell.RowIndex < minIRow) minIRow = cell.RowIndex;
				if (cell.RowIndex > maxIRow) maxIRow = cell.RowIndex;
				}

			// Example: selection starts at row 2 and manualNumCells is 3, so maxIRow becomes 5 and
			// rows 2 to 5, four rows, are filled.
			if (manualNumCells > 0)
				{
				maxIRow = minIRow + manualNumCells;
				}

			// add new lines: the shortfall below the data rows, at least one row
			if (dgv.Rows.Count - 1 <= maxIRow)
				{
				// Example: 5 data rows plus placeholder (Rows.Count 6, LastRowIndex 5) and maxIRow
				// 5: Max(1, 5+1-5) adds 1 row, so row 5 becomes a data row and the placeholder
				// moves to row 6.
				dgv.Rows.Add(Math.Max(1, maxIRow + 1 - dgv.LastRowIndex()));
				UpdateIndexColumn(dgv, "Index");
				}

			for (int iCol = minIColumn; iCol <= maxIColumn; iCol++)
				{
				// The source is read once per column before the loop, so the top cell's value is
				// the same for every target row; a null source fills with "".
				string setVal = dgv[iCol, minIRow].Value is not null ? dgv[iCol, minIRow].Value.ToString() : "";

				for (int iRow = minIRow; iRow <= maxIRow; iRow++)
					{
					dgv[iCol, iRow].Value = setVal;
					}
				}
			}
		}

	/// <summary>
	/// Asks for a row count in the FAddLines dialog and fills down that many rows below the
	/// selection's top row; a count of 0 or less does nothing.
	/// </summary>
	public static void AutoFillCount(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		int count = StartAddLineWindow();

		if (count > 0)
			{
			AutoFill(dgv, count);
			}
		}

	/// <summary>
	/// Extends each selected column downwards as a series: the top cell's trailing number is
	/// counted up by one per row, keeping the text before it.
	/// </summary>
	public static void AutoInc(this DataGridView dgv, int manualNumCells = 0)
		{
		if (dgv is null)
			return;

		if (dgv.SelectedCells.Count > 0)
			{
			// bounds for count

			int minIColumn = Int32.MaxValue;
			int maxIColumn = 0;

			int minIRow = Int32.MaxValue;
			int maxIRow = 0;

			foreach (DataGridViewCell cell in dgv.SelectedCells)
				{
				if (cell.ColumnIndex < minIColumn) minIColumn = cell.ColumnIndex;
				if (cell.ColumnIndex > maxIColumn) maxIColumn = cell.ColumnIndex;

				if (cell.RowIndex < minIRow) minIRow = cell.RowIndex;
				if (cell.RowIndex > maxIRow) maxIRow = cell.RowIndex;
				}

			if (manualNumCells > 0)
				{
				maxIRow = minIRow + manualNumCells;
				}

			// add new lines
			if (dgv.Rows.Count - 1 <= maxIRow)
				{
				// Only the rows missing beyond Rows.Count-1 are added. Example: Rows.Count 6 and
				// maxIRow 7 give 7-5 = 2 new rows.
				int lineCount = maxIRow - (dgv.Rows.Count - 1);
				if (lineCount > 0)
					dgv.Rows.Add(lineCount);

				UpdateIndexColumn(dgv, "Index");
				}

			for (int iCol = minIColumn; iCol <= maxIColumn; iCol++)
				{
				// The series start is the top selected cell of each column; null counts as empty.
				string startVal = dgv[iCol, minIRow].Value is not null ? dgv[iCol, minIRow].Value.ToString() : "";

				// no start value
				if (string.IsNullOrEmpty(startVal))
					{
					// With no start value each cell gets its own zero-based row index as an int,
					// so rows 2 to 4 receive 2, 3 and 4.
					for (int iRow = minIRow; iRow <= maxIRow; iRow++)
						{
						dgv[iCol, iRow].Value = iRow;
						}
					}
				else
					{
					string numPart = "";
					int maxIdx = startVal.Length - 1;
					int startNumPart = -1;

					// Scans from the end and collects the trailing run of digits; startNumPart
					// ends at the last non-digit, or stays -1 when the whole text is digits.
					for (int i = maxIdx; i >= 0; i--)
						{
						char c = startVal[i];
						if (c >= '0' && c <= '9')
							{
							numPart = c + numPart;
							}
						else
							{
							startNumPart = i;
							break;
							}
						}

					// count leading zeros
					int numLeadingZeros = 0;
					// Leading zeros of the digit run are counted so they can be kept in the fixed
					// prefix, as parsing to long drops them.
					for (int i = 0; i < numPart.Length; i++)
						{
						if (numPart[i] == '0')
							{
							numLeadingZeros++;
							}
						else
							{
							break;
							}
						}

					int inc = 0;
					long numPartL;

					// TryParse fails when there are no trailing digits or the run is too long for
					// a long; those columns are filled with the unchanged start text instead.
					if (long.TryParse(numPart, out numPartL))
						{

						// Example: "AB007" gives numPart "007", startNumPart 1, two leading zeros
						// and number 7; the prefix is Substring(0, 4) = "AB00", so rows get
						// "AB007", "AB008", "AB009". For "12", startNumPart -1 gives an empty
						// prefix and 12, 13, 14.
						string startWithoutNumPart = startVal.Substring(0, startNumPart + 1 + numLeadingZeros);

						for (int row = minIRow; row <= maxIRow; row++)
							{
							dgv[iCol, row].Value = startWithoutNumPart + (numPartL + inc).ToString();
							inc++;
							}
						}
					else
						{
						for (int iRow = minIRow; iRow <= maxIRow; iRow++)
							{
							dgv[iCol, iRow].Value = startVal;
							inc++;
							}
						}
					}
				}
			}
		}

	/// <summary>
	/// Dialog-driven variant of AutoInc, in the same way as AutoFillCount.
	/// </summary>
	public static void AutoIncCount(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		int count = StartAddLineWindow();

		if (count > 0)
			{
			AutoInc(dgv, count);
			}
		}

	/// <summary>
	/// Checkbox cells are set to false rather than "" so they keep a bool value; the type test is
	/// exact, so subclasses of the checkbox cell get "".
	/// </summary>
	public static void ClearSelectedCells(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		foreach (DataGridViewCell cell in dgv.SelectedCells)
			{
			if (cell.GetType() == typeof(DataGridViewCheckBoxCell))
				cell.Value = false;
			else
				cell.Value = "";
			}
		}

	public static void DeleteSelectedLines(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		// With a placeholder, Rows.Count-1 is its index and it is skipped; without one, Rows.Count
		// matches no row, so every selected row may be removed.
		int placeholderRows = dgv.AllowUserToAddRows ? 1 : 0;
		foreach (DataGridViewCell cell in dgv.SelectedCells)
			{
			// Rows.Count is read again for each cell, as it shrinks with every removal; negative
			// row indexes belong to headers and are skipped.
			if (cell.RowIndex != dgv.Rows.Count - placeholderRows
				&& cell.RowIndex >= 0)
				dgv.Rows.Remove(dgv.Rows[cell.RowIndex]);
			}
		UpdateIndexColumn(dgv, "Index");
		}

	/// <summary>
	/// gets columns back that are deleted
	/// </summary>
	public static List<string> DeleteSelectedColumns(this DataGridView dgv)
		{
		if (dgv is null)
			return null;

		// Column indexes are collected first so a column with several selected cells is listed
		// once; the returned names are in the order the columns were first met.
		List<int> cI = new List<int>();
		List<string> colNames = new List<string>();

		foreach (DataGridViewCell cell in dgv.SelectedCells)
			{
			if (!cI.Contains(cell.ColumnIndex))
				{
				cI.Add(cell.ColumnIndex);
				colNames.Add(dgv.Columns[cell.ColumnIndex].Name);
				}
			}

		// Removal runs after the selection loop so the SelectedCells being enumerated is not
		// changed mid-loop.
		foreach (string name in colNames)
			dgv.Columns.Remove(name);

		return colNames;
		}

	/// <summary>
	/// Removes every column whose tooltip (or header text, when keyIsToolTip is false) is not in
	/// notDelete; a null list removes all columns.
	/// </summary>
	public static void DeleteColumns(this DataGridView dgv, List<string> notDelete, bool keyIsToolTip = true)
		{
		if (dgv is null)
			return;

		if (notDelete == null)
			notDelete = new List<string>();

		bool deleteThisColumn;

		for (int iCol = 0; iCol < dgv.Columns.Count; iCol++)
			{
			deleteThisColumn = keyIsToolTip ? !notDelete.Contains(dgv.Columns[iCol].ToolTipText) : !notDelete.Contains(dgv.Columns[iCol].HeaderText);

			if (deleteThisColumn)
				{
				dgv.Columns.RemoveAt(dgv.Columns[iCol].Index);
				// After a removal the following columns shift down by one, so the index is stepped
				// back to check the column that now sits at iCol.
				iCol--;
				}
			}
		}

	public static void AddColumns(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		// A GUID suffix keeps the Name unique across repeated calls; the header shows the same
		// text.
		string colName = ("col" + Guid.NewGuid().ToString());

		dgv.Columns.Add(colName, colName);
		}

	/// <summary>
	/// Shows the FAddLines dialog modally and reads its numLines after it closes; the dialog is
	/// disposed when the using block ends.
	/// </summary>
	private static int StartAddLineWindow()
		{
		int count = 0;

		using (FAddLines f = new FAddLines(false))
			{
			f.ShowDialog();

			count = f.numLines;
			}
		return count;
		}

	public static void AddLines(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		int count = StartAddLineWindow();

		if (count > 0)
			{
			// Rows.Add(count) inserts the rows ahead of any placeholder, so LastRowIndex()-count
			// is the index of the first new row.
			dgv.Rows.Add(count);
			InitializeCheckBoxValues(dgv, dgv.LastRowIndex() - count);

			UpdateIndexColumn(dgv, "Index");
			}
		}

	/// <summary>
	/// Sets false in each exact DataGridViewCheckBoxColumn from fromRowIdx through the last row in
	/// Rows, so new checkbox cells hold a bool instead of null.
	/// </summary>
	public static void InitializeCheckBoxValues(this DataGridView dgv, int fromRowIdx)
		{
		foreach (DataGridViewColumn col in dgv.Columns)
			{
			if (col.GetType() == typeof(DataGridViewCheckBoxColumn))
				{
				for (int iRow = fromRowIdx; iRow < dgv.Rows.Count; iRow++)
					dgv[col.Index, iRow].Value = false;
				}
			}
		}

	/// <summary>
	/// Moves the row directly above the selected block to just below it, so the block itself moves
	/// up by one.
	/// </summary>
	public static void MoveLineUp(this DataGridView dgv)
		{
		if (dgv.CurrentRow is null || dgv.CurrentRow.Index == 0)
			return;

		int minSelectedIdx = dgv.Rows.Count - 1;
		int maxSelectedIdx = 0;

		// maxSelectedIdx ends as the highest selected row index and minSelectedIdx as the lowest.
		foreach (DataGridViewCell cell in dgv.SelectedCells)
			{
			if (cell.RowIndex > maxSelectedIdx)
				maxSelectedIdx = cell.RowIndex;
			if (cell.RowIndex < minSelectedIdx)
				minSelectedIdx = cell.RowIndex;
			}

		if (minSelectedIdx == 0) // first row
			return;

		// Only the selection's row range counts; the current row is checked above only to rule out
		// the first row.
		DataGridViewRow rowAbove = dgv.Rows[(minSelectedIdx - 1)];
		object[] values = new object[dgv.ColumnCount];

		for (int i = 0; i < dgv.ColumnCount; i++)
			{
			// A null value is replaced by the column's NullValue so the re-inserted row shows the
			// same placeholder text it showed before.
			values[i] = rowAbove.Cells[i].Value ??
				dgv.Columns[i].DefaultCellStyle.NullValue;
			}

		dgv.Rows.Remove(rowAbove);
		// After the removal every selected row is one index lower, so inserting at maxSelectedIdx
		// places the row just after the block. Example: block 3..5, row 2 removed, block becomes
		// 2..4, row inserted at 5.
		dgv.Rows.Insert(maxSelectedIdx, values);

		UpdateIndexColumn(dgv, "Index");
		}

	/// <summary>
	/// Mirror of MoveLineUp: the row below the selected block is taken out and put in front of it.
	/// </summary>
	public static void MoveLineDown(this DataGridView dgv)
		{
		// LastRowIndex()-1 is the last data row; it cannot move further down.
		if (dgv.CurrentRow is null || dgv.CurrentRow.Index == dgv.LastRowIndex() - 1)
			return;

		int minSelectedIdx = dgv.Rows.Count - 1;
		int maxSelectedIdx = 0;

		// As in MoveLineUp, maxSelectedIdx holds the highest and minSelectedIdx the lowest selected
		// row index.
		foreach (DataGridViewCell cell in dgv.SelectedCells)
			{
			if (cell.RowIndex > maxSelectedIdx)
				maxSelectedIdx = cell.RowIndex;
			if (cell.RowIndex < minSelectedIdx)
				minSelectedIdx = cell.RowIndex;
			}

		if (maxSelectedIdx >= dgv.LastRowIndex() - 1) // last data row or the placeholder
			return;

		DataGridViewRow rowBeneth = dgv.Rows[(maxSelectedIdx + 1)];
		object[] values = new object[dgv.ColumnCount];

		for (int i = 0; i < dgv.ColumnCount; i++)
			{
			values[i] = rowBeneth.Cells[i].Value ??
				dgv.Columns[i].DefaultCellStyle.NullValue;
			}

		dgv.Rows.Remove(rowBeneth);
		// The removed row sat after the block, so the block's indexes are unchanged and inserting
		// at minSelectedIdx pushes the block down by one.
		dgv.Rows.Insert(minSelectedIdx, values);

		UpdateIndexColumn(dgv, "Index");
		}

	/// <summary>
	/// Returns the cell texts of one row, null cells as "", or null when nothing is selected.
	/// </summary>
	public static string[] CopySelectedLine(this DataGridView dgv)
		{
		if (dgv is null)
			return null;

		int selectedRowCellIdx = 0;

		// Whole selected rows take priority; otherwise the row of the first entry in SelectedCells
		// is used.
		if (dgv.SelectedRows.Count > 0)
			selectedRowCellIdx = dgv.SelectedRows[0].Index;
		else if (dgv.SelectedCells.Count > 0)
			selectedRowCellIdx = dgv.SelectedCells[0].RowIndex;
		else
			return null;

		DataGridViewRow dgvRow = dgv.Rows[selectedRowCellIdx];

		string[] values = new string[dgv.ColumnCount];

		for (int i = 0; i < dgv.ColumnCount; i++)
			{
			values[i] = dgvRow.Cells[i].Value == null ? "" :
				dgvRow.Cells[i].Value.ToString();
			}

		return values;
		}

	/// <summary>
	/// With hide set, each column is hidden unless some row holds non-empty text; with hide clear,
	/// every column is made visible.
	/// </summary>
	public static void ShowHideEmptyColumns(this DataGridView dgv, bool hide)
		{
		if (dgv is null)
			return;

		foreach (DataGridViewColumn col in dgv.Columns)
			{
			if (hide)
				{
				// The column starts hidden and is shown again as soon as one non-empty value turns
				// up, ending that column's scan early.
				col.Visible = false;
				foreach (DataGridViewRow row in dgv.Rows)
					{
					object cellVal = dgv[col.Index, row.Index].Value;

					if (cellVal != null && !string.IsNullOrEmpty(cellVal.ToString()))
						{
						col.Visible = true;
						break;
						}
					}
				}
			else
				{
				col.Visible = true;
				}
			}
		}

	public static bool IsComboBox(this DataGridViewCell cell)
		{
		if (cell is null)
			return false;

		return cell.GetType() == typeof(DataGridViewComboBoxCell);
		}

	/// <summary>
	/// Writes 1, 2, 3... into the column whose header text equals name, one number per data row in
	/// current row order.
	/// </summary>
	public static void UpdateIndexColumn(this DataGridView dgv,
		// from 1
		string name = "Index")
		{
		if (dgv is null)
			return;

		int idxCol = dgv.GetColumnIndexEquals(name, false, false);

		// A grid without such a column is left unchanged, so callers can renumber any grid.
		if (idxCol == -1)
			return;

		int count = 1;
		int placeholderIdx = dgv.AllowUserToAddRows ? dgv.Rows.Count - 1 : dgv.Rows.Count;

		foreach (DataGridViewRow row in dgv.Rows)
			{
			// placeholderIdx is the placeholder index, so numbering from 1 stops before it. The
			// column is found by header text, case-insensitive.
			if (row.Index == placeholderIdx)
				{
				break;
				}

			row.Cells[idxCol].Value = count;
			count++;
			}
		}

	/// <summary>
	/// Returns the index of the first column whose tooltip, or header text when isToolTip is false,
	/// equals text, or -1; the case-insensitive search lowers both sides before comparing.
	/// </summary>
	public static int GetColumnIndexEquals(this DataGridView dgv, string text, bool isToolTip = true, bool caseSensitive = true)
		{
		if (dgv is null || text is null)
			return -1;

		string match = caseSensitive ? text : text.ToLower();

		string dgvCol = "";

		foreach (DataGridViewColumn col in dgv.Columns)
			{
			dgvCol = isToolTip ? col.ToolTipText : col.HeaderText;

			if (!caseSensitive)
				dgvCol = dgvCol.ToLower();

			if (dgvCol.Equals(match))
				return col.Index;
			}

		return -1;
		}

	/// <summary>
	/// Same search as GetColumnIndexEquals, matching columns whose text begins with the given text.
	/// </summary>
	public static int GetColumnIndexStartsWith(this DataGridView dgv, string text, bool isToolTip = true, bool caseSensitive = true)
		{
		if (dgv is null || text is null)
			return -1;

		string match = caseSensitive ? text : text.ToLower();

		string dgvCol = "";

		foreach (DataGridViewColumn col in dgv.Columns)
			{
			dgvCol = isToolTip ? col.ToolTipText : col.HeaderText;

			if (!caseSensitive)
				dgvCol = dgvCol.ToLower();

			if (dgvCol.StartsWith(match))
				return col.Index;
			}

		return -1;
		}

	/// <summary>
	/// Same search as GetColumnIndexEquals, matching columns whose text contains the given text.
	/// </summary>
	public static int GetColumnIndexContains(this DataGridView dgv, string text, bool isToolTip = true, bool caseSensitive = true)
		{
		if (dgv is null || text is null)
			return -1;

		string match = caseSensitive ? text : text.ToLower();

		string dgvCol = "";

		foreach (DataGridViewColumn col in dgv.Columns)
			{
			dgvCol = isToolTip ? col.ToolTipText : col.HeaderText;

			if (!caseSensitive)
				dgvCol = dgvCol.ToLower();

			if (dgvCol.Contains(match))
				return col.Index;
			}

		return -1;
		}

	/// <summary>
	/// Adds only values not already in the cell's item list, so repeated calls leave no duplicates.
	/// </summary>
	public static void AddComboBoxCellItems(this DataGridView dgv, List<string> values, int colIndex, int rowIndex)
		{
		if (dgv is null || values is null)
			return;

		try
			{
			// The cast needs a combo box cell at that position; the empty catch leaves the cell
			// unchanged when it is not one or the position is outside the grid.
			DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgv[colIndex, rowIndex];
			foreach (string val in values)
				{
				if (!cell.Items.Contains(val))
					(cell).Items.Add(val);
				}
			}
		catch
			{ }
		}

	/// <summary>
	/// Replaces the cell at the position with a new flat combo box cell that has no items.
	/// </summary>
	public static void AddComboBoxCell(this DataGridView dgv, int colIndex, int rowIndex)
		{
		if (dgv is null)
			return;

		using (DataGridViewComboBoxCell dataGridViewComboBoxCell1 = new DataGridViewComboBoxCell())
			{
			dataGridViewComboBoxCell1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
			dataGridViewComboBoxCell1.FlatStyle = FlatStyle.Flat;

			dgv[colIndex, rowIndex] = dataGridViewComboBoxCell1;
			}
		}

	/// <summary>
	/// Fore colour MarkSearchedCells gives to matches; it is static, so changing it affects every
	/// grid marked afterwards.
	/// </summary>
	public static Color colorSelect = Color.FromArgb(128, 0, 255);

	/// <summary>
	/// Returns the first row, in row order, whose cell text equals value exactly (case-sensitive);
	/// null cells never match and -1 means no match.
	/// </summary>
	public static int FindFirstRowIndexInColumnByValue(this DataGridView dgv, int colIndex, string value)
		{
		if (dgv is null)
			return -1;

		foreach (DataGridViewRow row in dgv.Rows)
			{
			if (row.Cells[colIndex].Value != null && row.Cells[colIndex].Value.ToString() == value)
				return row.Index;
			}

		return -1;
		}

	/// <summary>
	/// True when FindFirstRowIndexInColumnByValue finds the value anywhere in the column.
	/// </summary>
	public static bool HasColumnThisValue(this DataGridView dgv, int colIndex, string value)
		{
		return dgv.FindFirstRowIndexInColumnByValue(colIndex, value) >= 0;
		}

	/// <summary>
	/// Builds column key to cell text for one row; keys are tooltips or header texts and null cells
	/// become "".
	/// </summary>
	public static Dictionary<string, string>
		RowToDictionary(this DataGridView dgv,
						int rowIndex,
						bool keyIsToolTip,
						bool skipEmpty,
						bool skipNotVisible = false)
		{
		if (dgv is null)
			return null;

		Dictionary<string, string> dic = new Dictionary<string, string>();

		foreach (DataGridViewColumn col in dgv.Columns)
			{
			// The condition reduces to: take every column, or only visible ones when
			// skipNotVisible is set.
			if (!skipNotVisible ||
				skipNotVisible && col.Visible)
				{
				string key = keyIsToolTip ? col.ToolTipText : col.HeaderText;

				object o = dgv[col.Index, rowIndex].Value;

				string value = o == null ? "" : o.ToString();

				bool add = skipEmpty ? !string.IsNullOrEmpty(value) : true;

				if (add)
					dic.AddLabeled(key, value);
				}
			}

		return dic;
		}

	/// <summary>
	/// Turns each data row into a RowToDictionary result keyed by its row index; hidden columns are
	/// included because skipNotVisible is left false.
	/// </summary>
	public static Dictionary<int, Dictionary<string, string>>
		ToDictionary(this DataGridView dgv,
					bool keyIsToolTip = true,
					bool skipEmpty = true)
		{
		if (dgv is null)
			return null;

		Dictionary<int, Dictionary<string, string>> dic = new Dictionary<int, Dictionary<string, string>>();

		// The placeholder row holds no data, so the loop stops when it reaches it.
		int placeholderIdx = dgv.AllowUserToAddRows ? dgv.Rows.Count - 1 : dgv.Rows.Count;
		foreach (DataGridViewRow row in dgv.Rows)
			{
			if (row.Index == placeholderIdx)
				{
				break;
				}

			Dictionary<string, string> dicRow =
				RowToDictionary(dgv, row.Index, keyIsToolTip, skipEmpty);

			dic.Add(row.Index, dicRow);
			}
		return dic;
		}

	/// <summary>
	/// Rebuilds the rows from ToDictionary-style data; the outer keys are ignored and rows are
	/// added in the dictionary's enumeration order.
	/// </summary>
	public static void FromDictionary(this DataGridView dgv,
		Dictionary<int, Dictionary<string, string>> dic, bool keyIsToolTip = true, bool updateIndex = true)
		{
		if (dgv is null)
			return;

		// Existing rows are cleared first, so a null dictionary leaves an empty grid.
		dgv.Rows.Clear();

		int iRow = 0;
		if (dic != null)
			{
			Dictionary<string, string> dicR;

			foreach (int i in dic.Keys)
				{
				dicR = dic[i];
				dgv.Rows.Add();

				foreach (string key in dicR.Keys)
					{
					// Each key goes into the first column whose tooltip or header equals it; keys
					// with no matching column are dropped.
					foreach (DataGridViewColumn col in dgv.Columns)
						{
						bool hit = keyIsToolTip ? col.ToolTipText == key : col.HeaderText == key;

						if (hit)
							{
							dgv[col.Index, iRow].Value = dicR[key];
							break;
							}
						}
					}
				iRow++;
				}
			}

		if (updateIndex)
			UpdateIndexColumn(dgv, "Index");
		}

	/// <summary>
	/// Clears the grid and adds one row per array; each string becomes one cell in column order.
	/// </summary>
	public static void FromList(this DataGridView dgv, List<string[]> l)
		{
		if (dgv is null)
			return;

		dgv.Rows.Clear();

		foreach (string[] row in l)
			{
			dgv.Rows.Add(row);
			}
		}

	/// <summary>
	/// set all cells back to black
	/// </summary>
	public static void UnmarkAll(this DataGridView dgv)
		{
		// An empty search text turns every cell black, and no column header can match it.
		MarkSearchedCells(dgv, "", true);
		}

	/// <summary>
	/// Colours cells containing findValue (case-insensitive, trimmed) with colorSelect and all
	/// others black; a column whose tooltip or header contains the text is coloured completely.
	/// </summary>
	public static void MarkSearchedCells(this DataGridView dgv, string findValue, bool isToolTip = true)
		{
		if (dgv is null)
			return;

		// The selection is cleared so the coloured text is not hidden under the selection
		// highlight.
		dgv.ClearSelection();
		object cellVal;

		string findValue_lc = findValue == null ?
				"" :
				findValue.ToLower();

		findValue_lc = findValue_lc.Trim();

		foreach (DataGridViewColumn col in dgv.Columns)
			{
			foreach (DataGridViewRow row in dgv.Rows)
				{
				cellVal = dgv[col.Index, row.Index].Value;

				// A null cell or an empty search text always resets the cell to black.
				if (cellVal != null && !string.IsNullOrEmpty(findValue_lc))
					{
					if (cellVal
						.ToString()
						.ToLower()
						.Contains(findValue_lc))
						{
						dgv[col.Index, row.Index].Style.ForeColor = colorSelect;
						}
					else
						{
						dgv[col.Index, row.Index].Style.ForeColor = System.Drawing.Color.Black;
						}
					}
				else
					{
					dgv[col.Index, row.Index].Style.ForeColor = System.Drawing.Color.Black;
					}
				}

			// The column check runs after the cell pass, so a header match overrides the black set
			// on non-matching cells of that column.
			if (!string.IsNullOrEmpty(findValue_lc))
				{
				bool contains = isToolTip ?
					col.ToolTipText.ToLower().Contains(findValue_lc) :
					col.HeaderText.ToLower().Contains(findValue_lc);

				if (contains)
					{
					foreach (DataGridViewRow row in dgv.Rows)
						{
						dgv[col.Index, row.Index].Style.ForeColor = colorSelect;
						}
					}
				}
			}
		}

	public static void MarkAsBadCell(this DataGridView dgv, int colIdx, int rowIdx)
		{
		if (dgv is null)
			return;

		dgv[colIdx, rowIdx].Style.ForeColor = System.Drawing.Color.Red;
		}

	public static void MarkAsGoodCell(this DataGridView dgv, int colIdx, int rowIdx)
		{
		if (dgv is null)
			return;

		dgv[colIdx, rowIdx].Style.ForeColor = System.Drawing.Color.Black;
		}

	public static void MarkBold(this DataGridView dgv, int colIdx, int endIndex,
		// count from here
		int startIndex = 0, float fontSize = 8)
		{
		if (dgv is null)
			return;

		dgv.SuspendLayout();
		// endIndex is exclusive, not a number of rows. Example: startIndex 2 and endIndex 5 mark
		// rows 2, 3 and 4.
		for (int i = startIndex; i < endIndex; i++)
			{
			if (i < dgv.Rows.Count)
				{
				// Each cell gets a new bold sans-serif Font of fontSize; rows past Rows.Count are
				// skipped.
				dgv[colIdx, i].Style.Font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold);
				}
			}
		dgv.ResumeLayout();
		}

	/// <summary>
	/// Writes only when the column is below ColumnCount and the row lies within 0..RowCount-1;
	/// otherwise nothing changes.
	/// </summary>
	public static void MarkBoldCell(this DataGridView dgv, int colIdx, int rowIdx,
		float fontSize = 8)
		{
		if (colIdx < dgv.ColumnCount && rowIdx >= 0 && rowIdx < dgv.RowCount)
			dgv[colIdx, rowIdx].Style.Font = new Font(FontFamily.GenericSansSerif, fontSize, FontStyle.Bold);
		}

	/// <summary>
	/// Same bounds test as MarkBoldCell; only the back colour is set.
	/// </summary>
	public static void MarkColorCell(this DataGridView dgv, int colIdx, int rowIdx,
		Color color)
		{
		if (colIdx < dgv.ColumnCount && rowIdx >= 0 && rowIdx < dgv.RowCount)
			dgv[colIdx, rowIdx].Style.BackColor = color;
		}

	public static void SetFontStyle(this DataGridView dgv, int colIdx, int rowIdx,
									FontStyle style)
		{
		// Keeps the family and size of the grid's default cell font and changes only the style.
		if (colIdx < dgv.ColumnCount && rowIdx >= 0 && rowIdx < dgv.RowCount)
			dgv[colIdx, rowIdx].Style.Font =
				new Font(dgv.DefaultCellStyle.Font.FontFamily,
							dgv.DefaultCellStyle.Font.Size,
							style);
		}

	/// <summary>
	/// Meant for a KeyDown handler: Ctrl shortcuts call the clipboard, add-lines, clear,
	/// delete-rows, fill, increment and move methods, while plain Delete only clears the selected
	/// cells.
	/// </summary>
	public static void PerformKeyEvents(this DataGridView dgv, KeyEventArgs e)
		{
		if (dgv is null || e is null)
			return;

		if (e.Control)
			{
			if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert) // copy, also Ctrl+Insert
				Copy(dgv);
			else if (e.KeyCode == Keys.V) // paste
				Paste(dgv);
			else if (e.KeyCode == Keys.X)
				Cut(dgv);
			else if (e.KeyCode == Keys.E)
				AddLines(dgv);
			else if (e.KeyCode == Keys.L)
				ClearSelectedCells(dgv);
			else if (e.KeyCode == Keys.Delete)
				DeleteSelectedLines(dgv);
			else if (e.KeyCode == Keys.OemQuestion)
				AutoFill(dgv);
			else if (e.KeyCode == Keys.Oemplus)
				AutoInc(dgv);
			else if (e.KeyCode == Keys.NumPad8)
				MoveLineUp(dgv);
			else if (e.KeyCode == Keys.NumPad2)
				MoveLineDown(dgv);
			}
		else if (e.KeyCode == Keys.Delete)
			ClearSelectedCells(dgv);
		}

	/// <summary>
	/// Returns one row as semicolon-separated text ending in "\r\n", or "" when rowIdx is past the
	/// last row.
	/// </summary>
	public static string RowToString(this DataGridView dgv, int rowIdx)
		{
		if (dgv is null)
			return null;

		StringBuilder sb = new StringBuilder();

		if (dgv.Rows.Count > rowIdx)
			{
			object v;
			foreach (DataGridViewColumn col in dgv.Columns)
				{
				v = dgv[col.Index, rowIdx].Value;

				if (v != null)
					{
					// Text passes through RemoveCRLFTAB and then has its semicolons turned into
					// commas, so no value can split the line.
					string s = v.ToString().RemoveCRLFTAB();

					if (s.Contains(';'))
						s = s.Replace(';', ',');

					sb.Append(s);
					}
				// The separator follows every column, null cells included, so n columns always
				// give n semicolons.
				sb.Append(";");
				}
			sb.Append("\r\n");
			}

		return sb.ToString();
		}

	/// <summary>
	/// Loads a semicolon-separated file into the existing columns, clearing the rows first; nothing
	/// happens when the path is empty or the grid is null.
	/// </summary>
	public static void FromCSV(this DataGridView dgv, string filePath, bool withoutHeader = false, bool removeDoubleQuote = false)
		{
		if (!string.IsNullOrEmpty(filePath) && dgv is not null)
			{
			List<string> lines = FileIO.ReadLines(filePath);

			dgv.Rows.Clear();

			int colCount = dgv.Columns.Count;

			foreach (string line in lines)
				{
				// The flag is cleared after the first line, so only that line is skipped as a
				// header.
				if (withoutHeader)
					{
					withoutHeader = false;
					continue;
					}

				// With removeDoubleQuote, each doubled quote becomes a single one; no other
				// quoting is handled.
				string line2 = removeDoubleQuote ? line.Replace("\"\"", "\"") : line;

				// Splitting keeps empty fields so positions stay aligned with the columns.
				string[] args = line2.Split(new string[] { ";" }, StringSplitOptions.None);

				if (args.Length == colCount)
					dgv.Rows.Add(args);
				else
					{
					// Lines with another field count are padded with "" or cut to the column
					// count. Example: 3 columns, "a;b" gives a, b, ""; "x;y;z;" from ToCSVString
					// splits into four fields and keeps x, y, z.
					List<string> newA = new List<string>();

					for (int iCol = 0; iCol < colCount; iCol++)
						{
						if (args.Length > iCol)
							newA.Add(args[iCol]);
						else
							newA.Add("");
						}

					dgv.Rows.Add(newA.ToArray());
					}
				}

			string val;

			// After loading, checkbox cells whose text is not a bool become "False", and button
			// cells all get the column's NullValue text.
			foreach (DataGridViewColumn col in dgv.Columns)
				{
				if (col.CellType == typeof(DataGridViewCheckBoxCell))
					{
					foreach (DataGridViewRow row in dgv.Rows)
						{
						val = GetVal(dgv, col.Index, row.Index);

						if (val.IsNullOrEmpty() || !bool.TryParse(val, out _))
							SetVal(dgv, col.Index, row.Index, "False");
						}
					}
				else if (col.CellType == typeof(DataGridViewButtonCell))
					{
					string s = dgv.Columns[col.Index].DefaultCellStyle.NullValue?.ToString();

					foreach (DataGridViewRow row in dgv.Rows)
						{
						SetVal(dgv, col.Index, row.Index, s);
						}
					}
				}
			}
		}

	/// <summary>
	/// Builds CSV text of the visible columns: a header line of tooltips or header texts, then one
	/// line per data row, each field ending in ";".
	/// </summary>
	public static string ToCSVString(this DataGridView dgv, bool keyIsToolTip = true, bool hideEmpty = true)
		{
		if (dgv is null)
			return null;

		// With hideEmpty, empty columns are hidden for the export; with it clear, every column is
		// shown and so exported.
		dgv.ShowHideEmptyColumns(hideEmpty);

		StringBuilder sb = new StringBuilder();

		// headerline
		object o;
		foreach (DataGridViewColumn col in dgv.Columns)
			{
			if (col.Visible)
				{
				if (keyIsToolTip)
					sb.Append(dgv.Columns[col.Index].ToolTipText);
				else
					sb.Append(dgv.Columns[col.Index].HeaderText);

				sb.Append(";");
				}
			}
		sb.Append("\r\n");

		int placeholderIdx = dgv.AllowUserToAddRows ? dgv.Rows.Count - 1 : dgv.Rows.Count;

		foreach (DataGridViewRow row in dgv.Rows)
			{
			if (row.Index == placeholderIdx)
				{
				break;
				}

			foreach (DataGridViewColumn col in dgv.Columns)
				{
				if (col.Visible)
					{
					o = dgv[col.Index, row.Index].Value;

					if (o != null)
						{
						string text = o.ToString().RemoveCRLFTAB();

						if (text.Contains(';'))
							text = text.Replace(';', ',');

						sb.Append(text);
						}

					sb.Append(";");
					}
				}
			sb.Append("\r\n");
			}

		// All columns are visible afterwards, including any that were hidden before the call.
		dgv.ShowHideEmptyColumns(false);

		return sb.ToString();
		}

	/// <summary>
	/// Counts rows whose cell text equals value's text; empty and null cells are never counted, and
	/// a null value or negative column gives 0.
	/// </summary>
	public static int CountSameValues(this DataGridView dgv, int colIndex, object value)
		{
		if (dgv is null)
			return 0;

		int c = 0;
		if (colIndex >= 0 && value is not null)
			{
			string v = value.ToString();
			object o;

			foreach (DataGridViewRow row in dgv.Rows)
				{
				o = row.Cells[colIndex].Value;

				if (o != null &&
					!string.IsNullOrEmpty(o.ToString()) &&
					o.ToString() == v
					)
					c++;
				}
			}
		return c;
		}

	/// <summary>
	/// Rebuilds the grid as a legend for the chart: columns colour button, Show checkbox, read-only
	/// Text and Form combo at indexes 0 to 3, which E_Legend_CellContentClick relies on.
	/// </summary>
	public static void CreateLegend(this DataGridView dgv, Chart chart, bool reversed = false)
		{
		if (dgv is null || chart is null)
			return;

		dgv.Rows.Clear();
		dgv.Columns.Clear();

		// Each column Name gets a GUID suffix so rebuilding the legend never clashes with an
		// existing name.
		using (DataGridViewButtonColumn colButton = new DataGridViewButtonColumn())
			{
			colButton.Name = ("Color" + Guid.NewGuid().ToString());
			colButton.FlatStyle = FlatStyle.Flat;
			colButton.HeaderText = "Color";
			colButton.Width = 25;
			colButton.Resizable = DataGridViewTriState.False;
			colButton.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgv.Columns.Add(colButton);
			}
		using (DataGridViewCheckBoxColumn colCheckbox = new DataGridViewCheckBoxColumn())
			{
			colCheckbox.Name = ("Show" + Guid.NewGuid().ToString());
			colCheckbox.HeaderText = "Show";
			colCheckbox.Width = 25;
			colCheckbox.Resizable = DataGridViewTriState.False;
			colCheckbox.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgv.Columns.Add(colCheckbox);
			}
		using (DataGridViewTextBoxColumn colText = new DataGridViewTextBoxColumn())
			{
			colText.Name = ("Text" + Guid.NewGuid().ToString());
			colText.HeaderText = "Text";
			colText.Width = 80;
			colText.Resizable = DataGridViewTriState.False;
			colText.SortMode = DataGridViewColumnSortMode.NotSortable;
			colText.ReadOnly = true;
			dgv.Columns.Add(colText);
			}
		using (DataGridViewComboBoxColumn colCombobox = new DataGridViewComboBoxColumn())
			{
			colCombobox.Name = ("Form" + Guid.NewGuid().ToString());
			// Item texts must match MarkerStyle member names, as each row's value comes from
			// Enum.GetName on the series' marker style.
			colCombobox.Items.AddRange(
				new object[] {
					"Circle",
					"Cross",
					"Diamond",
					"None",
					"Triangle",
					"Square",
					"Star10",
					"Star4",
					"Star5",
					"Star6"});
			colCombobox.HeaderText = "Form";
			colCombobox.Width = 65;
			colCombobox.Resizable = DataGridViewTriState.False;
			colCombobox.SortMode = DataGridViewColumnSortMode.NotSortable;
			dgv.Columns.Add(colCombobox);
			}

		int iRow;
		// Only series shown in the chart legend get a row; with reversed each row is inserted at
		// the top, so the order is flipped.
		foreach (Series s in chart.Series)
			{
			if (s.IsVisibleInLegend)
				{
				if (reversed)
					{
					dgv.Rows.Insert(0, 1);
					iRow = 0;
					}
				else
					{
					dgv.Rows.Add();
					iRow = dgv.Rows.Count - 1;
					}

				// The colour sits in the button cell's back colour, not its value.
				dgv[0, iRow].Style.BackColor = s.Color;
				dgv[1, iRow].Value = s.Enabled;
				dgv[2, iRow].Value = s.LegendText;
				dgv[3, iRow].Value = Enum.GetName(typeof(MarkerStyle), s.MarkerStyle);
				}
			}

		// The grid is sized to its columns and rows with the tighter height of noSpace.
		E_Resize(dgv, true);

		if (dgv.Columns.Count > 1 && chart.Series.Count > 0)
			dgv.CurrentCell = dgv[1, 0];//select first 'Show' field as a default cell selection
		}

	public static void E_CurrentCell_Show(this DataGridView dgv)
		{
		if (dgv is not null)
			if (dgv.CurrentCell != null && dgv.CurrentCell.Value != null)
				{
				MessageBox.Show(dgv.CurrentCell.Value.ToString(), "Cell-Info",
								MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
		}

	/// <summary>
	/// For a combo box cell whose edited text differs from its displayed value, writes the edited
	/// text as the value and ends the edit, so the choice is committed without leaving the cell.
	/// </summary>
	public static void E_CurrentCell_ConfirmDirtyState_ComboBox(this DataGridView dgv)
		{
		if (dgv is null || dgv.CurrentCell is null)
			return;

		if (dgv.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))// if it's a combo box cell
			{
			if (dgv.CurrentCell.EditedFormattedValue.ToString() != dgv.CurrentCell.FormattedValue.ToString())//if the user changes the cell content 
				{
				dgv.CurrentCell.Value = dgv.CurrentCell.EditedFormattedValue.ToString();

				dgv.EndEdit();//done editing cell content
				}
			}
		}

	/// <summary>
	/// Starts editing on the current cell with its text selected, and for a combo box cell drops
	/// its list open, so one click is enough to choose.
	/// </summary>
	public static void E_CurrentCell_OneClickEdit(this DataGridView dgv)
		{
		if (dgv is not null)
			if (dgv.CurrentCell != null && !dgv.CurrentCell.ReadOnly)
				{
				dgv.BeginEdit(true);

				if (dgv.CurrentCell.GetType() == typeof(DataGridViewComboBoxCell))// if it's a combo box cell
					{
					if (dgv.CurrentCell is DataGridViewComboBoxCell)// make sure the cell is still active
						{
						// The editing control only exists after BeginEdit, which is why the
						// drop-down is opened afterwards.
						ComboBox cb = dgv.EditingControl as ComboBox;
						if (cb is not null)
							cb.DroppedDown = true;
						}
					}
				}
		}

	/// <summary>
	/// Resizes the datagridview according to its containing rows
	/// </summary>
	public static void E_ResizeHeigh(this DataGridView dgv)
		{
		if (dgv is null) return;

		// Header height is taken as a fixed 28 pixels and the result is capped 18 pixels below the
		// parent. Visible, not None: Mono counts no row for None.
		int newH = dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + /*col_headers*/28;

		if (dgv.Parent is not null)
			{
			if (newH > dgv.Parent.Height - 18)
				newH = dgv.Parent.Height - 18;
			}

		// Only the height changes; the width is kept.
		dgv.Size = new System.Drawing.Size(dgv.Width, newH);
		}

	/// <summary>
	///　Resizes the datagridview according to its containing rows
	/// </summary>
	/// <param name="parent">usually panel, tabcontrol </param>
	public static void E_ResizeHeigh(this DataGridView dgv, Control parent, bool minimal = false)
		{
		// Fits the height to the header and rows and applies it to the grid or to the parent,
		// making both visible.
		if (dgv is null)
			return;

		dgv.Visible = true;

		int newH = dgv.ColumnHeadersHeight + 2; // col_headers

		// minimal sizes for the header plus the first row only; otherwise all visible rows are
		// summed. Example: header 23 gives 25, and three 22-pixel rows make 91.
		if (minimal)
			newH += dgv.Rows.Count >= 1 ? dgv.Rows[0].Height : 0;
		else
			newH += dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible);

		// When the visible columns are wider than the grid, 18 pixels are added for the horizontal
		// scroll bar.
		if (dgv.Width < dgv.Columns.GetColumnsWidth(DataGridViewElementStates.Visible))
			{
			newH += 18; // space to set up for scroll bar
			}

		if (parent is not null)
			{
			parent.Visible = true;
			// A fill-docked grid takes the parent's size, so the parent is resized instead of the
			// grid.
			if (dgv.Dock == DockStyle.Fill)
				parent.Height = newH;
			else
				dgv.Height = newH;

			// A TabControl parent gets 30 extra pixels on top of the content height, replacing any
			// height set just before.
			if (parent.GetType() == typeof(TabControl))
				{
				parent.Height = newH + 30;
				}
			}
		}

	/// <summary>
	/// Sizes the grid to fit its visible columns and rows, limited by the parent's height.
	/// </summary>
	public static void E_Resize(this DataGridView dgv, bool noSpace = false)
		{
		if (dgv is null)
			return;

		// The visible columns plus 3 pixels for borders. The columns are summed here, as Mono's
		// GetColumnsWidth gives 0 for any filter; its GetRowsHeight counts no row for None.
		int wi = dgv.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width) + 3;

		int newH = dgv.Rows.GetRowsHeight(DataGridViewElementStates.Visible) + /*col_headers*/28;

		if (dgv.Parent is not null)
			{
			// When the height is capped, 18 pixels are added to the width for the vertical scroll
			// bar. Example: columns 25 and 80 give 108, or 126 when capped.
			if (newH > dgv.Parent.Height - 18)
				{
				newH = dgv.Parent.Height - 18;
				wi += 18;
				}
			}

		// noSpace takes 24 pixels off the height.
		if (noSpace)
			dgv.Size = new System.Drawing.Size(wi, newH - 24);
		else
			dgv.Size = new System.Drawing.Size(wi, newH);
		}

	/// <summary>
	/// Handles clicks in a legend built by CreateLegend: column 0 picks a new series colour, column
	/// 1 toggles series visibility.
	/// </summary>
	public static void E_Legend_CellContentClick(this DataGridView dgv, Chart chart, DataGridViewCellEventArgs e)
		{
		if (dgv is null || chart is null || e is null || e.RowIndex < 0)
			return;

		dgv.ClearSelection();//remove selection from other rows

		// Commits the pending edit so a clicked checkbox holds its new value before the handler
		// continues.
		dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);

		if (e.ColumnIndex == 0)//color
			{
			using (ColorDialog dialog = new ColorDialog())
				{
				if (DialogResult.OK == dialog.ShowDialog())
					{
					Color ccolor = dialog.Color;
					string lgTxt = dgv[2, e.RowIndex].Value.ToString();

					foreach (Series ss in chart.Series)
						{
						// Series are matched by legend text from column 2, so all series sharing
						// that text change together.
						if (ss.LegendText == lgTxt)
							{
							ss.Color = ccolor;
							dgv[0, e.RowIndex].Style.BackColor = ccolor;
							}
						}
					}
				}
			}
		else if (e.ColumnIndex == 1)
			{
			string lgTxt = dgv[2, e.RowIndex].Value.ToString();

			foreach (Series ss in chart.Series)
				{
				// Enabled is toggled from the series' own state rather than read from the
				// checkbox.
				if (ss.LegendText == lgTxt)
					ss.Enabled = !ss.Enabled;
				}
			}
		}

	/// <summary>
	/// Shows a cell's full content in a dialog titled with the column header; with allowSet the
	/// dialog's result is written back into the cell.
	/// </summary>
	public static void E_CurrentCell_ShowContent(this DataGridView dgv, DataGridViewCellEventArgs e, bool allowSet = false)
		{
		if (dgv is not null &&
			e is not null &&
			e.RowIndex >= 0)
			{
			object content = dgv[e.ColumnIndex, e.RowIndex].Value;
			if (content is not null)
				{
				// Text starting with an XML declaration is rendered in a WebBrowser inside a
				// fixed-size modal form instead of the text dialog.
				if (content.ToString().StartsWith("<?xml"))
					{
					using (Form form = new Form())
						{
						form.Text = dgv.Columns[e.ColumnIndex].HeaderText;

						using (WebBrowser web = new WebBrowser())
							{
							web.Dock = DockStyle.Fill;
							form.Controls.Add(web);

							web.DocumentText = content.ToString();
							form.StartPosition = FormStartPosition.CenterScreen;
							form.Size = new Size(640, 700);
							form.ShowDialog();
							}
						}
					}
				else
					{
					if (allowSet)
						dgv[e.ColumnIndex, e.RowIndex].Value =
							ExtString.ShowDialog(content.ToString(), dgv.Columns[e.ColumnIndex].HeaderText, false, false);
					else
						ExtString.ShowDialog(content.ToString(), dgv.Columns[e.ColumnIndex].HeaderText, false, false);
					}
				}
			}
		}

	/// <summary>
	/// Counts rows with at least one selected cell, so it also counts rows selected cell by cell,
	/// unlike SelectedRows.
	/// </summary>
	public static int SelectedRowsCount(this DataGridView dgv)
		{
		if (dgv is null)
			return 0;

		int count = 0;
		foreach (DataGridViewRow row in dgv.Rows)
			{
			foreach (DataGridViewCell cell in row.Cells)
				{
				if (cell.Selected)
					{
					count++;
					break;
					}
				}
			}

		return count;
		}

	/// <summary>
	/// True when any cell of the row is selected; false for null.
	/// </summary>
	public static bool IsRowSelected(this DataGridViewRow row)
		{
		if (row is not null)
			{
			foreach (DataGridViewCell cell in row.Cells)
				{
				if (cell.Selected)
					return true;
				}
			}
		return false;
		}

	public static bool HasSelectedCellOrRow(this DataGridView dgv) => dgv is not null && (dgv.SelectedRows.Count > 0 || dgv.SelectedCells.Count > 0);

	/// <summary>
	/// Exports only the selected cells as XML: each row with a selected, non-button cell becomes
	/// one data set keyed by header text.
	/// </summary>
	public static string ToXML(this DataGridView dgv, string rootName, string dataSetName, bool skipNotVisible, bool replaceUmlaute = false)
		{
		if (!dgv.HasSelectedCellOrRow())
			return "";

		Dictionary<int, Dictionary<string, string>> dic = new Dictionary<int, Dictionary<string, string>>();

		foreach (DataGridViewRow row in dgv.Rows)
			{
			Dictionary<string, string> dic_row = new Dictionary<string, string>();

			foreach (DataGridViewCell cell in row.Cells)
				{
				if (cell.Selected &&
					cell.GetType() != typeof(DataGridViewButtonCell))
					{
					string colName = dgv.Columns[cell.ColumnIndex].HeaderText;
					string val = dgv.GetVal(cell.ColumnIndex, row.Index);

					// With replaceUmlaute, umlaut letters in the header names become two-letter
					// spellings such as "ae", as these names serve as keys for the XML.
					if (replaceUmlaute)
						{
						colName = colName.Replace("ä", "ae");
						colName = colName.Replace("ö", "oe");
						colName = colName.Replace("ü", "ue");
						colName = colName.Replace("Ä", "AE");
						colName = colName.Replace("Ö", "OE");
						colName = colName.Replace("Ü", "UE");
						}

					// When two columns share a header text, the first selected one in the row
					// wins.
					if (!dic_row.ContainsKey(colName))
						dic_row.Add(colName, val);
					}
				}
			// Rows without selected cells are skipped, and the outer keys run 0, 1, 2... with no
			// gaps.
			if (dic_row.Count > 0)
				dic.Add(dic.Count, dic_row);
			}

		return XmlIO.AsString(XmlIO.CreateXMLDocumentFromDic(dic, rootName, "", dataSetName));
		}

	/// <summary>
	/// Hides the grid and undocks it, lets pending window messages run, then docks it to fill and
	/// shows it again, forcing a fresh layout of the scroll bars.
	/// </summary>
	public static void RefreshScroll(this DataGridView dgv)
		{
		if (dgv is null)
			return;

		dgv.Visible = false;
		dgv.Dock = DockStyle.None;
		Application.DoEvents();

		dgv.Dock = DockStyle.Fill;
		dgv.Visible = true;
		}

	/// <summary>
	/// Appends one row per entry with the key in the first column and the value in the second;
	/// existing rows stay. skipEmpty drops only entries with an empty key.
	/// </summary>
	public static void FromDictionary(this DataGridView dgv, Dictionary<string, string> dic, bool skipEmpty = false)
		{
		if (dgv is null || dic is null)
			return;

		foreach (string key in dic.Keys)
			{
			if (!skipEmpty ||
				(skipEmpty && !string.IsNullOrEmpty(key))
				)
				dgv.Rows.Add(key, dic[key]);
			}
		}

	/// <summary>
	/// Reads the first two columns as key and value; a repeated key keeps its first value and null
	/// cells become "".
	/// </summary>
	public static Dictionary<string, string> ToTwoColumnsDictionary(this DataGridView dgv)
		{
		if (dgv is null)
			return null;

		Dictionary<string, string> dic = new Dictionary<string, string>();

		if (dgv.ColumnCount < 2)
			return dic;

		string column1;
		foreach (DataGridViewRow row in dgv.Rows)
			{
			column1 = dgv.GetVal(0, row.Index);

			if (!dic.ContainsKey(column1))
				dic.Add(column1, dgv.GetVal(1, row.Index));
			}

		return dic;
		}

	/// <summary>
	/// Loads rows from an XML file: each node named dataSetElementName whose child dictionary is
	/// not empty becomes one row.
	/// </summary>
	public static void FromXML(this DataGridView dgv, string filePath, string dataSetElementName)
		{
		if (dgv is null || string.IsNullOrEmpty(filePath))
			return;

		string xml = FileIO.ReadAsString1252(filePath);
		XmlDocument doc = XmlIO.GetXmlDocumentFromString(xml);

		List<XmlNode> dataSetNode = new List<XmlNode>();
		XmlIO.FindNodesByName(doc.DocumentElement, ref dataSetNode, dataSetElementName);

		dgv.Rows.Clear();

		foreach (XmlNode node in dataSetNode)
			{
			Dictionary<string, string> xmlNode_param = XmlIO.ToChildDictionary(node, false);

			if (xmlNode_param.Count == 0)
				{
				continue;
				}

			int rowIdx = dgv.Rows.Count;
			dgv.Rows.Add();

			foreach (string key in xmlNode_param.Keys)
				{
				foreach (DataGridViewColumn col in dgv.Columns)
					{
					// Children are matched to columns by exact header text; children without a
					// matching column are ignored.
					if (col.HeaderText.Equals(key))
						{
						dgv[col.Index, rowIdx].Value = xmlNode_param.GetValue(key);
						break;
						}
					}
				}
			}
		}

	/// <summary>
	/// Chooses the loader by file extension, ignoring case; CSV files are read with their first
	/// line skipped as a header, and other extensions throw NotImplementedException.
	/// </summary>
	public static void FromFile(this DataGridView dgv, string filePath,
		string dataSetName = "" // for XML
		)
		{
		if (dgv is null || string.IsNullOrEmpty(filePath))
			return;

		if (filePath.ToLower().EndsWith("xml"))
			dgv.FromXML(filePath, dataSetName);
		else if (filePath.ToLower().EndsWith("csv"))
			dgv.FromCSV(filePath, true);
		else
			throw new NotImplementedException("unsupported extension");
		}

	/// <summary>
	/// Returns the Name of each visible column in column order.
	/// </summary>
	public static List<string> GetListOfVisibleColumns(this DataGridView dgv)
		{
		if (dgv is null)
			return null;

		List<string> names = new List<string>();
		foreach (DataGridViewColumn col in dgv.Columns)
			{
			if (col.Visible)
				names.Add(col.Name);
			}
		return names;
		}

	/// <param name="startCompareIdx">skip first characters</param>
	public static int FilterLong(this DataGridView dgv, string columnName,
		int startCompareIdx = 0,
		long minValue = Int64.MinValue, long maxValue = Int64.MaxValue)
		{
		int c = 0;
		// Rows whose number lies outside minValue..maxValue are hidden; returns how many rows stay
		// visible, or 0 when the column is missing.
		if (dgv is not null && dgv.Columns.Contains(columnName))
			{
			foreach (DataGridViewRow row in dgv.Rows)
				{
				object o = row.Cells[columnName].Value;

				if (o != null)
					{
					// startCompareIdx characters are skipped first. Example: "ID42" with
					// startCompareIdx 2 compares 42.
					string val = o.ToString().Substring(startCompareIdx);
					// On a parse failure valL stays 0, so the row is visible exactly when 0 lies
					// in the range.
					long.TryParse(val, out long valL);

					row.Visible = valL >= minValue && valL <= maxValue;
					}
				else
					row.Visible = true;

				if (row.Visible)
					c++;
				}
			}
		return c;
		}

	/// <summary>
	/// Returns the first visible row after startRowIndex whose cell reads as true through AsBool,
	/// or -1; passing -1 starts the search at row 0.
	/// </summary>
	public static int NextCheckedRowIndex(this DataGridView dgv, int checkBoxColIndex, int startRowIndex)
		{
		startRowIndex++;
		if (startRowIndex >= 0 &&
			dgv.Rows.Count > startRowIndex)
			{
			string val;

			for (int iRow = startRowIndex; iRow < dgv.Rows.Count; iRow++)
				{
				if (!dgv.Rows[iRow].Visible)
					continue;

				val = dgv.GetVal(checkBoxColIndex, iRow);

				if (val.AsBool())
					return iRow;
				}
			}

		return -1;
		}

	public static void MakeCombobox(this DataGridView dgv,
												int colIdx,
												int rowIdx,
												List<string> cbValues,
												string defaultValue)
		{
		// Out-of-range positions, a null grid and a null or empty value list leave the cell
		// unchanged.
		if (dgv is null ||
			rowIdx < 0 || dgv.Rows.Count <= rowIdx ||
			dgv.Columns.Count <= colIdx ||
			cbValues.IsNullOrEmpty()
			)
			return;

		DataGridViewComboBoxCell combo = new DataGridViewComboBoxCell();
		combo.FlatStyle = FlatStyle.Flat;

		foreach (string val in cbValues)
			combo.Items.Add(val);
		dgv[colIdx, rowIdx] = combo;

		// A null default selects the first list value instead.
		if (defaultValue is not null)
			dgv[colIdx, rowIdx].Value = defaultValue;
		else
			dgv[colIdx, rowIdx].Value = cbValues.First();
		}

	public static void CreateStandardColumn(this DataGridView dgv, string headerText, string tooltipText, string colName = "colDefault", bool addCount = true)
		{
		DataGridViewColumn col = new DataGridViewColumn();
		// With addCount the current column count is appended, so the fourth column added with the
		// default name becomes "colDefault3".
		col.Name = colName + (addCount ? dgv.Columns.Count.ToString() : "");
		col.HeaderText = headerText;
		col.ToolTipText = tooltipText;
		col.CellTemplate = new DataGridViewTextBoxCell();
		col.Visible = true;
		col.Width = 100;
		col.SortMode = DataGridViewColumnSortMode.Automatic;
		dgv.Columns.Add(col);
		}

	/// <summary>
	/// Lets the user choose a CSV file and loads it with FromCSV, skipping the header line.
	/// </summary>
	public static void ImportFromFile(this DataGridView d,
		// only for csv
		bool removeDoubleQuote = true,
		string filter = "CSV-Datei|*.csv",
		string title = "CSV-Datei auswählen")
		{
		if (d is null)
			return;

		string path = FileIO.ChooseFile(FileIO.DIR_START, "*.csv", filter, title);

		if (string.IsNullOrEmpty(path))
			return;

		d.FromCSV(path, true, removeDoubleQuote);
		}

	public static void ExportToFile(this DataGridView d,
		bool DE)
		{
		if (d is null)
			return;

		// Header texts and no column hiding are used, so every column is exported and visible
		// afterwards.
		string s = d.ToCSVString(false, false);

		// Tag must be set, as its text names the settings passed to the save dialog; DE picks the
		// dialog title.
		string settingsName = d.Tag.ToString() + "_settings";
		string t = DE ? "Datei speichern" : "Save file";

		SaveFileDialog sa = FileIO.OpenSaveFileDialog(FileIO.DIR_START, "csv", t, settingsName, DE);

		if (sa is not null)
			FileIO.Write(sa.FileName, s, true);
		}

	/// <summary>
	/// Number of real data rows, which is also the placeholder's index. Example: 4 data rows plus
	/// placeholder give 4.
	/// </summary>
	public static int LastRowIndex(this DataGridView d) => d.AllowUserToAddRows ? d.Rows.Count - 1 : d.Rows.Count;

	/// <summary>
	/// Writes val into the column of each data row; the placeholder is left out.
	/// </summary>
	public static void SetAllInColumn(this DataGridView d, int colIdx, string val)
		{
		int rowCount = d.LastRowIndex();
		foreach (DataGridViewRow row in d.Rows)
			{
			if (row.Index < rowCount)
				d.SetVal(colIdx, row.Index, val);
			}
		}

	/// <summary>
	/// Appends a copy of the column's visible data rows as new rows; colIdx2, when 0 or more, gets
	/// fixedValue in each new row.
	/// </summary>
	public static void CopyAllValuesFromColumnAsNewLines(this DataGridView d, int colIdx, int colIdx2 = -1, string fixedValue = "")
		{
		List<string> valsToCopy = new List<string>();
		int lastRowIdx = d.LastRowIndex();

		foreach (DataGridViewRow row in d.Rows)
			{
			if (!row.Visible ||
				row.Index >= lastRowIdx)
				continue;

			valsToCopy.Add(d.GetVal(colIdx, row.Index));
			}

		// The first new row takes the old LastRowIndex. Example: visible values A, B, C in rows 0
		// to 2 are written to new rows 3, 4 and 5.
		int newRowIdx = lastRowIdx;
		if (valsToCopy.Count > 0)
			d.Rows.Add(valsToCopy.Count);

		foreach (string valToCopy in valsToCopy)
			{
			d.SetVal(colIdx, newRowIdx, valToCopy);
			if (colIdx2 >= 0)
				d.SetVal(colIdx2, newRowIdx, fixedValue);

			newRowIdx++;
			}
		}

	/// <summary>
	/// Maps each column tooltip from colIdxStart onwards to this row's cell text.
	/// </summary>
	public static Dictionary<string, string> LineToDictionary(this DataGridViewRow r, int colIdxStart)
		{
		DataGridView dgv = r.DataGridView;
		int colCount = dgv.Columns.Count;

		Dictionary<string, string> dic = new Dictionary<string, string>();
		for (int c = colIdxStart; c < colCount; c++)
			dic.AddLabeled(dgv.Columns[c].ToolTipText, dgv.GetVal(c, r.Index));

		return dic;
		}

	public static Panel LineToPanelWithTextboxes(this DataGridViewRow r, int colIdxStart)
		{
		Dictionary<string, string> dic = r.LineToDictionary(colIdxStart);

		Panel p = new Panel();

		foreach (string k in dic.Keys)
			{
			TextBox txt = new TextBox();
			// Each text box keeps its tooltip key in Tag so its column can be found again from the
			// box.
			txt.Tag = k;
			txt.Text = dic[k];
			p.Controls.Add(txt);
			}

		return p;
		}

	/// <summary>
	/// Finds repeated non-empty values in the column whose tooltip equals spaltenName and returns
	/// true when any repeat exists; with markCell, repeats and their first occurrence are coloured
	/// LightCoral and single values reset to the column back colour.
	/// </summary>
	public static bool FindRedundance(this DataGridView dgv, string spaltenName, bool markCell)
		{
		if (dgv is null)
			return false;

		bool foundRedundance = false;

		// The column is found by its tooltip text, so it is read by that index and not by Name.
		int colIdx = dgv.GetColumnIndexEquals(spaltenName);
		if (colIdx >= 0)
			{
			var dicV = new Dictionary<string, int>();

			foreach (DataGridViewRow row in dgv.Rows)
				{
				// The cast expects string or null values in this column.
				string val = (string)dgv[colIdx, row.Index].Value;

				if (!val.IsNullOrEmpty())
					{
					// The dictionary keeps the row of each value's first occurrence so that cell
					// can be coloured together with any later repeat.
					if (!dicV.ContainsKey(val))
						{
						dicV.Add(val, row.Index);
						if (markCell)
							dgv[colIdx, row.Index].Style.BackColor = dgv.Columns[colIdx].DefaultCellStyle.BackColor;
						}
					else
						{
						foundRedundance = true;
						if (markCell)
							{
							dgv[colIdx, row.Index].Style.BackColor = System.Drawing.Color.LightCoral;

							dgv[colIdx, dicV[val]].Style.BackColor = System.Drawing.Color.LightCoral;
							}
						}
					}
				}
			}
		return foundRedundance;
		}
	}
