// Tests of the add-in on the Outlook stand-in, through the handlers ThisAddIn puts on its menu.
// The add-in's files go to a temporary LocalApplicationData (XDG_DATA_HOME, with MONO_IOMAP=all);
// the modal dialogs it opens are answered in order by Answer, on the test's own thread.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LORLEVEX.Outlook;
using Microsoft.Win32;
using PR1004___Outlook_Tools;
using Xunit;
using COMMON = Microsoft.Office.Core;
using MO = Microsoft.Office.Interop.Outlook;

public class AddInTests : IDisposable
{
    /// <summary>
    /// Static so that the static constructor can use it; the Guid keeps this run's files apart from
    /// other runs in the shared temp folder.
    /// </summary>
    private static readonly string data = Path.Combine(Path.GetTempPath(), "addin-tests-" + Guid.NewGuid().ToString("N"));
    private readonly MO.Application outlook = new MO.Application();
    private readonly ThisAddIn addIn = new ThisAddIn();

    static AddInTests()
    {
        // The static constructor runs once, before the first test instance is made, so the
        // variable is set before any add-in code looks up its folder.
        Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
        // Windows holds a product ID, which the licence's machine code is made from where WMI is absent.
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion"))
        {
            // Written only when missing, so a value already in the registry is kept.
            if (key.GetValue("ProductID") == null)
                key.SetValue("ProductID", "55041-220-1234567-86304");
        }
    }

    public AddInTests()
    {
        // Handlers called directly, without Startup, need the add-in's application wrapper, here
        // built around the same outlook object that the tests inspect.
        addIn.app = new LORLEVEX_Outlook_Application(outlook);
    }

    public void Dispose()
    {
        // The folder may not exist when a test wrote nothing there.
        if (Directory.Exists(data))
            Directory.Delete(data, true);
    }

    /// <summary>
    /// Runs the handler and answers each modal form it opens, in order: an answer may fill the form
    /// in and returns the DialogResult that closes it (None leaves closing to a button it clicked).
    /// </summary>
    internal static void Answer(Action handler, params Func<Form, DialogResult>[] answers)
    {
        // Forms answered so far, in the order they appeared. A form stays listed after it closes,
        // so it is never answered twice, and the list's count picks the next answer.
        var seen = new System.Collections.Generic.List<Form>();
        // An exception thrown inside Tick would surface in the dialog's message loop, so it is
        // kept here and rethrown once the handler has returned.
        Exception failed = null;
        // A Windows Forms timer ticks on this thread, and only while a message loop runs, such as
        // the one a modal ShowDialog pumps; every 20 ms it looks for a new form.
        using (Timer timer = new Timer { Interval = 20 })
        {
            timer.Tick += delegate
            {
                // Forms already seen are skipped, so while an answered dialog is still open, a
                // dialog opened from it is the one picked.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !seen.Contains(f));
                if (form == null)
                    return;
                seen.Add(form);
                // Cancel is the default: after an answer has thrown, or once there are more forms
                // than answers, each new form is cancelled.
                DialogResult result = DialogResult.Cancel;
                try
                {
                    if (failed == null && seen.Count <= answers.Length)
                        result = answers[seen.Count - 1](form);
                }
                catch (Exception e)
                {
                    failed = e;
                }
                // None leaves the form open, for answers that close it through Click instead.
                if (result != DialogResult.None)
                    form.DialogResult = result;
                // A form beyond the answers fails the count below: close every form, so that the handler ends.
                if (seen.Count > answers.Length)
                    seen.Where(f => f.Visible).ToList().ForEach(f => f.DialogResult = DialogResult.Cancel);
            };
            // Started before the handler, which blocks inside its dialogs until they close.
            timer.Start();
            handler();
        }
        // Rethrown only after the timer is disposed, so a failed assertion inside an answer fails
        // the test with its own message.
        if (failed != null)
            throw failed;
        // Exactly as many modal forms must appear as answers were given; with no answers, the
        // handler must open none.
        Assert.Equal(answers.Length, seen.Count);
    }

    private static readonly Func<Form, DialogResult> Ok = f => DialogResult.OK;
    /// <summary>
    /// The step dialogs in these tests read Yes as Next and No as Back, as the NewAction test
    /// shows.
    /// </summary>
    private static readonly Func<Form, DialogResult> Next = f => DialogResult.Yes;

