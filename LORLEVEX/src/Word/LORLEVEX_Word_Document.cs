/*
 * Wraps a Word interop document and builds range wrappers from character positions, where -1
 * stands for the document's start or end. It also appends text at the end and saves the document
 * under a given file name.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace LORLEVEX.Word
{
	public class LORLEVEX_Word_Document
	{
		public Microsoft.Office.Interop.Word.Document word_document;
		object missing = System.Type.Missing;

		public LORLEVEX_Word_Document(Microsoft.Office.Interop.Word.Document word_document)
		{
			this.word_document = word_document;
		}

		// The full document
		public LORLEVEX_Word_Range GetRange()
		{
			return GetRange(-1, -1);
		}

		// An empty range at CharPos
		public LORLEVEX_Word_Range GetRange(int CharPos)
		{
			return GetRange(CharPos, CharPos);
		}

		// The range from Start to End
		// Set Start to -1 to get the document start
		// Set End to -1 to get the document end
		public LORLEVEX_Word_Range GetRange(int Start, int End)
		{
			// Any value below -1 is treated the same as -1, not as an error.
			object oStart;
			if (Start <= -1)
			{
				oStart = System.Type.Missing;
			}
			else
			{
				oStart = Start;
			}
			object oEnd;
			if (End <= -1)
			{
				oEnd = System.Type.Missing;
			}
			else
			{
				oEnd = End;
			}
			return new LORLEVEX_Word_Range(word_document.Range(ref oStart, ref oEnd));
		}

		public void WriteToEnd(string Text)
		{
			LORLEVEX_Word_Range range = GetRange();
			// The full range is collapsed toward its end first, so the assignment below inserts at
			// the end instead of replacing the whole document's text.
			range.SelectEnd();
			range.Text = Text;
		}

		public LORLEVEX_Word_Range GetEndRange()
		{
			LORLEVEX_Word_Range range = GetRange();
			range.SelectEnd();
			return range;
		}

		/// <summary>
		/// Only the file name is given; the format and the other SaveAs options are left missing.
		/// </summary>
		public void Save(string Filename)
		{
			object Filenameo = Filename;
			word_document.SaveAs(ref Filenameo, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
		}
	}
}
