/*
 * Wraps an Excel interop worksheet and keeps its owning workbook wrapper plus a wrapper for each
 * pivot table the sheet holds when this wrapper is built. The cell helpers turn one-based row and
 * column numbers into A1-style references, so row 2, column 3 gives "C2". They resolve those
 * references through get_Range to set text, boldness or column widths.
 */
using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;

namespace LORLEVEX.Excel
{
	public class LORLEVEX_Excel_Worksheet
	{
		public Microsoft.Office.Interop.Excel.Worksheet excel_worksheet;
		private LORLEVEX_Excel_Workbook fworkbook;
		public LORLEVEX_Excel_Workbook workbook
		{
			get
			{
				return fworkbook;
			}
		}
		/// <summary>
		/// Passed as Type.Missing for optional COM arguments, so Excel applies its own defaults.
		/// </summary>
		object missing = System.Type.Missing;

		public LORLEVEX_Excel_Worksheet(LORLEVEX_Excel_Workbook workbook, Microsoft.Office.Interop.Excel.Worksheet excel_worksheet)
		{
			this.excel_worksheet = excel_worksheet;
			this.fworkbook = workbook;
			// The sheet's pivot tables are wrapped once here, so FindPivotTable can map them back.
			foreach (PivotTable pivottable in (Microsoft.Office.Interop.Excel.PivotTables)excel_worksheet.PivotTables(missing))
			{
				PivotTables.Add(new LORLEVEX_Excel_PivotTable(pivottable));
			}
			WireEvents();
		}

		private void WireEvents()
		{
		}

		/// <summary>
		/// Filled only in the constructor, so pivot tables added to the sheet later are not found
		/// by FindPivotTable.
		/// </summary>
		private List<LORLEVEX_Excel_PivotTable> PivotTables = new List<LORLEVEX_Excel_PivotTable>();

		public string Name
		{
			get
			{
				return excel_worksheet.Name;
			}
			set
			{
				excel_worksheet.Name = value;
			}
		}

		public event LORLEVEX_Excel_NotifyEventHandler Activate;
		public event LORLEVEX_Excel_NotifyEventHandler Deactivate;

		/// <summary>
		/// Compares interop references with ==, so only a wrapper holding the same object reference
		/// matches; returns null when none does.
		/// </summary>
		public LORLEVEX_Excel_PivotTable FindPivotTable(PivotTable pivottable)
		{
			for (int Pos = 0; Pos < PivotTables.Count; Pos++)
			{
				if (PivotTables[Pos].excel_pivottable == pivottable)
				{
					return PivotTables[Pos];
				}
			}
			return null;
		}

		public Range GetRange(int rownum, int columnnum)
		{
			object cellReference = GetCellReference(rownum, columnnum);
			return excel_worksheet.get_Range(cellReference, missing);
		}
		/// <summary>
		/// Joins both corners into one reference, so (1, 1, 10, 4) gives "A1:D10".
		/// </summary>
		public Range GetRange(int rownum1, int columnnum1, int rownum2, int columnnum2)
		{
			object cellReference = string.Format("{0}:{1}", GetCellReference(rownum1, columnnum1), GetCellReference(rownum2, columnnum2));
			return excel_worksheet.get_Range(cellReference, missing);
		}

		public string GetCellReference(int rownum, int columnnum)
		{
			return string.Format("{0}{1}", GetColumnReference(columnnum), rownum);
		}

		/// <summary>
		/// Column numbers start at 1; a value of 0 or less reaches Substring with a negative index
		/// and throws.
		/// </summary>
		public string GetColumnReference(int columnnum)
		{
			columnnum -= 1;
			if (columnnum < 26)
			{
				return "ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(columnnum, 1);
			}
			// Longer names: column 27 gives index 26, so the leading part is column 26 / 26 = 1
			// ("A") and 26 % 26 = 0 ("A") follows, making "AA"; column 703 gives "AAA".
			int columnnum1 = columnnum / 26;
			int columnnum2 = columnnum % 26;
			return string.Format
				(
				"{0}{1}",
				GetColumnReference(columnnum1),
				"ABCDEFGHIJKLMNOPQRSTUVWXYZ".Substring(columnnum2, 1)
				);
		}

		public void SetCellText(int row, int column, string Text)
		{
			Range range = GetRange(row, column);
			range.Value2 = Text;
		}

		public void SetCellBold(int row, int column, bool Bold)
		{
			Range range = GetRange(row, column);
			range.Font.Bold = Bold;
		}

		/// <summary>
		/// Autofits every column in the block from A1 to the given corner, so widths follow only
		/// the content of those rows.
		/// </summary>
		public void AutoFitColumns(int numrows, int numcolumns)
		{
			Microsoft.Office.Interop.Excel.Range range = GetRange(1, 1, numrows, numcolumns);
			range.Columns.AutoFit();
		}
	}
}