    private static T Find<T>(Form form, string name) where T : Control
    {
        // Searches nested controls as well. A name that is not there throws
        // IndexOutOfRangeException instead of giving null.
        return (T)form.Controls.Find(name, true)[0];
    }

    /// <summary>Clicks the button once the answering tick is over, as a user would.</summary>
    private static DialogResult Click(Form form, string button)
    {
        // BeginInvoke queues the click to run after the tick handler returns, inside the form's
        // own message loop. The click can then close the form or open a further dialog for the
        // next tick to answer.
        form.BeginInvoke(new Action(Find<Button>(form, button).PerformClick));
        return DialogResult.None;
    }

    private static string LicenceFile()
    {
        // The path where the tests expect the licence; a test that writes one must make its folder
        // first.
        return Path.Combine(data, "DrareNor", "CWOutlookTools", "licence.lic");
    }

    // 48 characters that read as a trial licence but whose machine code and checksum do not match.
    private const string FailingLicence = "010120000000ABCD1234000000000000000000000000FFFF";

    [Fact]
    public void StartupWithoutLicenceAsksServerWhichRefuses_OnlyPurchaseAndUpdateOffered()
    {
        // Startup opens two modal forms here, each answered with OK; afterwards no licence file
        // may exist.
        Answer(() => addIn.Startup(outlook), Ok, Ok);

        // Single also checks that Startup put exactly one control on the menu bar.
        COMMON.CommandBarPopup menu = (COMMON.CommandBarPopup)outlook.ActiveExplorer().CommandBars.ActiveMenuBar.Controls.Cast<COMMON.CommandBarControl>().Single();
        Assert.Equal("Outlook Tools", menu.Caption);
        Assert.Equal(new[] { "Purchase", "Check for update" }, menu.Controls.Cast<COMMON.CommandBarControl>().Select(c => c.Caption));
        Assert.False(File.Exists(LicenceFile()));
    }

    [Fact]
    public void LicenceFileFailingItsChecksIsRefused_RegisterRejectsCode_UpdateCheckRefused()
    {
        // WriteAllText does not create folders, so the licence folder is made first.
        Directory.CreateDirectory(Path.GetDirectoryName(LicenceFile()));
        // The trailing newline is trimmed in the comparison further down, which checks that the
        // refused registration left the file's content as it was.
        File.WriteAllText(LicenceFile(), FailingLicence + "\n");

        // Declining the trial download leaves only Register, Purchase and Check for update.
        Answer(() => addIn.Startup(outlook), f => DialogResult.Cancel);
        Assert.Equal(new[] { "Register", "Purchase", "Check for update" }, addIn.menu.Controls.Cast<COMMON.CommandBarControl>().Select(c => c.Caption));
        Assert.False(addIn.licence.IsLicenceValid());

        // Starts true, so the check below proves that RegisterNow ran and returned false.
        bool registered = true;
        Answer(() => registered = addIn.licence.RegisterNow(), f =>
        {
            // The first form must be the Register dialog, showing machine and serial values taken
            // from the licence file written above.
            Register form = Assert.IsType<Register>(f);
            Assert.Equal("ABCD1234", form.Machine);
            Assert.Equal("00000000", form.Serial);
            // This code must be refused; the OK that follows answers the second form.
            form.RegistrationCode = "0123456789ABCDEF";
            return DialogResult.OK;
        }, Ok);
        Assert.False(registered);
        Assert.False(addIn.licence.IsRegistered());
        Assert.Equal(FailingLicence, File.ReadAllText(LicenceFile()).Trim());

        // The method group is the handler; one OK answers the single form it opens.
        Answer(addIn.licence.CheckForUpdate, Ok);
    }

