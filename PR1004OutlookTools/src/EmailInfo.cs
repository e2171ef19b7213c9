/*
 * Plain holder for one email's fields; SendTime defaults to the local time at which the object is
 * created.
 */
using System;

namespace PR1004___Outlook_Tools
{
    public class EmailInfo
    {
        public DateTime SendTime = DateTime.Now;
        public string Sender = "";
        public string Recipients = "";
        public string Subject = "";
        public string Body = "";

        public EmailInfo()
        {
        }
    }
}
