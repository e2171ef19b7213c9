/*
 * Wraps a Word interop range, letting its text be read or replaced, collapsing it toward its end,
 * and adding tables through the range's Tables collection.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace LORLEVEX.Word
{
	public class LORLEVEX_Word_Range
	{
		public Microsoft.Office.Interop.Word.Range word_range;

		public LORLEVEX_Word_Range(Microsoft.Office.Interop.Word.Range word_range)
		{
			this.word_range = word_range;
		}

		public LORLEVEX_Word_Table AddTable(int NumRows, int NumColumns)
		{
			return AddTable(this, NumRows, NumColumns, WdAutoFitBehavior.wdAutoFitFixed);
		}

		public LORLEVEX_Word_Table AddTable(LORLEVEX_Word_Range ReplaceRange, int NumRows, int NumColumns)
		{
			return AddTable(ReplaceRange, NumRows, NumColumns, WdAutoFitBehavior.wdAutoFitFixed);
		}

		/// <summary>
		/// The table is created at ReplaceRange with the two optional Tables.Add arguments left
		/// missing, and the autofit choice is set afterwards through the table wrapper. The shorter
		/// overloads pass wdAutoFitFixed, and the first also passes this range itself.
		/// </summary>
		public LORLEVEX_Word_Table AddTable(LORLEVEX_Word_Range ReplaceRange, int NumRows, int NumColumns, WdAutoFitBehavior AutoFitBehaviour)
		{
			object Missingo = System.Type.Missing;
			LORLEVEX_Word_Table result = new LORLEVEX_Word_Table(word_range.Tables.Add(ReplaceRange.word_range, NumRows, NumColumns, ref Missingo, ref Missingo));
			result.AutoFitBehaviour = AutoFitBehaviour;
			return result;
		}

		public string Text
		{
			get
			{
				return word_range.Text;
			}
			set
			{
				word_range.Text = value;
			}
		}

		/// <summary>
		/// A positive Count makes Range.Move collapse the range toward its end before moving, so
		/// afterwards the range is empty rather than spanning its old text.
		/// </summary>
		public void SelectEnd()
		{
			object Unit = Microsoft.Office.Interop.Word.WdUnits.wdCharacter;
			object Count = 1;
			word_range.Move(ref Unit, ref Count);
		}
	}
}