    [Fact]
    public void NewActionRunsStepsWithNextBackCancel_AndSavesTheAction()
    {
        // Four forms appear in turn. The options step is filled in and sent on, and the file step
        // is sent back with No. The options step must then show index 3 again before the file step
        // is completed. The Assert sits inside the handler, so the result is checked once all
        // forms have closed.
        Answer(() => Assert.True(addIn.NewAction("Export e-mails", ActionCommand.Email_SmartExport, MO.OlItemType.olMailItem, 6)),
            f => { Find<CheckBox>(f, "cbSort").Checked = true; Find<ComboBox>(f, "cbSortType").SelectedIndex = 3; return DialogResult.Yes; },
            f => { Assert.IsType<SelectFileDialog>(f); return DialogResult.No; },
            f => { Assert.Equal(3, Find<ComboBox>(f, "cbSortType").SelectedIndex); return DialogResult.Yes; },
            f => { Find<TextBox>(f, "tbFileName").Text = "mails.txt"; Assert.True(Find<Button>(f, "btnNext").Enabled); return DialogResult.Yes; });

        // Single also checks that exactly one action was saved.
        ActionDetails saved = SavedActionsDialog.GetSavedActions(true).Single().Details;
        Assert.Equal("Export e-mails", saved.Name);
        // Index 3 of cbSortType, picked above, comes back as sent_date.
        Assert.Equal(EmailSortType.sent_date, saved.emailSortType);
        Assert.Equal("mails.txt", saved.OutputFile);
        // A save that fails is reported.
        Answer(() => saved.SaveAs(Path.Combine(data, "missing", "action.sad")), f => { Assert.Equal("Failed to save action", f.Text); return DialogResult.OK; });

        // Each item kind opens its own options step; Cancel saves nothing.
        Assert.False(Cancelled<ContactOptionsDialog>(MO.OlItemType.olContactItem));
        Assert.False(Cancelled<TaskOptionsDialog>(MO.OlItemType.olTaskItem));
        Assert.False(Cancelled<JournalOptionsDialog>(MO.OlItemType.olJournalItem));
        // Still one saved action: the three cancelled runs added none.
        Assert.Single(SavedActionsDialog.GetSavedActions(false));
    }

    [Fact]
    public void ContactOptionsKeepOnlyTickedFilters_FileStepKeepsTheFormatsForcedOptions()
    {
        // AddColumnHeaders starts true, yet the file step is expected to show cbAddHeaders
        // unticked.
        ActionDetails ad = new ActionDetails("Export contacts", ActionCommand.Contact_SmartExport) { ItemType = MO.OlItemType.olContactItem, AddColumnHeaders = true };
        Answer(() => addIn.EditAction(ad),
            f =>
            {
                Find<ComboBox>(f, "cbSortType").SelectedIndex = 2;
                Find<ComboBox>(f, "cbFlagStatusType").SelectedIndex = 1;
                Find<CheckBox>(f, "cbSortReverse").Checked = true;
                return DialogResult.Yes;
            },
            f => { Assert.False(Find<CheckBox>(f, "cbAddHeaders").Checked); return DialogResult.Cancel; });
        // The sort and flag choices made in the options step come back as none and any, with an
        // empty sort field. The reverse tick is kept, even though the file step was cancelled.
        Assert.Equal(ContactSortType.none, ad.contactSortType);
        Assert.Equal("", ad.SortField);
        Assert.Equal(ContactFlagStatus.any, ad.ContactFlagStatus);
        Assert.True(ad.ReverseSort);
    }

    /// <summary>
    /// Runs NewAction for one item kind, checks that the first form is of type TStep and cancels
    /// it. Result starts true, so a false return shows that NewAction itself returned false.
    /// </summary>
    private bool Cancelled<TStep>(MO.OlItemType kind)
    {
        bool result = true;
        Answer(() => result = addIn.NewAction("Export", ActionCommand.Contact_SmartExport, kind, 16),
            f => { Assert.IsType<TStep>(f); return DialogResult.Cancel; });
        return result;
    }

