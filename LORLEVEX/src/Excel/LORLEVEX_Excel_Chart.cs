/*
 * Wraps an Excel interop chart together with the workbook wrapper it belongs to, and exposes the
 * chart's name as a property that reads and writes straight through to Excel.
 */
using Microsoft.Office.Interop.Excel;

namespace LORLEVEX.Excel
{
	public class LORLEVEX_Excel_Chart
	{
		public Microsoft.Office.Interop.Excel.Chart excel_chart;
		private LORLEVEX_Excel_Workbook fworkbook;
		public LORLEVEX_Excel_Workbook workbook
		{
			get
			{
				return fworkbook;
			}
		}

		public LORLEVEX_Excel_Chart(LORLEVEX_Excel_Workbook workbook, Microsoft.Office.Interop.Excel.Chart excel_chart)
		{
			this.excel_chart = excel_chart;
			this.fworkbook = workbook;
		}

		public string Name
		{
			get
			{
				return excel_chart.Name;
			}
			set
			{
				excel_chart.Name = value;
			}
		}
	}
}
