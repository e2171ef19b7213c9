// Does Outlook's part for the add-in: creates the Outlook stand-in, starts the add-in, shows the
// add-in's menus in a window and fires the Click of the menu item picked.
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using PR1004___Outlook_Tools;
using Office = Microsoft.Office.Core;
using Outlook = Microsoft.Office.Interop.Outlook;

static class Program
{
    [STAThread]
    static void Main()
    {
        // Windows holds a product ID, which the add-in reads where WMI is not there.
        RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion");
        if (key.GetValue("ProductID") == null)
        {
            Random r = new Random();
            key.SetValue("ProductID", string.Format("{0:00000}-{1:000}-{2:0000000}-{3:00000}", r.Next(100000), r.Next(1000), r.Next(10000000), r.Next(100000)));
        }
        key.Close();

        Outlook.Application outlook = new Outlook.Application();
        new ThisAddIn().Startup(outlook);

        Form window = new Form();
        window.Text = "Outlook";
        window.Size = new System.Drawing.Size(640, 400);
        MenuStrip menus = new MenuStrip();
        foreach (Office.CommandBarControl control in outlook.ActiveExplorer().CommandBars.ActiveMenuBar.Controls)
        {
            menus.Items.Add(MenuItem(control));
        }
        window.MainMenuStrip = menus;
        window.Controls.Add(menus);
        Application.Run(window);
    }

    static ToolStripMenuItem MenuItem(Office.CommandBarControl control)
    {
        ToolStripMenuItem item = new ToolStripMenuItem(control.Caption);
        Office.CommandBarPopup popup = control as Office.CommandBarPopup;
        if (popup != null)
        {
            foreach (Office.CommandBarControl child in popup.Controls)
            {
                item.DropDownItems.Add(MenuItem(child));
            }
        }
        Office.CommandBarButton button = control as Office.CommandBarButton;
        if (button != null)
        {
            // Outlook carries on when an add-in's handler fails; the error is shown here.
            item.Click += delegate
            {
                try { button.Execute(); }
                catch (Exception e) { MessageBox.Show(e.Message, control.Caption); }
            };
        }
        return item;
    }
}
