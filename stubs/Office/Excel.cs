// Stands in for the Excel object model (Microsoft.Office.Interop.Excel): a worksheet of cells
// addressed by A1 references, ranges with values, bold and column auto-fit, pivot tables, charts,
// windows and workbooks. Plain in-memory objects; only the members the code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public interface Workbook { }
    public class Window { }

    public interface Chart
    {
        string Name { get; set; }
    }

    public class PivotTable
    {
        public string Name { get; set; }
    }

    public class PivotTables : IEnumerable
    {
        private List<PivotTable> tables = new List<PivotTable>();

        public PivotTable Add(object PivotCache, object TableDestination, object TableName = null)
        {
            PivotTable table = new PivotTable { Name = (TableName as string) ?? "PivotTable" + (tables.Count + 1) };
            tables.Add(table);
            return table;
        }

        public IEnumerator GetEnumerator() { return tables.GetEnumerator(); }
    }

    public interface Worksheet
    {
        string Name { get; set; }
        Range get_Range(object Cell1, object Cell2);
        object PivotTables(object Index);
    }

    /// <summary>Cells are kept by row and column; columns are 8.43 characters wide until fitted.</summary>
    public class WorksheetClass : Worksheet
    {
        internal Dictionary<Tuple<int, int>, object> values = new Dictionary<Tuple<int, int>, object>();
        internal HashSet<Tuple<int, int>> bold = new HashSet<Tuple<int, int>>();
        internal Dictionary<int, double> widths = new Dictionary<int, double>();
        private PivotTables pivotTables = new PivotTables();
        public string Name { get; set; }

        /// <summary>Cell1 is a reference like "B2" or "A1:AB7"; Cell2, when given, is the far corner.</summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            string reference = (string)Cell1;
            if (Cell2 is string) reference += ":" + Cell2;
            string[] corners = reference.Split(':');
            int[] first = ParseCell(corners[0]);
            int[] last = ParseCell(corners[corners.Length - 1]);
            return new RangeClass(this, first[0], first[1], last[0], last[1]);
        }

        /// <summary>All pivot tables of the sheet; a single one by index is not offered.</summary>
        public object PivotTables(object Index) { return pivotTables; }

        /// <summary>"AB7" gives row 7, column 28.</summary>
        private static int[] ParseCell(string cell)
        {
            int column = 0, i = 0;
            cell = cell.Replace("$", "").ToUpperInvariant();
            for (; i < cell.Length && char.IsLetter(cell[i]); i++) column = column * 26 + (cell[i] - 'A' + 1);
            if (column == 0 || i == cell.Length) throw new ArgumentException("Bad cell reference: " + cell);
            return new int[] { int.Parse(cell.Substring(i)), column };
        }
    }

    public interface Range
    {
        object Value2 { get; set; }
        Font Font { get; }
        Range Columns { get; }
        object ColumnWidth { get; }
        object AutoFit();
    }

    /// <summary>A block of cells. Reading gives the top-left cell; writing sets every cell.</summary>
    internal class RangeClass : Range
    {
        internal WorksheetClass sheet;
        internal int row1, column1, row2, column2;

        public RangeClass(WorksheetClass sheet, int row1, int column1, int row2, int column2)
        {
            this.sheet = sheet;
            this.row1 = Math.Min(row1, row2); this.row2 = Math.Max(row1, row2);
            this.column1 = Math.Min(column1, column2); this.column2 = Math.Max(column1, column2);
            Font = new Font(this);
        }

        internal IEnumerable<Tuple<int, int>> Cells
        {
            get
            {
                for (int r = row1; r <= row2; r++)
                    for (int c = column1; c <= column2; c++)
                        yield return Tuple.Create(r, c);
            }
        }

        public object Value2
        {
            get { object v; return sheet.values.TryGetValue(Tuple.Create(row1, column1), out v) ? v : null; }
            set { foreach (Tuple<int, int> cell in Cells) sheet.values[cell] = value; }
        }

        public Font Font { get; private set; }
        public Range Columns { get { return this; } }

        public object ColumnWidth
        {
            get { double w; return sheet.widths.TryGetValue(column1, out w) ? w : 8.43; }
        }

        /// <summary>Each column becomes as wide as its longest text within the range; empty columns keep their width.</summary>
        public object AutoFit()
        {
            foreach (IGrouping<int, Tuple<int, int>> column in Cells.GroupBy(c => c.Item2))
            {
                int longest = column.Select(c => sheet.values.ContainsKey(c) ? Convert.ToString(sheet.values[c]).Length : 0).Max();
                if (longest > 0) sheet.widths[column.Key] = longest;
            }
            return true;
        }
    }

    public class Font
    {
        private RangeClass range;
        internal Font(RangeClass range) { this.range = range; }

        public object Bold
        {
            get { return range.sheet.bold.Contains(Tuple.Create(range.row1, range.column1)); }
            set
            {
                foreach (Tuple<int, int> cell in range.Cells)
                    if (Convert.ToBoolean(value)) range.sheet.bold.Add(cell); else range.sheet.bold.Remove(cell);
            }
        }
    }
}
