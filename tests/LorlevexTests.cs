/*
 * Checks the LORLEVEX wrappers for Outlook menus, context menus, folders and item fields, plus the
 * Word document and spelling wrappers, Excel cell references and the registry-backed file-type
 * lookup. Each test gets a new Outlook application wrapped in LORLEVEX_Outlook_Application, so
 * menus, folders and items do not carry over between tests. The culture is set to en-GB before the
 * wrapper is built, so dates are read day-first and written as day, short month, year. Outlook
 * items are made through NewItem in their default folders. The Word and Excel tests build their
 * own objects, and the file-type test writes class keys to the registry and deletes them again.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LORLEVEX;
using LORLEVEX.Excel;
using LORLEVEX.Outlook;
using LORLEVEX.Word;
using Microsoft.Win32;
using Xunit;
using COMMON = Microsoft.Office.Core;
using MO = Microsoft.Office.Interop.Outlook;
using XL = Microsoft.Office.Interop.Excel;

public class LorlevexTests
{
    /// <summary>
    /// A new Outlook application for each test, because xUnit builds a new instance per test.
    /// </summary>
    private readonly MO.Application outlook = new MO.Application();
    private readonly LORLEVEX_Outlook_Application app;

    public LorlevexTests()
    {
        // Day-first parsing makes "05/03/1980" mean 5 March. Expected strings such as "05 Mar 2024
        // 09:30:00" also rely on this culture.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
        app = new LORLEVEX_Outlook_Application(outlook);
    }

    /// <summary>
    /// Adds an item of the folder's default kind by passing null as the type. The cast to T throws
    /// if the folder holds a different kind of item.
    /// </summary>
    private T NewItem<T>(MO.OlDefaultFolders folder)
    {
        return (T)app.GetDefaultFolder(folder).Items.Add(null);
    }

    [Fact]
    public void MenuBarItemsClickAndBarIsFoundByTagAndRemoved()
    {
        COMMON.CommandBarPopup bar = app.AddMenuBar("Tools", "toolsTag");
        COMMON.CommandBarButton second = app.AddMenuItem(bar, "Send Now");
        // Inserting at position 1 puts Open ahead of the item added before it. The caption list
        // checked below confirms this order.
        COMMON.CommandBarButton first = app.InsertMenuItem(bar, 1, "Open");
        string clicked = null;
        second.Click += (COMMON.CommandBarButton c, ref bool cancel) => clicked = c.Tag;
        second.Execute();
        // The tag is the caption with its space turned into an underscore.
        Assert.Equal("Send_Now", clicked);
        Assert.Equal(new[] { "Open", "Send Now" }, bar.Controls.Cast<COMMON.CommandBarControl>().Select(c => c.Caption));
        Assert.Same(bar, app.FindMenuBar("toolsTag"));
        // Adding a bar with a tag that already exists returns the existing bar, and the menu bar
        // still holds a single control.
        Assert.Same(bar, app.AddMenuBar("Tools", "toolsTag"));
        Assert.Single(outlook.ActiveExplorer().CommandBars.ActiveMenuBar.Controls.Cast<object>());
        COMMON.CommandBarPopup sub = app.AddSubMenuBar(bar, "More", "moreTag");
        // FindMenuBar also finds a popup nested inside another bar. AddSubMenuBar returns the
        // existing popup for a repeated tag.
        Assert.Same(sub, app.FindMenuBar("moreTag"));
        Assert.Same(sub, app.AddSubMenuBar(bar, "More", "moreTag"));

        Assert.True(app.RemoveMenuBar("toolsTag"));
        Assert.Null(app.FindMenuBar("toolsTag"));
        // Removing by tag takes the bar off the active menu bar. A second remove finds nothing and
        // returns False.
        Assert.Empty(outlook.ActiveExplorer().CommandBars.ActiveMenuBar.Controls.Cast<object>());
        Assert.False(app.RemoveMenuBar("toolsTag"));
    }

    [Fact]
    public void ContextEntryIsBuiltOnUpdateForSelectedContactAndClickRoutedByCaption()
    {
        // Entries are only registered here. The context bar is built from them when the update
        // event fires.
        LORLEVEX_Outlook_ContextMenuItemInfo call = app.AddContextMenuItem(LORLEVEX_Outlook_ContextMenuType.ContactItemContextMenu, "Call");
        LORLEVEX_Outlook_ContextMenuItemInfo header = app.AddContextMenuHeader(LORLEVEX_Outlook_ContextMenuType.ContactItemContextMenu, "More");
        header.Children.Add(new LORLEVEX_Outlook_ContextMenuItemInfo(LORLEVEX_Outlook_ContextMenuType.ContactItemContextMenu, "Mail"));
        app.AddContextMenuItem(LORLEVEX_Outlook_ContextMenuType.MailItemContextMenu, "Reply all");
        LORLEVEX_Outlook_ContextMenuItemInfo hidden = app.AddContextMenuItem(LORLEVEX_Outlook_ContextMenuType.ContactItemContextMenu, "Hidden");
        // The Show handler marks this entry hidden, so it is left off the built bar.
        hidden.Show += (s, e) => e.showType = LORLEVEX_Outlook_ContextMenuItemShowType.hidden;
        object clickedItem = null;
        call.Click += (s, e) => clickedItem = e.SelectedItem;
        bool childClicked = false;
        header.Children[0].Click += (s, e) => childClicked = true;

        MO.ContactItem contact = NewItem<MO.ContactItem>(MO.OlDefaultFolders.olFolderContacts);
        MO.Explorer explorer = outlook.ActiveExplorer();
        explorer.AddToSelection(contact);
        // Firing the update twice still gives each entry once, so rebuilding does not add
        // duplicates.
        explorer.CommandBars.FireOnUpdate();
        explorer.CommandBars.FireOnUpdate();

        COMMON.CommandBar bar = app.GetContextBar();
        // Only contact entries are shown: Reply all is registered for mail items and is not on the
        // bar.
        Assert.Equal(new[] { "Call", "More" }, bar.Controls.Cast<COMMON.CommandBarControl>().Select(c => c.Caption));
        ((COMMON.CommandBarButton)bar.FindControl(COMMON.MsoControlType.msoControlButton, null, null, false, false)).Execute();
        // The click handler receives the selected contact as SelectedItem.
        Assert.Same(contact, clickedItem);
        ((COMMON.CommandBarButton)((COMMON.CommandBarPopup)bar.Controls.Cast<object>().Last()).Controls.Cast<object>().Single()).Execute();
        Assert.True(childClicked);

        // Another item kind selected: only its entries are on the menu.
        explorer.ClearSelection();
        explorer.AddToSelection(NewItem<MO.MailItem>(MO.OlDefaultFolders.olFolderInbox));
        explorer.CommandBars.FireOnUpdate();
        Assert.Equal(new[] { "Reply all" }, bar.Controls.Cast<COMMON.CommandBarControl>().Select(c => c.Caption));
    }

    [Fact]
    public void FoldersByTypePathAndIdWellKnownTestsImagesAndCounts()
    {
        MO.MAPIFolder inbox = app.GetDefaultFolder(MO.OlDefaultFolders.olFolderInbox);
        // Only the Contacts folder holds contact items. The mail folder count comes from the
        // default store's folders.
        Assert.Equal(new[] { "Contacts" }, app.GetFoldersByType(MO.OlItemType.olContactItem).Select(f => f.outlook_MAPIFolder.Name));
        Assert.Equal(7, app.GetFoldersByType(MO.OlItemType.olMailItem).Count);
        // Paths are the store name and then the folders, joined by backslashes. An unknown store
        // or a missing middle folder gives null.
        Assert.Same(inbox, LORLEVEX_Outlook_MAPIFolder.GetMAPIFolderFromPath(app, "Personal Folders\\Inbox"));
        Assert.Null(LORLEVEX_Outlook_MAPIFolder.GetMAPIFolderFromPath(app, "Nowhere\\Inbox"));
        Assert.Null(LORLEVEX_Outlook_MAPIFolder.GetMAPIFolderFromPath(app, "Personal Folders\\Nowhere\\Inbox"));
        // The ID from GetFolderID finds the same folder again. An ID with nothing before the colon
        // and the store ID finds nothing.
        Assert.Same(inbox, LORLEVEX_Outlook_MAPIFolder.GetMAPIFolderFromID(app, LORLEVEX_Outlook_MAPIFolder.GetFolderID(inbox)));
        Assert.Null(LORLEVEX_Outlook_MAPIFolder.GetMAPIFolderFromID(app, ":" + inbox.StoreID));
        Assert.True(LORLEVEX_Outlook_MAPIFolder.IsInboxFolder(inbox));
        Assert.False(LORLEVEX_Outlook_MAPIFolder.IsSentItemsFolder(inbox));
        Assert.True(LORLEVEX_Outlook_MAPIFolder.IsJunkEmailFolder(app.GetDefaultFolder(MO.OlDefaultFolders.olFolderJunk)));
        // Index 6 matches the inbox.bmp key at index 6 of the item type image list.
        Assert.Equal(6, new LORLEVEX_Outlook_MAPIFolder(inbox).GetItemTypeImageIndex());
        Assert.Equal(16, LORLEVEX_Outlook_MAPIFolder.GetItemTypeImageIndex(app.GetDefaultFolder(MO.OlDefaultFolders.olFolderContacts)));

        // Builds a tree under Inbox: the Orders subfolder, with Old inside it, some items saved
        // and some only added, and mail and notes mixed.
        MO.MAPIFolder sub = inbox.Folders.Add("Orders");
        MO.MailItem mail = (MO.MailItem)inbox.Items.Add(MO.OlItemType.olMailItem);
        mail.Save();
        ((MO.MailItem)sub.Items.Add(null)).Save();
        sub.Folders.Add("Old").Items.Add(null);
        inbox.Items.Add(MO.OlItemType.olNoteItem);
        ((MO.NoteItem)sub.Items.Add(MO.OlItemType.olNoteItem)).Save();
        // A folder the user made gets image index 2, not the Inbox's 6.
        Assert.Equal(2, LORLEVEX_Outlook_MAPIFolder.GetItemTypeImageIndex(sub));
        Assert.Equal(1, new LORLEVEX_Outlook_MAPIFolder(inbox).CountItems(false));
        // False counts the Inbox alone. True also goes down into Orders and Old, giving 3.
        Assert.Equal(3, new LORLEVEX_Outlook_MAPIFolder(inbox).CountItems(true));
        // Orders holds a saved mail and a saved note, and only the mail is returned.
        Assert.Single(new LORLEVEX_Outlook_MAPIFolder(sub).GetMailItems());

        // With nothing selected the result is null. After the mail is selected, the same object
        // comes back.
        Assert.Null(app.GetEmailSelectedInExplorer());
        outlook.ActiveExplorer().AddToSelection(mail);
        Assert.Same(mail, app.GetEmailSelectedInExplorer());
    }

    [Fact]
    public void ContactFieldsSetReadListedAndMerged()
    {
        MO.ContactItem from = NewItem<MO.ContactItem>(MO.OlDefaultFolders.olFolderContacts);
        MO.ContactItem to = NewItem<MO.ContactItem>(MO.OlDefaultFolders.olFolderContacts);
        LORLEVEX_Outlook_ContactItem wrapped = new LORLEVEX_Outlook_ContactItem(from);
        Assert.True(wrapped.SetContactField("First Name", "Ann"));
        // The date is given as text and read with the en-GB culture.
        Assert.True(wrapped.SetContactField("Birthday", "05 Mar 1980"));
        Assert.True(wrapped.SetContactField("Gender", "olFemale"));
        Assert.True(wrapped.SetContactField("Job Title", "Chief\r\nBuyer"));
        // A lower-case name without spaces still returns True, but FirstName keeps its earlier
        // value, as the next reads show.
        Assert.True(wrapped.SetContactField("firstname", "ignored"));
        Assert.True(wrapped.SetContactField("Company Main Telephone Number", "0113 496 0000"));
        Assert.Equal("0113 496 0000", LORLEVEX_Outlook_ContactItem.GetContactField(from, "Company Main Telephone Number", app, null));
        // Reading also accepts the field name without its space.
        Assert.Equal("Ann", LORLEVEX_Outlook_ContactItem.GetContactField(from, "FirstName", app, null));
        // The Sortable form writes the date as yyyyMMdd.
        Assert.Equal("19800305", LORLEVEX_Outlook_ContactItem.GetContactField(from, "Birthday: Sortable", app, null));
        Assert.Equal("olFemale", LORLEVEX_Outlook_ContactItem.GetContactField(from, "Gender", app, null));
        // Unset date fields and an empty address give an empty string. An unknown field name gives
        // an "Unknown field" message instead.
        Assert.Equal("", LORLEVEX_Outlook_ContactItem.GetContactField(from, "Anniversary", app, null));
        Assert.Equal("", LORLEVEX_Outlook_ContactItem.GetContactField(from, "Spouse", app, null, true));
        Assert.Equal("Unknown field: Nope", LORLEVEX_Outlook_ContactItem.GetContactField(from, "Nope", app, null));
        Assert.Equal("", LORLEVEX_Outlook_ContactItem.GetContactField(from, "PrimaryAddress", app, null));

        // The three flags pick different lists: the first set holds display names such as Job
        // Title but not Size, the second holds TelephoneNumbers.
        Assert.Contains("Job Title", LORLEVEX_Outlook_ContactItem.GetFields(true, false, false));
        Assert.DoesNotContain("Size", LORLEVEX_Outlook_ContactItem.GetFields(true, false, false));
        Assert.Contains("TelephoneNumbers", LORLEVEX_Outlook_ContactItem.GetFields(false, true, true));

        to.JobTitle = "Buyer";
        // Empty fields on the target are filled from the source. Where the target already has a
        // value it keeps it, and the source value goes into a conflict note in Body under today's
        // date. The line break in the job title becomes a space there. One contact is left in the
        // folder afterwards.
        LORLEVEX_Outlook_ContactItem.MergeContacts(app, from, to, true);
        Assert.Equal("Ann", to.FirstName);
        Assert.Equal("Buyer", to.JobTitle);
        Assert.Equal("0113 496 0000", to.CompanyMainTelephoneNumber);
        Assert.Equal(string.Format("CONFLICTS OCCURRED DURING DUPLICATION ON {0:dd MMM yyyy}\r\nField 'Gender' had value 'olFemale' in duplicated version.\r\nField 'Job Title' had value 'Chief Buyer' in duplicated version.", DateTime.Today), to.Body);
        Assert.Equal(1, app.GetDefaultFolder(MO.OlDefaultFolders.olFolderContacts).Items.Count);
    }

    [Fact]
    public void AppointmentTaskJournalAndAttachmentFieldsRead()
    {
        MO.MAPIFolder calendar = app.GetDefaultFolder(MO.OlDefaultFolders.olFolderCalendar);
        MO.AppointmentItemClass appointment = (MO.AppointmentItemClass)calendar.Items.Add(null);
        appointment.Location = "Leeds";
        appointment.Start = new DateTime(2024, 3, 5, 9, 30, 0);
        appointment.Recipients.Add("Ann").Address = "ann@example.com";
        appointment.Attachments.Add("notes.txt");
        Assert.Equal("Leeds", LORLEVEX_Outlook_AppointmentItem.GetAppointmentField(appointment, "Location", app, null));
        // Start is written as day, short month, year and a 24-hour time.
        Assert.Equal("05 Mar 2024 09:30:00", LORLEVEX_Outlook_AppointmentItem.GetAppointmentField(appointment, "Start", app, null));
        // Parent gives the folder path, starting with two backslashes.
        Assert.Equal("\\\\Personal Folders\\Calendar", LORLEVEX_Outlook_AppointmentItem.GetAppointmentField(appointment, "Parent", app, null));
        Assert.Equal("Ann <ann@example.com>", LORLEVEX_Outlook_AppointmentItem.GetAppointmentField(appointment, "Recipients", app, null));
        Assert.Equal("notes.txt", LORLEVEX_Outlook_AppointmentItem.GetAppointmentField(appointment, "First Attachment Name", app, null));
        // An unset time gives an empty string. Booleans are written as Yes or No.
        Assert.Equal("", LORLEVEX_Outlook_AppointmentItem.GetAppointmentField(appointment, "Reply Time", app, null));
        Assert.Equal("No", LORLEVEX_Outlook_AppointmentItem.GetAppointmentField(appointment, "All Day Event", app, null));
        Assert.Contains("Start: Sortable", LORLEVEX_Outlook_AppointmentItem.GetFields(true, false, false));

        MO.TaskItemClass task = (MO.TaskItemClass)app.GetDefaultFolder(MO.OlDefaultFolders.olFolderTasks).Items.Add(null);
        task.PercentComplete = 40;
        task.Recipients.Add("Bob").Address = "bob@example.com";
        // Sortable pads to a fixed width: 40 becomes "040" here, and the journal's duration of 12
        // becomes "000012".
        Assert.Equal("040", LORLEVEX_Outlook_TaskItem.GetTaskField(task, "Percent Complete: Sortable", app, null));
        // A new task reports the olTaskNotStarted name, and RecipientAddresses lists only the
        // address.
        Assert.Equal("olTaskNotStarted", LORLEVEX_Outlook_TaskItem.GetTaskField(task, "Status", app, null));
        Assert.Equal("bob@example.com", LORLEVEX_Outlook_TaskItem.GetTaskField(task, "RecipientAddresses", app, null));
        Assert.Equal("", LORLEVEX_Outlook_TaskItem.GetTaskField(task, "Due Date", app, null));

        MO.JournalItemClass journal = (MO.JournalItemClass)app.GetDefaultFolder(MO.OlDefaultFolders.olFolderJournal).Items.Add(null);
        journal.Type = "Phone call";
        journal.Duration = 12;
        Assert.Equal("Phone call", LORLEVEX_Outlook_JournalItem.GetJournalField(journal, "Type", app, null));
        Assert.Equal("000012", LORLEVEX_Outlook_JournalItem.GetJournalField(journal, "Duration: Sortable", app, null));
        // The journal has no attachments, so the count is written as 0.
        Assert.Equal("0", LORLEVEX_Outlook_JournalItem.GetJournalField(journal, "Attachments: Count", app, null));

        // notes.txt was added first, so this attachment has index 2.
        MO.Attachment attachment = appointment.Attachments.Add("report.zzq", null, null, "Report");
        // The name field gives the display name, the file-name field gives the file. An
        // unregistered extension gets the "<ext> File" type, and Size is empty.
        Assert.Equal("Report", LORLEVEX_Outlook_Attachment.GetAttachmentField(attachment, "First Attachment Name", app));
        Assert.Equal("report.zzq", LORLEVEX_Outlook_Attachment.GetAttachmentField(attachment, "FirstAttachmentFileName", app));
        Assert.Equal("2", LORLEVEX_Outlook_Attachment.GetAttachmentField(attachment, "AttachmentIndex", app));
        Assert.Equal("zzq File", LORLEVEX_Outlook_Attachment.GetAttachmentField(attachment, "FirstAttachmentType", app));
        Assert.Equal("", LORLEVEX_Outlook_Attachment.GetAttachmentField(attachment, "Size", app));
    }

    [Fact]
    public void MakeOutlookConvertersMatchExactNamesAndFallBack()
    {
        // Day-first under en-GB. Empty or unreadable text gives the same fixed fallback date.
        Assert.Equal(new DateTime(1980, 3, 5), LORLEVEX_Outlook_Application.MakeOutlookDate("05/03/1980"));
        Assert.Equal(new DateTime(4501, 1, 1), LORLEVEX_Outlook_Application.MakeOutlookDate(""));
        Assert.Equal(new DateTime(4501, 1, 1), LORLEVEX_Outlook_Application.MakeOutlookDate("soon"));
        Assert.Equal(MO.OlGender.olMale, LORLEVEX_Outlook_Application.MakeOutlookGender("olMale"));
        // Enum names must match exactly, including case, so "olmale" falls back to olUnspecified.
        // Each converter has its own fallback for null, empty or unknown text, and a name without
        // the "ol" prefix counts as unknown.
        Assert.Equal(MO.OlGender.olUnspecified, LORLEVEX_Outlook_Application.MakeOutlookGender("olmale"));
        Assert.Equal(MO.OlImportance.olImportanceHigh, LORLEVEX_Outlook_Application.MakeOutlookImportance("olImportanceHigh"));
        Assert.Equal(MO.OlImportance.olImportanceNormal, LORLEVEX_Outlook_Application.MakeOutlookImportance(null));
        Assert.Equal(MO.OlRemoteStatus.olMarkedForDelete, LORLEVEX_Outlook_Application.MakeOutlookRemoteStatus("olMarkedForDelete"));
        Assert.Equal(MO.OlRemoteStatus.olUnMarked, LORLEVEX_Outlook_Application.MakeOutlookRemoteStatus("x"));
        Assert.Equal(MO.OlMailingAddress.olHome, LORLEVEX_Outlook_Application.MakeOutlookMailingAddress("olHome"));
        Assert.Equal(MO.OlMailingAddress.olNone, LORLEVEX_Outlook_Application.MakeOutlookMailingAddress(""));
        Assert.Equal(MO.OlSensitivity.olPrivate, LORLEVEX_Outlook_Application.MakeOutlookSensitivity("olPrivate"));
        Assert.Equal(MO.OlSensitivity.olNormal, LORLEVEX_Outlook_Application.MakeOutlookSensitivity("Private"));
        // Case does not matter for "YES", but an abbreviation such as "y" is false.
        Assert.True(LORLEVEX_Outlook_Application.YesNoToBool("YES"));
        Assert.False(LORLEVEX_Outlook_Application.YesNoToBool("y"));
    }

    [Fact]
    public void ItemTypeImagesHoldThirtyOneKeyedImages()
    {
        var images = app.UI.GetItemTypeImages();
        // Keys are file names. Index 6 is the Inbox image that GetItemTypeImageIndex returned for
        // the Inbox earlier.
        Assert.Equal(31, images.Images.Count);
        Assert.Equal("inbox.bmp", images.Images.Keys[6]);
        Assert.Equal("Email_address.BMP", images.Images.Keys[30]);
    }

    [Fact]
    public void WordDocumentWrittenGivenTableWithBoldRowAndSaved()
    {
        LORLEVEX_Word_Application word = new LORLEVEX_Word_Application();
        LORLEVEX_Word_Document document = word.AddDocument();
        Assert.Same(document, word.ActiveDocument);
        document.WriteToEnd("Hello ");
        document.WriteToEnd("World");
        Assert.Equal("Hello World", document.GetRange().Text);
        // "Hello " is six characters, so the range from offset 6 to -1 (the end) holds only World.
        Assert.Equal("World", document.GetRange(6, -1).Text);

        // The table goes at the end. Text written afterwards goes after the table, which is why
        // Bye comes last in the saved file.
        LORLEVEX_Word_Table table = document.GetEndRange().AddTable(2, 3);
        document.WriteToEnd("Bye");
        // Cells are numbered from 1 and given as row, then column.
        table.GetCell(1, 1).Text = "Name";
        table.GetCell(1, 2).Text = "Qty";
        table.GetCell(2, 1).Text = "Ann";
        table.SetRowBold(1, true);
        Assert.Equal(2, table.RowCount);
        Assert.Equal(3, table.ColumnCount);
        // Bold is Word's integer flag: 1 on the bolded row, 0 on the other.
        Assert.Equal(1, table.Rows[1].Range.Bold);
        Assert.Equal(0, table.Rows[2].Range.Bold);
        // The table has only 2 rows, so row 3 is out of range.
        Assert.Throws<ArgumentOutOfRangeException>(() => table.SetRowBold(3, true));

        string path = Path.Combine(Path.GetTempPath(), "lorlevex-" + Guid.NewGuid() + ".doc");
        document.Save(path);
        // Save writes plain text: each paragraph or table row ends with CRLF, and a row's cells
        // are joined by tabs. The empty third cell gives "Name\tQty\t".
        Assert.Equal("Hello World\r\nName\tQty\t\r\nAnn\t\t\r\nBye", File.ReadAllText(path));
        Assert.Equal(File.ReadAllText(path), word.OpenDocument(path).GetRange().Text);

        // A table put in at another range replaces its text, and text put in before it moves it on.
        LORLEVEX_Word_Document placed = word.AddDocument();
        placed.WriteToEnd("Hello World");
        // Offsets 5 to 6 cover the space in "Hello World". The one-cell table takes its place,
        // which is why the saved text splits into Hello, 42 and World.
        placed.GetRange(0).AddTable(placed.GetRange(5, 6), 1, 1).GetCell(1, 1).Text = "42";
        placed.GetRange(0).Text = "Oh ";
        placed.Save(path);
        Assert.Equal("Oh Hello\r\n42\r\nWorld", File.ReadAllText(path));
        File.Delete(path);
    }

    [Fact]
    public void WordChecksSpellingAndPicksFiles()
    {
        LORLEVEX_Word_Application word = new LORLEVEX_Word_Application();
        // Punctuation does not count as a misspelling.
        Assert.True(word.CheckSpelling("The quick brown fox, jumping.", false));
        Assert.False(word.CheckSpelling("The quikc brown fox", false));
        // With true, the all-capitals word passes. With false, it counts as a misspelling.
        Assert.True(word.CheckSpelling("Call XQZT now", true));
        Assert.False(word.CheckSpelling("Call XQZT now", false));

        // A folder of its own: Mono's dialog hangs reading the pipes that dotnet leaves in the temp folder.
        string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        string file = Path.Combine(folder, "pick.doc");
        File.WriteAllText(file, "");
        // Mono's open dialog takes the file name in its one editable combo box. It may start in a folder
        // that does not exist (Desktop), where Open refuses, so it goes to the file's folder first.
        AddInTests.Answer(() => Assert.Equal(file, word.SelectFileName()), dialog =>
        {
            // Both controls are picked by their own traits, because the dialog has a single
            // drop-down-style combo box and a single Open button.
            ComboBox name = dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button open = dialog.Controls.OfType<Button>().Single(b => b.Text == "Open");
            name.Text = folder;
            open.PerformClick();
            name.Text = file;
            // Posted with BeginInvoke, so the second Open runs on the dialog's message loop after
            // this callback has returned.
            dialog.BeginInvoke(new Action(open.PerformClick));
            return DialogResult.None;
        });
        // Cancelling gives an empty file name.
        AddInTests.Answer(() => Assert.Equal("", word.SelectFileName()), dialog => DialogResult.Cancel);
        Directory.Delete(folder, true);
    }

    [Fact]
    public void ExcelCellTextBoldAutoFitReferencesPastZAndPivotLookUp()
    {
        XL.WorksheetClass sheet = new XL.WorksheetClass();
        XL.PivotTable pivot = ((XL.PivotTables)sheet.PivotTables(null)).Add(null, "A10", "Sales");
        LORLEVEX_Excel_Worksheet worksheet = new LORLEVEX_Excel_Worksheet(null, sheet);
        // Letters go on base-26 with no zero digit: 27 is AA, and 703 gives A three times (703 - 1
        // = 702, 702 % 26 = 0 → A, 702 / 26 = 27; 27 - 1 = 26 → A, 26 / 26 = 1; 1 - 1 = 0 → A).
        Assert.Equal("Z", worksheet.GetColumnReference(26));
        Assert.Equal("AA", worksheet.GetColumnReference(27));
        Assert.Equal("AZ", worksheet.GetColumnReference(52));
        Assert.Equal("AAA", worksheet.GetColumnReference(703));
        // GetCellReference takes the row first, then the column: row 3, column 702 gives ZZ3.
        Assert.Equal("ZZ3", worksheet.GetCellReference(3, 702));

        // Row 2, column 28 is cell AB2, as the direct range read below confirms.
        worksheet.SetCellText(2, 28, "Quarterly total");
        worksheet.SetCellBold(2, 28, true);
        Assert.Equal("Quarterly total", sheet.get_Range("AB2", null).Value2);
        Assert.Equal(true, sheet.get_Range("AB2", null).Font.Bold);
        Assert.Equal(false, worksheet.GetRange(1, 28).Font.Bold);
        worksheet.AutoFitColumns(3, 28);
        // Only column 28, which holds the text, is widened. Column 27 keeps the default width of
        // 8.43.
        Assert.Equal(15.0, worksheet.GetRange(1, 28).ColumnWidth);
        Assert.Equal(8.43, worksheet.GetRange(1, 27).ColumnWidth);

        // The wrapper returned holds the same PivotTable object. A pivot table that is not on the
        // sheet gives null.
        Assert.Same(pivot, worksheet.FindPivotTable(pivot).excel_pivottable);
        Assert.Null(worksheet.FindPivotTable(new XL.PivotTable()));
    }

    [Fact]
    public void CWFileTypes3ReadsFileTypesFromRegistryAndMatchesFiles()
    {
        // The extension key's default value names a class, and that class key's default value is
        // the description shown.
        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(".lvxt")) key.SetValue("", "Lorlevex.Test");
        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey("Lorlevex.Test")) key.SetValue("", "Lorlevex test file");
        using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(".lvxe")) key.SetValue("", "Lorlevex.Empty");
        // The extension is matched without regard to case, and the folder part of the path is
        // ignored.
        Assert.Equal("Lorlevex test file", CWFileTypes3.GetFileType("c:\\data\\a.LVXT"));
        // An extension whose class has no key, or an unknown extension, falls back to "<ext>
        // File".
        Assert.Equal("lvxe File", CWFileTypes3.GetFileType("a.lvxe"));
        Assert.Equal("zzq File", CWFileTypes3.GetFileType("a.zzq"));
        // Extender is stored without its dot. An entry with no image has an ImageIndex of -1.
        CWFileTypeInformation3 info = CWFileTypes3.GetFileTypes(false).FileTypes.Single(f => f.Extender == "lvxt");
        Assert.Equal("Lorlevex test file", info.Description);
        Assert.Equal(-1, info.ImageIndex);
        // Removes the three keys again, so other tests and later runs do not see them.
        foreach (string key in new[] { ".lvxt", "Lorlevex.Test", ".lvxe" }) Registry.ClassesRoot.DeleteSubKeyTree(key);

        string a = Path.GetTempFileName(), b = Path.GetTempFileName(), c = Path.GetTempFileName();
        File.WriteAllText(a, new string('x', 300) + "end");
        File.WriteAllText(b, new string('x', 300) + "end");
        File.WriteAllText(c, new string('x', 300) + "eNd");
        Assert.True(CWFileTypes3.FileMatch(a, b));
        // The files differ only in the case of one letter after 300 characters. The comparison
        // therefore reads past that point and treats case as a difference.
        Assert.False(CWFileTypes3.FileMatch(a, c));
        File.AppendAllText(c, "!");
        // Once c is also a different length, the files still do not match.
        Assert.False(CWFileTypes3.FileMatch(a, c));
        foreach (string f in new[] { a, b, c }) File.Delete(f);
    }
}
