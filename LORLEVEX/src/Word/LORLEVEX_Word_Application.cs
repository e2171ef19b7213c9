/*
 * Wraps a Word interop application, either by starting a new Word instance or by taking an
 * existing one, and forwards properties and calls to it. Documents opened or added through it are
 * wrapped and recorded in a list, which ActiveDocument searches to map Word's active document back
 * to its wrapper. The shorter Quit and AddDocument overloads fill the unspecified arguments with
 * fixed defaults and chain to the fullest form. That form boxes values into objects because the
 * interop methods take them by ref.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Core;


namespace LORLEVEX.Word
{
	public class LORLEVEX_Word_Application
	{
		public Microsoft.Office.Interop.Word.Application word_application = null;
		/// <summary>
		/// Passed for every optional COM argument that is not supplied, so Word uses its own
		/// default.
		/// </summary>
		object missing = System.Type.Missing;

		/// <summary>
		/// Only OpenDocument and AddDocument add entries, and nothing removes them.
		/// </summary>
		private List<LORLEVEX_Word_Document> Documents = new List<LORLEVEX_Word_Document>();

		public LORLEVEX_Word_Application()
		{
			this.word_application = new ApplicationClass();
		}

		public LORLEVEX_Word_Application(Microsoft.Office.Interop.Word.Application word_application)
		{
			this.word_application = word_application;
		}

		public bool CapsLock
		{
			get
			{
				return word_application.CapsLock;
			}
		}

		public WdWindowState WindowState
		{
			get
			{
				return word_application.WindowState;
			}
		}

		/// <summary>
		/// Returns null when the active document was not opened or added through this wrapper,
		/// since FindDocument searches only the recorded list.
		/// </summary>
		public LORLEVEX_Word_Document ActiveDocument
		{
			get
			{
				return FindDocument(word_application.ActiveDocument);
			}
		}

		public DefaultWebOptions DefaultWebOptions
		{
			get
			{
				return word_application.DefaultWebOptions();
			}
		}

		public void SetVisible()
		{
			word_application.Visible = true;
		}

		public SynonymInfo GetSynonyms(string Word)
		{
			return word_application.get_SynonymInfo(Word, ref missing);
		}

		public void Activate()
		{
			word_application.Activate();
		}

		public void ChangeFileOpenDirectory(string FileOpenDirectory)
		{
			word_application.ChangeFileOpenDirectory(FileOpenDirectory);
		}

		public float CentimetersToPoints(float centimeters)
		{
			return word_application.CentimetersToPoints(centimeters);
		}

		/// <summary>
		/// Only IgnoreUpperCase is passed; the custom dictionaries and the other options are left
		/// missing.
		/// </summary>
		public bool CheckSpelling(string Phrase, Boolean IgnoreUpperCase)
		{
			object IgnoreUpperCaseo = IgnoreUpperCase;
			return word_application.CheckSpelling(Phrase, ref missing, ref IgnoreUpperCaseo, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>
		/// Matches by interop reference with == and returns the first wrapper holding the same
		/// Document reference, or null.
		/// </summary>
		public LORLEVEX_Word_Document FindDocument(Document document)
		{
			for (int Pos = 0; Pos < Documents.Count; Pos++)
			{
				if (Documents[Pos].word_document == document)
				{
					return Documents[Pos];
				}
			}
			return null;
		}

		public string SelectFileName()
		{
			return SelectFileName(MsoFileDialogType.msoFileDialogFilePicker);
		}

		public string SelectFolderName()
		{
			return SelectFileName(MsoFileDialogType.msoFileDialogFolderPicker);
		}

		/// <summary>
		/// Returns an empty string when the dialog is cancelled (Show gives 0) or when nothing was
		/// selected. Otherwise it returns the first selection, since SelectedItems is indexed from
		/// 1.
		/// </summary>
		public string SelectFileName(MsoFileDialogType fileDialogType)
		{
			Microsoft.Office.Core.FileDialog dlgBrowse = word_application.get_FileDialog(fileDialogType);
			if (dlgBrowse.Show() == 0)
			{
				return "";
			}
			if (dlgBrowse.SelectedItems.Count == 0)
			{
				return "";
			}
			return dlgBrowse.SelectedItems.Item(1);
		}

		/// <summary>
		/// The defaults used along the Quit chain are to prompt to save changes, keep each
		/// document's original format and not route.
		/// </summary>
		public void Quit()
		{
			Quit(WdSaveOptions.wdPromptToSaveChanges, WdOriginalFormat.wdOriginalDocumentFormat);
		}

		public void Quit(WdSaveOptions SaveOption)
		{
			Quit(SaveOption, WdOriginalFormat.wdOriginalDocumentFormat);
		}
		public void Quit(WdSaveOptions SaveOption, WdOriginalFormat DocumentFormat)
		{
			Quit(SaveOption, DocumentFormat, false);
		}
		public void Quit(WdSaveOptions SaveOption, WdOriginalFormat DocumentFormat, bool RouteDocument)
		{
			object optSaveChanges = SaveOption;
			object optOriginalFormat = DocumentFormat;
			object optRouteDocument = RouteDocument;
			word_application.Quit(ref optSaveChanges, ref optOriginalFormat, ref optRouteDocument);
		}

		/// <summary>
		/// Every Open argument except the file name is left missing, so Word's defaults apply to
		/// read-only mode, format and the rest.
		/// </summary>
		public LORLEVEX_Word_Document OpenDocument(string Filename)
		{
			object Filenameo = Filename;
			LORLEVEX_Word_Document result = new LORLEVEX_Word_Document(word_application.Documents.Open(ref Filenameo, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing));
			Documents.Add(result);
			return result;
		}

		public LORLEVEX_Word_Document AddDocument()
		{
			return AddDocument("", false, WdNewDocumentType.wdNewBlankDocument);
		}

		public LORLEVEX_Word_Document AddDocument(string Template)
		{
			return AddDocument(Template, false, WdNewDocumentType.wdNewBlankDocument);
		}

		public LORLEVEX_Word_Document AddDocument(string Template, bool NewTemplate)
		{
			return AddDocument(Template, NewTemplate, WdNewDocumentType.wdNewBlankDocument);
		}

		public LORLEVEX_Word_Document AddDocument(string Template, bool NewTemplate, WdNewDocumentType DocumentType)
		{
			return AddDocument(Template, NewTemplate, DocumentType, true);
		}

		public LORLEVEX_Word_Document AddDocument(WdNewDocumentType DocumentType)
		{
			return AddDocument("", false, DocumentType, true);
		}

		/// <summary>
		/// The new document is recorded in Documents before it is returned, so FindDocument and
		/// ActiveDocument can find it later.
		/// </summary>
		public LORLEVEX_Word_Document AddDocument(string Template, bool NewTemplate, WdNewDocumentType DocumentType, bool Visible)
		{
			object Templateo = Template;
			object NewTemplateo = NewTemplate;
			object DocumentTypeo = DocumentType;
			object Visibleo = Visible;
			LORLEVEX_Word_Document result = new LORLEVEX_Word_Document(word_application.Documents.Add(ref Templateo, ref NewTemplateo, ref DocumentTypeo, ref Visibleo));
			Documents.Add(result);
			return result;
		}
	}
}