    [Fact]
    public void SortToSubfoldersMapsSendersOfCurrentFolder_SavedActionsEditAndDelete()
    {
        // One mail from one sender in the current folder gives the mapping step a single row.
        MO.MailItemClass mail = (MO.MailItemClass)outlook.ActiveExplorer().CurrentFolder.Items.Add(MO.OlItemType.olMailItem);
        mail.SenderName = "Ann Lee";
        mail.SenderEmailAddress = "ann@example.org";
        mail.Save();

        // Next passes the first step as it is; the second answer ticks the sender's row and saves.
        Answer(() => addIn.NewAction("Sort e-mails to subfolders", ActionCommand.Email_SortToSubFolders, MO.OlItemType.olMailItem, 6), Next,
            f => { Find<ListView>(f, "lvMappings").Items[0].Checked = true; return DialogResult.Yes; });
        // The sender's address is kept as the key, and its display name becomes the folder name.
        SubFolderInfo mapping = SavedActionsDialog.GetSavedActions(true).Single().Details.SubFolders.Single();
        Assert.Equal("ann@example.org", mapping.EmailAddress);
        Assert.Equal("Ann Lee", mapping.FolderName);

        // Edit reopens the steps through CallAction, with the saved mapping ticked, and saves again.
        Answer(addIn.ShowSavedActions,
            f => { Find<ListView>(f, "lvActions").Items[0].Selected = true; return Click(f, "btnEdit"); }, Next,
            f => { ListView lv = Find<ListView>(f, "lvMappings"); Assert.True(lv.Items[0].Checked); ((SubFolderInfo)lv.Items[0].Tag).FolderName = "Friends"; return DialogResult.Yes; });
        // Read again from disk: the renamed folder must be in the saved action, and still only one
        // action may exist. The variable keeps the file name for the check after the delete.
        SavedActionInfo action = SavedActionsDialog.GetSavedActions(true).Single();
        Assert.Equal("Friends", action.Details.SubFolders.Single().FolderName);

        // Delete asks for confirmation, answered Yes, and must remove both the list entry and the
        // action's file.
        Answer(addIn.ShowSavedActions,
            f => { Find<ListView>(f, "lvActions").Items[0].Selected = true; return Click(f, "btnDelete"); },
            f => DialogResult.Yes);
        Assert.Empty(SavedActionsDialog.GetSavedActions(false));
        Assert.False(File.Exists(action.ActionFileName));
    }

    [Fact]
    public void AntiSpamOptionsStartNewAreSetInDialogAndSaved()
    {
        // Nothing saved yet: Load reports it, and the dialog starts from new options.
        Answer(addIn.ShowAntiSpamOptions, Ok, f =>
        {
            Assert.False(Find<CheckBox>(f, "cbEnableAntiSpam").Checked);
            Find<CheckBox>(f, "cbEnableAntiSpam").Checked = true;
            Find<ListBox>(f, "lbSpamSubjects").Items.Add("You have won");
            return DialogResult.OK;
        });
        // Cancelled, so the unticked cbJunkIfRelayed must not be saved.
        Answer(addIn.ShowAntiSpamOptions, f => { Find<CheckBox>(f, "cbJunkIfRelayed").Checked = false; return DialogResult.Cancel; });

        AntiSpamOptions options = AntiSpamOptions.Load();
        Assert.True(options.UseAntiSpam);
        // True although no dialog ticked it: the first dialog left it alone and the second was
        // cancelled.
        Assert.True(options.JunkIfRelayAddressesInList);
        Assert.Equal(new[] { "You have won" }, options.JunkSubjects);
    }

    [Fact]
    public void SendWarningOptionsSaveAndLoad()
    {
        // On a new profile the add-in's folder is not there yet.
        Assert.False(Directory.Exists(Path.Combine(data, "Company Works", "CWOutlookTools")));
        SendWarningOptions options = new SendWarningOptions { MaxRecipients = 3 };
        options.Recipients.Add("boss@example.org");
        // Run through Answer with no answers, so the test fails if Save opens any dialog.
        Answer(() => SendWarningOptions.Save(options));

        SendWarningOptions loaded = SendWarningOptions.Load();
        Assert.Equal(3, loaded.MaxRecipients);
        Assert.Equal(new[] { "boss@example.org" }, loaded.Recipients);
    }

    [Fact]
    public void OpenDatabaseOpensTheFileTheRegistryHolds()
    {
        // Kept outside the data folder, so it is deleted here rather than by Dispose.
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        try
        {
            CWDatabase3 db = new CWDatabase3 { DatabaseFileName = file };
            db.ExecuteQuery("CREATE TABLE System (SystemID TEXT, SystemValue TEXT)");
            // The row that the count below must find after the file is reopened.
            db.SetSystemData("LOT", "LOT0009", true);
            // The registry names the file; OpenDatabase(true) must open it without any dialog.
            CyreRex.CWRegistry.SetRegValue("database", file);
            Answer(() => Assert.True(db.OpenDatabase(true)));
            Assert.Equal(1, db.GetSingleInt("SELECT COUNT(*) FROM System"));
            db.CloseConnection();
        }
        finally
        {
            File.Delete(file);
        }
    }

