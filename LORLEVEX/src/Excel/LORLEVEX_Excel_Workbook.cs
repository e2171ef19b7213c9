namespace LORLEVEX.Excel
{
	/// <summary>
	/// Wraps one Excel workbook; the worksheet and chart wrappers keep it as their owner.
	/// </summary>
	public class LORLEVEX_Excel_Workbook
	{
		public Microsoft.Office.Interop.Excel.Workbook excel_workbook;

		public LORLEVEX_Excel_Workbook(Microsoft.Office.Interop.Excel.Workbook excel_workbook)
		{
			this.excel_workbook = excel_workbook;
		}
	}
}
