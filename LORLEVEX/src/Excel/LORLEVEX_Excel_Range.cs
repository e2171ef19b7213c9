namespace LORLEVEX.Excel
{
	/// <summary>
	/// Wraps one Excel range, as the range-event arguments carry it.
	/// </summary>
	public class LORLEVEX_Excel_Range
	{
		public Microsoft.Office.Interop.Excel.Range excel_range;

		public LORLEVEX_Excel_Range(Microsoft.Office.Interop.Excel.Range excel_range)
		{
			this.excel_range = excel_range;
		}
	}
}