    [Fact]
    public void CheckTreeViewTicksSubtreeOnStateImageClick_LockedNodesStay()
    {
        using (Form form = new Form())
        {
            CWCheckTreeView tree = new CWCheckTreeView { Dock = DockStyle.Fill };
            form.Controls.Add(tree);
            TreeNode parent = tree.Nodes.Add("Inbox");
            TreeNode child = parent.Nodes.Add("Work");
            TreeNode locked = parent.Nodes.Add("Archive");
            // Archive gets state image 2, the one this test treats as locked; the other nodes
            // start at 0.
            parent.StateImageIndex = child.StateImageIndex = 0;
            locked.StateImageIndex = 2;
            parent.Expand();
            // Shown so that the nodes have real bounds for the click position.
            form.Show();
            Assert.False(tree.AnyNodeSelected());

            TreeNode before = null;
            tree.BeforeCheck += (s, e) => before = e.Node;
            System.Drawing.Rectangle label = parent.Bounds;
            // OnMouseDown is protected, so reflection raises a left click 8 pixels left of the
            // parent's label, at its vertical middle, without moving a real mouse.
            typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, label.Left - 8, label.Top + label.Height / 2, 0) });

            Assert.Same(parent, before);
            // The click ticks the parent and its child Work, while Archive keeps image 2 and stays
            // out of the checked nodes.
            Assert.Equal(new[] { parent, child }, tree.GetCheckedNodes());
            Assert.Equal(2, locked.StateImageIndex);
            Assert.True(tree.AnyNodeSelected());
        }
    }

    [Fact]
    public void ListItemsAndHelpers()
    {
        EmailAddressData address = new EmailAddressData("Ann Lee", "ann@example.org", "Senders");
        Assert.Equal("Ann Lee <ann@example.org>", address.GetItemText());
        // Columns 0 and 1 are the name and the address; index 2, past them, gives ERROR.
        Assert.Equal(new[] { "Ann Lee", "ann@example.org", "ERROR" }, Enumerable.Range(0, 3).Select(address.GetColumnData));
        Assert.Equal("Email1Address", address.GetColumnContactData(1));

        AttachmentData attachment = new AttachmentData { FileName = "a.pdf", DisplayName = "Report", Sender = "Bob", Received = new DateTime(2024, 3, 5) };
        Assert.Equal("05 Mar 2024", attachment.GetColumnData(2));
        // GetColumnCount is one past the last column, so its header is ERROR.
        Assert.Equal("ERROR", attachment.GetColumnHeader(attachment.GetColumnCount()));

        // Spaces and brackets are dropped while + and - are kept: +44-(20) 7946 000 becomes
        // +44-207946000.
        Assert.Equal("+44-207946000", CWPhoneNumber.GetRawNumber("+44-(20) 7946 000"));
        // Addresses that differ only in case count as the same, whatever the other arguments; a
        // different address does not.
        Assert.True(new SubFolderInfo("ANN", "Ann@Example.org", "a", true).IsSameAs(new SubFolderInfo("ann", "ann@example.org", "b", false)));
        Assert.False(new SubFolderInfo("Ann", "ann@example.org", "a", true).IsSameAs(new SubFolderInfo("Ann", "bob@example.org", "a", true)));

        // A table shaped like a column schema, with one row per field.
        DataTable schema = new DataTable();
        schema.Columns.Add("COLUMN_NAME", typeof(string));
        schema.Columns.Add("ORDINAL_POSITION", typeof(int));
        schema.Columns.Add("DATA_TYPE", typeof(int));
        schema.Columns.Add("IS_NULLABLE", typeof(bool));
        schema.Columns.Add("COLUMN_HASDEFAULT", typeof(bool));
        schema.Rows.Add("ID", 1, 3, false, false);
        schema.Rows.Add("Name", 2, 130, true, false);
        CWDatabaseFieldInfo3 id = new CWDatabaseFieldInfo3(), name = new CWDatabaseFieldInfo3();
        id.LoadFromSchemaRow(schema.Rows[0]);
        name.LoadFromSchemaRow(schema.Rows[1]);
        Assert.Equal("ID", id.FieldName);
        // DATA_TYPE 3 is expected to give DBTYPE_I4.
        Assert.Equal(DBFieldType.DBTYPE_I4, id.FieldType);
        // Only ID is expected to count as a primary key.
        Assert.True(id.IsPrimaryKey());
        Assert.False(name.IsPrimaryKey());
    }
}
