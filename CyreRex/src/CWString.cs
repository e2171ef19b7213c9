using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;

namespace CyreRex
{
    /// <summary>
    /// The older string helpers. Text that does not read as the wanted type gives the default
    /// instead of throwing; StrToDate2 alone throws.
    /// </summary>
    public class CWString
    {
        public static int StrToInt(string Text)
        {
            return StrToInt(Text, 0);
        }
        /// <summary>
        /// A number with decimals is cut toward zero: "2.5" gives 2.
        /// </summary>
        public static int StrToInt(string Text, int Default)
        {
            return (int)StrToDouble(Text, Default);
        }

        public static double StrToDouble(string Text)
        {
            return StrToDouble(Text, 0);
        }
        public static double StrToDouble(string Text, double Default)
        {
            double val;
            if (double.TryParse(Text.Trim(), NumberStyles.Any, CultureInfo.CurrentCulture, out val)) return val;
            return Default;
        }

        /// <summary>
        /// Reads a number written with currency symbols or thousands separators too. Text that is
        /// not a number gives 0.
        /// </summary>
        public static double ParseNumber(string Text)
        {
            return StrToDouble(Text, 0);
        }

        public static DateTime StrToDate(string Text)
        {
            DateTime val;
            if (DateTime.TryParse(Text.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out val)) return val;
            return CWDateTime.UnassignedDate;
        }
        public static DateTime StrToDate2(string Text)
        {
            return DateTime.Parse(Text.Trim(), CultureInfo.CurrentCulture);
        }

        public static string ParseText(string text, ArrayList arrVariables)
        {
            return ParseText(text, arrVariables, null, null, null, null);
        }
        /// <summary>
        /// Variables are "name=value" entries, as CWDatabase.ParseFieldText's list form reads
        /// them; the first entry of a name wins. The text is then filled as CWString2.ParseText
        /// fills it.
        /// </summary>
        public static string ParseText(string text, ArrayList SystemVariables, ArrayList UserVariables, ArrayList ColumnData, ArrayList ColumnNames, DataRow row)
        {
            return CWString2.ParseText(text, ToDictionary(SystemVariables), ToDictionary(UserVariables), ToList(ColumnData), ToList(ColumnNames), row, null);
        }
        private static Dictionary<string, string> ToDictionary(ArrayList arr)
        {
            if (arr == null) return null;
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (object o in arr)
            {
                string itm = o.ToString();
                int idx = itm.IndexOf("=");
                if (idx > 0 && !dict.ContainsKey(itm.Substring(0, idx)))
                    dict.Add(itm.Substring(0, idx), itm.Substring(idx + 1));
            }
            return dict;
        }
        private static List<string> ToList(ArrayList arr)
        {
            if (arr == null) return null;
            List<string> list = new List<string>();
            foreach (object o in arr) list.Add(o.ToString());
            return list;
        }

        /// <summary>
        /// Meta codes are "[CODE:text]" with CODE one of UPPER, LOWER or TRIM; each is replaced
        /// by its text so changed. Any other bracketed text is left as it is.
        /// </summary>
        public static string ParseMetaCodes(string text)
        {
            int start = text.IndexOf("[");
            while (start != -1)
            {
                int end = text.IndexOf("]", start);
                if (end == -1) break;
                string code = text.Substring(start + 1, end - start - 1);
                int colon = code.IndexOf(":");
                string value = null;
                if (colon > 0)
                {
                    string arg = code.Substring(colon + 1);
                    switch (code.Substring(0, colon).ToUpper())
                    {
                        case "UPPER": value = arg.ToUpper(); break;
                        case "LOWER": value = arg.ToLower(); break;
                        case "TRIM": value = arg.Trim(); break;
                    }
                }
                if (value == null)
                {
                    start = text.IndexOf("[", start + 1);
                    continue;
                }
                text = text.Substring(0, start) + value + text.Substring(end + 1);
                start = text.IndexOf("[", start + value.Length);
            }
            return text;
        }
    }

    public class CWNumeric
    {
        /// <summary>
        /// Rounds to two decimal places, halves away from zero.
        /// </summary>
        public static double RoundOff(double value)
        {
            return Math.Round(value, 2, MidpointRounding.AwayFromZero);
        }
    }

    public class CWDateTime
    {
        /// <summary>
        /// Stands for "no date". It lies inside the range a DateTimePicker accepts.
        /// </summary>
        public static readonly DateTime UnassignedDate = new DateTime(1900, 1, 1);
    }

    public class CWFile
    {
        /// <summary>
        /// The extension without its dot, or "" when the name has none.
        /// </summary>
        public static string GetExtender(string Filename)
        {
            return System.IO.Path.GetExtension(Filename).TrimStart('.');
        }
    }

    public class CWTrace
    {
    }
}
