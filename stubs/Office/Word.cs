// Stands in for the Word object model (Microsoft.Office.Interop.Word): the application, its
// documents as plain text with tables, ranges over that text, tables with rows, columns and cells.
// Saving a document writes its text, with each table row as tab-separated cells, to the file.
// Spelling is checked by WeCantSpell.Hunspell against Debian's en_US Hunspell dictionary.
// Plain in-memory objects; only the members the code calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Office.Core;
using WeCantSpell.Hunspell;

namespace Microsoft.Office.Interop.Word
{
    public enum WdWindowState { wdWindowStateNormal = 0 }
    public enum WdSaveOptions { wdDoNotSaveChanges = 0, wdPromptToSaveChanges = -2 }
    public enum WdOriginalFormat { wdOriginalDocumentFormat = 1 }
    public enum WdNewDocumentType { wdNewBlankDocument = 0 }
    public enum WdUnits { wdCharacter = 1 }
    public enum WdAutoFitBehavior { wdAutoFitFixed = 0 }

    public class SynonymInfo { }
    public class DefaultWebOptions { }

    public interface Application
    {
        bool CapsLock { get; }
        WdWindowState WindowState { get; set; }
        bool Visible { get; set; }
        Document ActiveDocument { get; }
        Documents Documents { get; }
        DefaultWebOptions DefaultWebOptions();
        SynonymInfo get_SynonymInfo(string Word, ref object LanguageID);
        void Activate();
        void ChangeFileOpenDirectory(string Path);
        float CentimetersToPoints(float Centimeters);
        bool CheckSpelling(string Word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10);
        FileDialog get_FileDialog(MsoFileDialogType FileDialogType);
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    /// <summary>A word processor with no keyboard and no thesaurus.</summary>
    public class ApplicationClass : Application
    {
        private static readonly Lazy<WordList> dictionary = new Lazy<WordList>(() => WordList.CreateFromFiles("/usr/share/hunspell/en_US.dic"));
        private DefaultWebOptions webOptions = new DefaultWebOptions();
        /// <summary>
        /// Always false in this stub; Word reports the keyboard's Caps Lock state.
        /// </summary>
        public bool CapsLock { get { return false; } }
        public WdWindowState WindowState { get; set; }
        public bool Visible { get; set; }
        public Documents Documents { get; private set; } = new Documents();
        /// <summary>
        /// Gives null when no document is open; Word raises an error there instead.
        /// </summary>
        public Document ActiveDocument { get { return Documents.list.LastOrDefault(); } }
        private string fileOpenDirectory;
        public DefaultWebOptions DefaultWebOptions() { return webOptions; }
        /// <summary>
        /// Always an empty SynonymInfo, whatever the word; Word's carries meanings and synonyms.
        /// </summary>
        public SynonymInfo get_SynonymInfo(string Word, ref object LanguageID) { return new SynonymInfo(); }
        public void Activate() { }
        public void ChangeFileOpenDirectory(string Path) { fileOpenDirectory = Path; }
        public float CentimetersToPoints(float Centimeters) { return Centimeters * 72f / 2.54f; }
        public bool CheckSpelling(string Word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary, ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10)
        {
            // Only IgnoreUppercase is read. The main and custom dictionary arguments are ignored,
            // unlike Word, which checks against them.
            bool ignoreUppercase = IgnoreUppercase is bool && (bool)IgnoreUppercase;
            return Regex.Matches(Word, @"[\p{L}']+").Cast<Match>().Select(m => m.Value)
                .Where(w => !(ignoreUppercase && w == w.ToUpperInvariant()))
                .All(w => dictionary.Value.Check(w));
        }
        public FileDialog get_FileDialog(MsoFileDialogType FileDialogType) { return new FileDialog(FileDialogType); }
        /// <summary>
        /// Closes every document without saving, whatever SaveChanges says; Word saves or prompts
        /// as that argument asks.
        /// </summary>
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { Documents.list.Clear(); }
    }

    public class Documents
    {
        internal List<Document> list = new List<Document>();

        public Document Add(ref object Template, ref object NewTemplate, ref object DocumentType, ref object Visible)
        {
            Document document = new Document();
            list.Add(document);
            return document;
        }

        /// <summary>Reads the file's text into a new document.</summary>
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles, ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument, ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible, ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            Document document = new Document();
            // Reads the file as plain text and ignores the format and password arguments; Word
            // parses document formats such as .docx.
            document.text = File.ReadAllText((string)FileName);
            list.Add(document);
            return document;
        }
    }

    public class Document
    {
        internal string text = "";
        internal List<Table> tables = new List<Table>();

        /// <summary>Missing bounds are the start and the end of the document.</summary>
        public Range Range(ref object Start, ref object End)
        {
            int start = Start is int ? (int)Start : 0;
            int end = End is int ? (int)End : text.Length;
            return new TextRange(this, start, end);
        }

