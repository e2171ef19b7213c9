namespace LORLEVEX.Excel
{
	/// <summary>
	/// Wraps one pivot table of a worksheet; FindPivotTable maps Excel's object back to it.
	/// </summary>
	public class LORLEVEX_Excel_PivotTable
	{
		public Microsoft.Office.Interop.Excel.PivotTable excel_pivottable;

		public LORLEVEX_Excel_PivotTable(Microsoft.Office.Interop.Excel.PivotTable excel_pivottable)
		{
			this.excel_pivottable = excel_pivottable;
		}
	}
}
