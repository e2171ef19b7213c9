using System;
using Microsoft.Office.Interop.Word;

namespace LORLEVEX.Word
{
	/// <summary>
	/// Wraps one table cell; its text is the text of the cell's range.
	/// </summary>
	public class LORLEVEX_Word_Cell
	{
		public Microsoft.Office.Interop.Word.Cell word_cell;

		public LORLEVEX_Word_Cell(Microsoft.Office.Interop.Word.Cell word_cell)
		{
			this.word_cell = word_cell;
		}

		public string Text
		{
			get
			{
				return word_cell.Range.Text;
			}
			set
			{
				word_cell.Range.Text = value;
			}
		}
	}
}
