/*
 * Keeps a phone number as given, along with a copy stripped of spaces and parentheses, plus
 * country text and a mobile flag.
 */
using System;
using System.Text;

namespace PR1004___Outlook_Tools
{
    public class CWPhoneNumber
    {
        public bool Mobile;

        public string Number = "";
        public string RawNumber = "";
        public string Country = "";

        public CWPhoneNumber()
        {
        }

        public CWPhoneNumber(string Number, string Country, bool Mobile)
        {
            this.Number = Number;
            this.RawNumber = GetRawNumber(Number);
            this.Country = Country;
            this.Mobile = Mobile;
        }

        /// <summary>
        /// Only spaces and parentheses are removed, so "(01) 234-5" becomes "01234-5"; dashes and
        /// plus signs stay.
        /// </summary>
        public static string GetRawNumber(string FormattedNumber)
        {
            StringBuilder sb = new StringBuilder(FormattedNumber);
            sb.Replace(" ", "");
            sb.Replace("(", "");
            sb.Replace(")", "");
            return sb.ToString();
        }
    }
}
