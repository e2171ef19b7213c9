/*
 * Wraps a Word table, passing row, column and cell access through to the interop object and adding
 * a bold toggle for whole rows. Setting autofit applies it to the table at once, while the value
 * is also remembered locally.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace LORLEVEX.Word
{
    public class LORLEVEX_Word_Table
    {
        public Microsoft.Office.Interop.Word.Table word_table;

        private Microsoft.Office.Interop.Word.WdAutoFitBehavior fAutoFitBehaviour;

        public LORLEVEX_Word_Table(Microsoft.Office.Interop.Word.Table word_table)
        {
            this.word_table = word_table;
        }

        /// <summary>
        /// The getter returns the value last assigned through this property, not one read back from
        /// Word. It therefore reflects neither the table's initial behaviour nor changes made
        /// directly on word_table.
        /// </summary>
        public Microsoft.Office.Interop.Word.WdAutoFitBehavior AutoFitBehaviour
        {
            get { return fAutoFitBehaviour; }
            set 
            { 
                fAutoFitBehaviour = value;
                word_table.AutoFitBehavior(fAutoFitBehaviour);
            }
        }

        public Microsoft.Office.Interop.Word.Rows Rows
        {
            get
            {
                return word_table.Rows;
            }
        }

        public Microsoft.Office.Interop.Word.Columns Columns
        {
            get
            {
                return word_table.Columns;
            }
        }

        public int RowCount
        {
            get
            {
                return word_table.Rows.Count;
            }
        }

        public int ColumnCount
        {
            get
            {
                return word_table.Columns.Count;
            }
        }

        /// <summary>
        /// Row and column numbers are 1-based and go straight to Word, and a new wrapper is created
        /// on every call.
        /// </summary>
        public LORLEVEX_Word_Cell GetCell(int RowNumber, int ColumnNumber)
        {
            return new LORLEVEX_Word_Cell(word_table.Cell(RowNumber, ColumnNumber));
        }

        public void SetRowBold(int RowNumber, bool Bold)
        {
            // Checks against the current row count, so valid row numbers run from 1 to RowCount.
            if (RowNumber > word_table.Rows.Count || RowNumber < 1)
            {
                throw new System.ArgumentOutOfRangeException("The RowNumber is out of range.");
            }

            if (Bold)
            {
                word_table.Rows[RowNumber].Range.Bold = 1;
            }
            else
            {
                word_table.Rows[RowNumber].Range.Bold = 0;
            }

        }
    }
}
