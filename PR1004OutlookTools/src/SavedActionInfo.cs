/*
 * Describes a saved action by its file, loading that file to read the action's name and, if asked,
 * keeping the loaded details.
 */
using System;

namespace PR1004___Outlook_Tools
{
    public class SavedActionInfo
    {
        public string ActionName;
        public string ActionFileName;
        public ActionDetails Details;

        public SavedActionInfo()
        {
        }

        public SavedActionInfo(string FileName, bool StoreObject)
        {
            this.ActionFileName = FileName;
            try
            {
                ActionDetails action = ActionDetails.Load(FileName);
                this.ActionName = action.Name;
                if (StoreObject)
                {
                    this.Details = action;
                }
            }
            catch (Exception ex) { }
        }

    }
}