        /// <summary>Writes the text, each table put in at its place as rows of tab-separated cells.</summary>
        public void SaveAs(ref object FileName, ref object FileFormat, ref object LockComments, ref object Password, ref object AddToRecentFiles, ref object WritePassword, ref object ReadOnlyRecommended, ref object EmbedTrueTypeFonts, ref object SaveNativePictureFormat, ref object SaveFormsData, ref object SaveAsAOCELetter, ref object Encoding, ref object InsertLineBreaks, ref object AllowSubstitutions, ref object LineEnding, ref object AddBiDiMarks)
        {
            // FileFormat is ignored and the output is always plain text, unlike Word's SaveAs.
            string output = text;
            foreach (Table table in tables.OrderByDescending(t => t.position))
            {
                string rows = string.Concat(table.cells.Select(row => "\r\n" + string.Join("\t", row.Select(c => c.Text))));
                output = output.Insert(Math.Min(table.position, output.Length), rows + "\r\n");
            }
            File.WriteAllText((string)FileName, output);
        }
    }

    public interface Range
    {
        string Text { get; set; }
        int Bold { get; set; }
        Tables Tables { get; }
        int Move(ref object Unit, ref object Count);
    }

    /// <summary>A stretch of a document's text.</summary>
    internal class TextRange : Range
    {
        private Document document;
        internal int start;
        private int end;

        public TextRange(Document document, int start, int end)
        {
            this.document = document;
            this.start = Math.Min(start, document.text.Length);
            this.end = Math.Min(Math.Max(end, this.start), document.text.Length);
        }

        /// <summary>Tables after the start move on with the text that follows them.</summary>
        public string Text
        {
            get { return document.text.Substring(start, end - start); }
            set
            {
                string text = value ?? "";
                document.text = document.text.Remove(start, end - start).Insert(start, text);
                foreach (Table table in document.tables.Where(t => t.position > start))
                    table.position = Math.Max(start, table.position + text.Length - (end - start));
                end = start + text.Length;
            }
        }

        /// <summary>
        /// The value is only stored: the text carries no formatting, unlike Word.
        /// </summary>
        public int Bold { get; set; }
        public Tables Tables { get { return new Tables(document); } }

        /// <summary>Collapses to the end (which counts as one unit when the range is not empty), then moves on by characters.</summary>
        public int Move(ref object Unit, ref object Count)
        {
            // Unit is ignored, so moves are always by characters; Word moves by the unit it is
            // given.
            int count = Count is int ? (int)Count : 1;
            if (start != end) { start = end; count--; }
            start = end = Math.Max(0, Math.Min(end + count, document.text.Length));
            return count;
        }
    }

    /// <summary>The cells of a table row, or one cell.</summary>
    internal class CellRange : Range
    {
        private Cell[] cells;
        public CellRange(params Cell[] cells) { this.cells = cells; }

        public string Text
        {
            get { return string.Join("\t", cells.Select(c => c.Text)); }
            set { foreach (Cell c in cells) c.Text = value; }
        }

        public int Bold
        {
            get { return cells.All(c => c.Bold) ? 1 : 0; }
            set { foreach (Cell c in cells) c.Bold = value != 0; }
        }

        /// <summary>
        /// Word allows tables nested in cells; this stub throws.
        /// </summary>
        public Tables Tables { get { throw new NotSupportedException("No tables inside tables."); } }
        public int Move(ref object Unit, ref object Count) { throw new NotSupportedException("Cell ranges do not move."); }
    }

    public class Tables
    {
        private Document document;
        internal Tables(Document document) { this.document = document; }

        /// <summary>The table replaces the range's text.</summary>
        public Table Add(Range Range, int NumRows, int NumColumns, ref object DefaultTableBehavior, ref object AutoFitBehavior)
        {
            TextRange at = (TextRange)Range;
            at.Text = "";
            Table table = new Table(NumRows, NumColumns, at.start);
            document.tables.Add(table);
            return table;
        }
    }

    public class Table
    {
        internal Cell[][] cells;
        internal int position;
        public Rows Rows { get; private set; }
        public Columns Columns { get; private set; }

        internal Table(int rows, int columns, int position)
        {
            this.position = position;
            cells = Enumerable.Range(0, rows).Select(r => Enumerable.Range(0, columns).Select(c => new Cell()).ToArray()).ToArray();
            Rows = new Rows(this);
            Columns = new Columns(this);
        }

        /// <summary>Row and column numbers start at 1.</summary>
        public Cell Cell(int Row, int Column) { return cells[Row - 1][Column - 1]; }
        /// <summary>Plain text keeps no column widths.</summary>
        public void AutoFitBehavior(WdAutoFitBehavior Behavior) { }
    }

    public class Rows
    {
        private Table table;
        internal Rows(Table table) { this.table = table; }
        public int Count { get { return table.cells.Length; } }
        public Row this[int Index] { get { return new Row(table.cells[Index - 1]); } }
    }

    public class Row
    {
        public Range Range { get; private set; }
        internal Row(Cell[] cells) { Range = new CellRange(cells); }
    }

    public class Columns
    {
        private Table table;
        internal Columns(Table table) { this.table = table; }
        public int Count { get { return table.cells.Length == 0 ? 0 : table.cells[0].Length; } }
    }

    public class Cell
    {
        internal string Text = "";
        internal bool Bold;
        public Range Range { get { return new CellRange(this); } }
    }
}
