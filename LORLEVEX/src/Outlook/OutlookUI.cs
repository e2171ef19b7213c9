/*
 * Loads an image list from the form's resources, with keys naming folder-type bitmaps and mostly
 * their disabled variants, and hands it to other code through an accessor.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace LORLEVEX.Outlook
{
    public class OutlookUI : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList ItemTypeImages;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutlookUI));
            this.ItemTypeImages = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // ItemTypeImages
            // 
            this.ItemTypeImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ItemTypeImages.ImageStream")));
            this.ItemTypeImages.TransparentColor = System.Drawing.Color.Transparent;
            this.ItemTypeImages.Images.SetKeyName(0, "folders.bmp");
            this.ItemTypeImages.Images.SetKeyName(1, "folders_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(2, "folder.bmp");
            this.ItemTypeImages.Images.SetKeyName(3, "folder_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(4, "personalfolders.bmp");
            this.ItemTypeImages.Images.SetKeyName(5, "personalfolders_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(6, "inbox.bmp");
            this.ItemTypeImages.Images.SetKeyName(7, "inbox_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(8, "outbox.bmp");
            this.ItemTypeImages.Images.SetKeyName(9, "outbox_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(10, "sentitems.bmp");
            this.ItemTypeImages.Images.SetKeyName(11, "sentitems_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(12, "junkemail.bmp");
            this.ItemTypeImages.Images.SetKeyName(13, "junkemail_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(14, "calendar.bmp");
            this.ItemTypeImages.Images.SetKeyName(15, "calendar_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(16, "Contact.BMP");
            this.ItemTypeImages.Images.SetKeyName(17, "contact_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(18, "journal.bmp");
            this.ItemTypeImages.Images.SetKeyName(19, "journal_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(20, "notes.bmp");
            this.ItemTypeImages.Images.SetKeyName(21, "notes_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(22, "task.BMP");
            this.ItemTypeImages.Images.SetKeyName(23, "task_disabled.BMP");
            this.ItemTypeImages.Images.SetKeyName(24, "deleteditems.bmp");
            this.ItemTypeImages.Images.SetKeyName(25, "deleteditems_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(26, "drafts.bmp");
            this.ItemTypeImages.Images.SetKeyName(27, "drafts_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(28, "searchfolders.bmp");
            this.ItemTypeImages.Images.SetKeyName(29, "searchfolders_disabled.bmp");
            this.ItemTypeImages.Images.SetKeyName(30, "Email_address.BMP");
            // 
            // OutlookUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.Name = "OutlookUI";
            this.Text = "UI";
            this.ResumeLayout(false);
        }

        public OutlookUI() 
        {
            InitializeComponent();
        }

        /// <summary>
        /// The list is created inside components, so disposing the form also disposes it; callers
        /// must not use it afterwards.
        /// </summary>
        public ImageList GetItemTypeImages()
        {
            return ItemTypeImages;
        }
    }
}
