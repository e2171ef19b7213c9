/*
 * Sets up the add-in's Outlook menu and runs its tools as chains of modal dialogs. Startup wraps
 * Outlook's application, checks the licence and fills an "Outlook Tools" menu, and AddItem ties
 * each button's click to a handler. The export and sort entries build a new ActionDetails in
 * NewAction and pass it to EditAction. EditAction shows the steps chosen by GetStep and saves the
 * action only when the last step is passed. The saved-actions dialog reuses EditAction through
 * CallAction, while the anti-spam entry loads, edits and saves its own options.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CyreRex;
using LORLEVEX.Outlook;
using Outlook = Microsoft.Office.Interop.Outlook;
using Office = Microsoft.Office.Core;

namespace PR1004___Outlook_Tools
{
    /// <summary>
    /// The add-in's start: Outlook calls Startup with its application. The licence decides which
    /// tools the add-in's menu offers; each menu handler can also be called on its own.
    /// </summary>
    public class ThisAddIn
    {
        public static readonly CWProgramVersion VERSION = new CWProgramVersion(1, 0);

        public LORLEVEX_Outlook_Application app;
        public LicenceNoUI licence = new LicenceNoUI();
        public Office.CommandBarPopup menu;

        public void Startup(Outlook.Application application)
        {
            app = new LORLEVEX_Outlook_Application(application);
            // ObtainLicence is called only when no valid licence file is found. If neither
            // succeeds, the tool entries are left out, but Purchase and Check for update are still
            // added.
            bool licensed = licence.CheckValidLicenceFile() || licence.ObtainLicence();

            menu = app.AddMenuBar("Outlook Tools", "Outlook Tools");
            // Being licensed is not enough: IsEnabled must also hold for the tools to appear.
            if (licensed && licence.IsEnabled())
            {
                AddItem("Export e-mails", delegate { NewAction("Export e-mails", ActionCommand.Email_SmartExport, Outlook.OlItemType.olMailItem, 6); });
                AddItem("Export contacts", delegate { NewAction("Export contacts", ActionCommand.Contact_SmartExport, Outlook.OlItemType.olContactItem, 16); });
                AddItem("Export tasks", delegate { NewAction("Export tasks", ActionCommand.Task_SmartExport, Outlook.OlItemType.olTaskItem, 22); });
                AddItem("Export journal entries", delegate { NewAction("Export journal entries", ActionCommand.Journal_SmartExport, Outlook.OlItemType.olJournalItem, 18); });
                AddItem("Sort e-mails to subfolders", delegate { NewAction("Sort e-mails to subfolders", ActionCommand.Email_SortToSubFolders, Outlook.OlItemType.olMailItem, 6); });
                AddItem("Saved actions", ShowSavedActions);
                AddItem("Anti-spam options", ShowAntiSpamOptions);
            }
            // This check is made apart from licensed, so Register can appear whether or not the
            // tools do.
            if (licence.ReadLicenceFile())
            {
                AddItem("Register", delegate { licence.RegisterNow(); });
            }
            AddItem("Purchase", licence.Purchase);
            AddItem("Check for update", licence.CheckForUpdate);
        }

        private void AddItem(string Caption, Action OnClick)
        {
            Office.CommandBarButton button = app.AddMenuItem(menu, Caption);
            // The button's Click signature is adapted to a plain Action, and CancelDefault is left
            // untouched.
            button.Click += delegate(Office.CommandBarButton Ctrl, ref bool CancelDefault) { OnClick(); };
        }

        /// <summary>
        /// A new action is named after its title; it is saved once its steps are done.
        /// </summary>
        public bool NewAction(string Title, ActionCommand Command, Outlook.OlItemType ItemType, int ImageIndex)
        {
            ActionDetails ad = new ActionDetails(Title, Command);
            ad.Name = Title;
            ad.ItemType = ItemType;
            ad.ImageIndex = ImageIndex;
            return EditAction(ad);
        }

        /// <summary>
        /// Runs the action's steps in order: Next stores the step's choices and moves on, Back
        /// returns to the step before, Cancel leaves the action unsaved.
        /// </summary>
        public bool EditAction(ActionDetails ad)
        {
            // There are exactly two steps, 0 and 1, and reaching 2 ends the loop. Yes counts as
            // Next, No as Back, and any other result as Cancel. For example, Yes, No, Yes, Yes
            // goes 0→1→0→1→2 and then saves.
            int step = 0;
            while (step < 2)
            {
                Action<ActionDetails> updateOptions;
                // A fresh dialog is built from ad on each pass and disposed when it closes.
                using (Form dialog = GetStep(step, ad, out updateOptions))
                {
                    DialogResult result = dialog.ShowDialog();
                    if (result == DialogResult.Yes)
                    {
                        // Choices are copied into ad only on Next, so going Back from a step does
                        // not keep that step's edits.
                        updateOptions(ad);
                        step++;
                    }
                    else if (result == DialogResult.No)
                    {
                        // Back on the first step stays at step 0 and shows it again.
                        step = Math.Max(0, step - 1);
                    }
                    else
                    {
                        // This return skips Save, but choices already copied into ad by earlier
                        // steps stay in that object.
                        return false;
                    }
                }
            }
            ad.Save();
            return true;
        }

        /// <summary>
        /// The first step is the options dialog for the item kind; the second is the output file,
        /// or for sorting e-mails the subfolder for each address.
        /// </summary>
        private Form GetStep(int Step, ActionDetails ad, out Action<ActionDetails> UpdateOptions)
        {
            // The sort check must come before the general step-1 case, or a sort action would get
            // the file step.
            if (Step == 1 && ad.Command == ActionCommand.Email_SortToSubFolders)
            {
                // The current folder's e-mails are read each time step 1 is reached, not once per
                // action.
                SelectSubfolderMappingDialog mapping = new SelectSubfolderMappingDialog(2, app, GetCurrentFolderEmails(), ad);
                UpdateOptions = mapping.UpdateOptions;
                return mapping;
            }
            if (Step == 1)
            {
                SelectFileDialog file = new SelectFileDialog(2, ad);
                UpdateOptions = file.UpdateOptions;
                return file;
            }
            // For step 0, any kind other than contact, task or journal, mail included, gets the
            // e-mail options.
            switch (ad.ItemType)
            {
                case Outlook.OlItemType.olContactItem:
                    ContactOptionsDialog contact = new ContactOptionsDialog(1, ad);
                    UpdateOptions = contact.UpdateOptions;
                    return contact;
                case Outlook.OlItemType.olTaskItem:
                    TaskOptionsDialog task = new TaskOptionsDialog(1, ad);
                    UpdateOptions = task.UpdateOptions;
                    return task;
                case Outlook.OlItemType.olJournalItem:
                    JournalOptionsDialog journal = new JournalOptionsDialog(1, ad);
                    UpdateOptions = journal.UpdateOptions;
                    return journal;
                default:
                    EmailOptionsDialog email = new EmailOptionsDialog(1, ad);
                    UpdateOptions = email.UpdateOptions;
                    return email;
            }
        }

        /// <summary>
        /// Sender name and address of each e-mail in the explorer's current folder.
        /// </summary>
        private List<DataItem> GetCurrentFolderEmails()
        {
            List<DataItem> emails = new List<DataItem>();
            LORLEVEX_Outlook_MAPIFolder folder = new LORLEVEX_Outlook_MAPIFolder(app.GetActiveExplorer().CurrentFolder);
            foreach (Outlook.MailItem mail in folder.GetMailItems())
            {
                DataItem item = new DataItem();
                // Each DataItem holds two columns in this order: sender name at 0, address at 1.
                item.Columns.Add(mail.SenderName);
                item.Columns.Add(mail.SenderEmailAddress);
                emails.Add(item);
            }
            return emails;
        }

        public void ShowSavedActions()
        {
            using (SavedActionsDialog dialog = new SavedActionsDialog())
            {
                // CallAction is attached before ShowDialog, so an edit request from the list is
                // handled while that dialog is still open.
                dialog.CallAction += CallAction;
                dialog.ShowDialog();
            }
        }

        /// <summary>
        /// Edit and Edit-and-run open the action's steps again and save it.
        /// </summary>
        public void CallAction(object sender, CallActionEventArgs e)
        {
            // Any other run type does nothing here, and RunEditAction only reopens the steps and
            // saves; this method does not run the action.
            if (e.RunType == ActionRunType.EditAction || e.RunType == ActionRunType.RunEditAction)
            {
                EditAction(e.Action);
            }
        }

        public void ShowAntiSpamOptions()
        {
            AntiSpamOptions options = AntiSpamOptions.Load();
            // A null from Load gives a new default options object, so the dialog always has
            // options to show.
            if (options == null)
            {
                options = new AntiSpamOptions();
            }
            using (AntiSpamOptionsDialog dialog = new AntiSpamOptionsDialog(options))
            {
                // Nothing is saved unless OK is chosen; the dialog's values are then copied into
                // options before Save.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    dialog.UpdateOptions(options);
                    AntiSpamOptions.Save(options);
                }
            }
        }
    }
}
