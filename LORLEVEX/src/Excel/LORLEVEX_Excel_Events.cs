/*
 * Holds the payload classes and a sender-only delegate used to pass workbook, worksheet, window,
 * chart, sheet and range data to event handlers. Each class exposes public fields that default to
 * null or false, with a parameterless constructor and one that fills them. The cancel variants add
 * a Cancel flag that handlers can set.
 */
namespace LORLEVEX.Excel
{
	/// <summary>
	/// Carries only the sender, so handlers of this type receive no payload object.
	/// </summary>
	public delegate void LORLEVEX_Excel_NotifyEventHandler(object sender);
	public class LORLEVEX_Excel_WorkbookEventArgs
	{
		public LORLEVEX_Excel_Workbook workbook=null;
		public LORLEVEX_Excel_WorkbookEventArgs(){}
		public LORLEVEX_Excel_WorkbookEventArgs(LORLEVEX_Excel_Workbook workbook){this.workbook = workbook;}
	}
	public class LORLEVEX_Excel_WorksheetEventArgs
	{
		public LORLEVEX_Excel_Worksheet worksheet=null;
		public LORLEVEX_Excel_WorksheetEventArgs(){}
		public LORLEVEX_Excel_WorksheetEventArgs(LORLEVEX_Excel_Worksheet worksheet){this.worksheet = worksheet;}
	}	
	public class LORLEVEX_Excel_WindowEventArgs
	{
		public LORLEVEX_Excel_Window window=null;
		public LORLEVEX_Excel_WindowEventArgs(){}
		public LORLEVEX_Excel_WindowEventArgs(LORLEVEX_Excel_Window window){this.window = window;}
	}	
	public class LORLEVEX_Excel_SheetEventArgs
	{
		/// <summary>
		/// The sheet is typed as object, so a handler must check its runtime type before using it.
		/// </summary>
		public object sheet=null;
		public LORLEVEX_Excel_SheetEventArgs(){}
		public LORLEVEX_Excel_SheetEventArgs(object sheet){this.sheet = sheet;}
	}	
	public class LORLEVEX_Excel_ChartEventArgs
	{
		public LORLEVEX_Excel_Chart chart=null;
		public LORLEVEX_Excel_ChartEventArgs(){}
		public LORLEVEX_Excel_ChartEventArgs(LORLEVEX_Excel_Chart chart){this.chart = chart;}
	}	
	public class LORLEVEX_Excel_SheetRangeCancelEventArgs
	{
		public object sheet=null;
		public LORLEVEX_Excel_Range range=null;
		/// <summary>
		/// Handlers set this to ask for cancellation, and the code raising the event must read it
		/// back from this object after invoking them.
		/// </summary>
		public bool Cancel=false;
		public LORLEVEX_Excel_SheetRangeCancelEventArgs(){}
		public LORLEVEX_Excel_SheetRangeCancelEventArgs(object sheet,LORLEVEX_Excel_Range range)
		{
			this.sheet=sheet;
			this.range=range;
		}
		/// <summary>
		/// Cancel is taken by ref, but only its current value is copied into the field, so later
		/// changes to the field never reach the caller's variable.
		/// </summary>
		public LORLEVEX_Excel_SheetRangeCancelEventArgs(object sheet,LORLEVEX_Excel_Range range,ref bool Cancel)
		{
			this.sheet=sheet;
			this.range=range;
			this.Cancel=Cancel;
		}
	}
	public class LORLEVEX_Excel_WorksheetRangeCancelEventArgs
	{
		public LORLEVEX_Excel_Worksheet worksheet=null;
		public LORLEVEX_Excel_Range range=null;
		public bool Cancel=false;
		public LORLEVEX_Excel_WorksheetRangeCancelEventArgs()
		{
		}
		public LORLEVEX_Excel_WorksheetRangeCancelEventArgs(LORLEVEX_Excel_Worksheet worksheet, LORLEVEX_Excel_Range range,ref bool Cancel)
		{
			this.worksheet=worksheet;
			this.range=range;
			this.Cancel=Cancel;
		}
	}
	public class LORLEVEX_Excel_ChartRangeCancelEventArgs
	{
		public LORLEVEX_Excel_Chart chart=null;
		public LORLEVEX_Excel_Range range=null;
		public bool Cancel=false;
		public LORLEVEX_Excel_ChartRangeCancelEventArgs(){}
		/// <summary>
		/// As in the other cancel constructors, the ref flag seeds Cancel once and is not written
		/// back.
		/// </summary>
		public LORLEVEX_Excel_ChartRangeCancelEventArgs(LORLEVEX_Excel_Chart chart,LORLEVEX_Excel_Range range,ref bool Cancel)
		{
			this.chart=chart;
			this.range=range;
			this.Cancel=Cancel;
		}
	}
}
