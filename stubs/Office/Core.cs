// Stands in for the Office command-bar object model (Microsoft.Office.Core): menu bars, their
// controls, buttons with Click events, popups, combo boxes and the file dialog. Plain in-memory
// objects; only the members the code calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Core
{
    public enum MsoControlType { msoControlButton = 1, msoControlComboBox = 4, msoControlPopup = 10 }
    public enum MsoButtonStyle { msoButtonCaption = 2, msoButtonIconAndCaption = 3 }
    public enum MsoFileDialogType { msoFileDialogFilePicker = 3, msoFileDialogFolderPicker = 4 }

    public delegate void _CommandBarsEvents_OnUpdateEventHandler();
    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    /// <summary>The bars of one window. The host calls FireOnUpdate where Office raises OnUpdate.</summary>
    public class CommandBars : IEnumerable
    {
        private List<CommandBar> bars = new List<CommandBar>();
        public CommandBar ActiveMenuBar { get; private set; }
        public event _CommandBarsEvents_OnUpdateEventHandler OnUpdate;

        internal void Add(string Name, bool MenuBar)
        {
            CommandBar bar = new CommandBar { Name = Name };
            bars.Add(bar);
            if (MenuBar) ActiveMenuBar = bar;
        }

        public IEnumerator GetEnumerator() { return bars.GetEnumerator(); }

        public void FireOnUpdate()
        {
            if (OnUpdate != null) OnUpdate();
        }
    }

    public class CommandBar
    {
        public string Name { get; set; }
        public CommandBarControls Controls { get; private set; }
        public CommandBar() { Controls = new CommandBarControls(); }

        /// <summary>First control matching the given type and tag; Visible true skips hidden ones, Recursive searches popups.</summary>
        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible, object Recursive)
        {
            // The Id argument is ignored in this stub, so only type, tag and visibility are
            // matched, unlike Office, where FindControl also matches a control by its Id.
            return Controls.Find(Type as MsoControlType?, Tag as string, Visible is bool && (bool)Visible, Recursive is bool && (bool)Recursive);
        }
    }

    public class CommandBarControls : IEnumerable
    {
        private List<CommandBarControl> controls = new List<CommandBarControl>();

        /// <summary>Before is the 1-based position to insert at; missing appends.</summary>
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            MsoControlType type = Type is MsoControlType ? (MsoControlType)Type : MsoControlType.msoControlButton;
            CommandBarControl control;
            if (type == MsoControlType.msoControlPopup) control = new CommandBarPopup();
            else if (type == MsoControlType.msoControlComboBox) control = new CommandBarComboBox();
            else control = new CommandBarButton();
            control.Type = type;
            control.Parent = this;
            int pos = Before is int ? Math.Max(1, Math.Min((int)Before, controls.Count + 1)) : controls.Count + 1;
            controls.Insert(pos - 1, control);
            return control;
        }

        public int Count { get { return controls.Count; } }
        public IEnumerator GetEnumerator() { return controls.ToArray().GetEnumerator(); }
        internal void Remove(CommandBarControl control) { controls.Remove(control); }

        internal CommandBarControl Find(MsoControlType? type, string tag, bool visibleOnly, bool recursive)
        {
            foreach (CommandBarControl c in controls)
            {
                if ((type == null || c.Type == type) && (tag == null || c.Tag == tag) && (!visibleOnly || c.Visible))
                    return c;
                CommandBarPopup popup = c as CommandBarPopup;
                if (recursive && popup != null)
                {
                    CommandBarControl found = popup.Controls.Find(type, tag, visibleOnly, true);
                    if (found != null) return found;
                }
            }
            return null;
        }
    }

    public class CommandBarControl
    {
        public string Caption { get; set; }
        public string Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public MsoControlType Type { get; internal set; }
        internal CommandBarControls Parent;

        public void Delete(object Temporary)
        {
            Parent.Remove(this);
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        public MsoButtonStyle Style { get; set; }
        public int FaceId { get; set; }
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        public void Execute()
        {
            bool cancelDefault = false;
            if (Click != null) Click(this, ref cancelDefault);
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        public CommandBarControls Controls { get; private set; }
        public CommandBarPopup() { Controls = new CommandBarControls(); }
    }

    public class CommandBarComboBox : CommandBarControl
    {
        private List<string> items = new List<string>();
        /// <summary>
        /// Index is ignored and the text is always appended to the end, unlike Office, where
        /// AddItem inserts the entry at the given position.
        /// </summary>
        public void AddItem(string Text, object Index) { items.Add(Text); }
    }

    /// <summary>Shows a WinForms open-file or folder dialog; Show returns -1 on OK and 0 on cancel.</summary>
    public class FileDialog
    {
        private MsoFileDialogType type;
        public FileDialogSelectedItems SelectedItems { get; private set; }
        public FileDialog(MsoFileDialogType type) { this.type = type; SelectedItems = new FileDialogSelectedItems(); }

        public int Show()
        {
            SelectedItems.items.Clear();
            if (type == MsoFileDialogType.msoFileDialogFolderPicker)
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return 0;
                    SelectedItems.items.Add(dialog.SelectedPath);
                }
            }
            else
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return 0;
                    SelectedItems.items.Add(dialog.FileName);
                }
            }
            return -1;
        }
    }

    public class FileDialogSelectedItems
    {
        internal List<string> items = new List<string>();
        public int Count { get { return items.Count; } }
        public string Item(int Index) { return items[Index - 1]; }
    }
}
