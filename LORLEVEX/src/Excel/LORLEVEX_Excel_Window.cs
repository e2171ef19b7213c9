/*
 * Holds an Excel interop Window given at construction and exposes it read-only; the wrapper never
 * changes which window it refers to.
 */
using Excel = Microsoft.Office.Interop.Excel;

namespace LORLEVEX.Excel
{
    public class LORLEVEX_Excel_Window
    {
        private Microsoft.Office.Interop.Excel.Window fexcel_window;

        public Microsoft.Office.Interop.Excel.Window excel_window
        {
            get { return fexcel_window; }
        }

        public LORLEVEX_Excel_Window(Microsoft.Office.Interop.Excel.Window excel_window)
        {
            fexcel_window = excel_window;
        }
    }
}
