/*
 * Static helpers for text templates, conditions, splitting, fixed-digit dates and hex. ParseText
 * expands a template in a fixed order: today tokens, relative dates, row and dataset fields,
 * system variables, user variables, column values, then meta codes. ParseConditional and
 * ParseConditional2 first expand placeholders in the condition text. They then split it at its
 * operator characters, fill {COUNT} from the first table's row count, and compare the two trimmed
 * sides. No state is kept between calls; every member is static and works only on its arguments
 * and the current date.
 */
using System;
using System.Text.RegularExpressions;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;


namespace CyreRex
{
    public class CWString2
    {
        /// <summary>
        /// The first pattern accepts a full postcode, with at most one whitespace character between
        /// its outward and inward parts. The second accepts the outward part alone, so text such as
        /// "AB1" also passes.
        /// </summary>
        public static bool IsValidUKPostcode(string PostCode)
        {
            Regex r = new Regex("^[A-Za-z]{1,2}[\\d]{1,2}([A-Za-z])?\\s?[\\d][A-Za-z]{2}$");
            if (r.Match(PostCode).Success) return true;
            r = new Regex("^[A-Za-z]{1,2}[\\d]{1,2}([A-Za-z])?$");
            if (r.Match(PostCode).Success) return true;
            return false;
        }

        /// <summary>
        /// Every '=', '&gt;', '&lt;', '!' and '~' in the text is added to one operator string, and the
        /// text splits at the first of them. So "a &gt;= b" gives left "a ", operator "&gt;=" and
        /// right " b". Placeholders are filled first, so operator characters inside substituted
        /// values also count.
        /// </summary>
        public static bool ParseConditional2(string text, DataSet ds, DataRow row, ArrayList arrVariables)
        {
            // Empty text counts as a true condition, before any parsing is done.
            if (text == "") return true;
            text = CWString.ParseText(text, arrVariables, null, null, null, row);
            string left = "";
            string right = "";
            string operator1 = "";
            bool AfterOperator = false;
            for (int i = 0; i < text.Length; i++)
            {
                string c = text.Substring(i, 1);
                if (c == "=" || c == ">" || c == "<" || c == "!" || c == "~")
                {
                    AfterOperator = true;
                    operator1 += c;
                    continue;
                }
                if (AfterOperator)
                    right += c;
                else
                    left += c;
            }
            // {COUNT} is filled only after the split, so a row count never adds operator
            // characters to either side.
            if (ds != null)
            {
                left = left.Replace("{COUNT}", ds.Tables[0].Rows.Count.ToString());
                right = right.Replace("{COUNT}", ds.Tables[0].Rows.Count.ToString());
            }
            left = left.Trim();
            right = right.Trim();
            bool result = false;
            // With no operator, the whole text is compared case-insensitively with "true", so
            // "True" gives true and "yes" gives false.
            if (operator1 == "")
            {
                operator1 = "~==";
                right = "true";
            }
            // The single-character operators and "!=" compare numerically when IsNumber accepts
            // both sides. Otherwise they fall back to culture-sensitive string.CompareTo, so "10"
            // against "9x" compares as text.
            if (operator1 == ">")
            {
                if (IsNumber(left) && IsNumber(right))
                {
                    if (CWString.ParseNumber(left) > CWString.ParseNumber(right)) result = true;
                }
                else
                    if (left.CompareTo(right) > 0) result = true;
            }
            if (operator1 == ">=")
            {
                if (IsNumber(left) && IsNumber(right))
                {
                    if (CWString.ParseNumber(left) >= CWString.ParseNumber(right)) result = true;
                }
                else
                    if (left.CompareTo(right) >= 0) result = true;
            }
            if (operator1 == "<")
            {
                if (IsNumber(left) && IsNumber(right))
                {
                    if (CWString.ParseNumber(left) < CWString.ParseNumber(right)) result = true;
                }
                else
                    if (left.CompareTo(right) < 0) result = true;
            }
            if (operator1 == "<=")
            {
                if (IsNumber(left) && IsNumber(right))
                {
                    if (CWString.ParseNumber(left) <= CWString.ParseNumber(right)) result = true;
                }
                else
                    if (left.CompareTo(right) <= 0) result = true;
            }
            if (operator1 == "=")
            {
                if (IsNumber(left) && IsNumber(right))
                {
                    if (CWString.ParseNumber(left) == CWString.ParseNumber(right)) result = true;
                }
                else
                    if (left.CompareTo(right) == 0) result = true;

            }
            if (operator1 == "!=")
            {
                if (IsNumber(left) && IsNumber(right))
                {
                    if (CWString.ParseNumber(left) != CWString.ParseNumber(right)) result = true;
                }
                else
                    if (left.CompareTo(right) != 0) result = true;

            }
            // Any operator string not matched below, such as "=>", leaves result false.
            if (operator1 == "==" && left == right) result = true;
            if (operator1 == "!==" && left != right) result = true;			// Case sensitive
            if (operator1 == "~==" && String.Compare(left, right, true) == 0) result = true;		// Case insensitive
            if (operator1 == "~!=" && String.Compare(left, right, true) != 0) result = true;
            if (operator1 == "~>" && String.Compare(left, right, true) > 0) result = true;  // Case-Insensitive
            if (operator1 == "~>=" && String.Compare(left, right, true) >= 0) result = true;  // Case-Insensitive
            if (operator1 == "~<" && String.Compare(left, right, true) < 0) result = true;  // Case-Insensitive
            if (operator1 == "~<=" && String.Compare(left, right, true) <= 0) result = true;  // Case-Insensitive	
            return result;
        }

        /// <summary>
        /// A nonzero result from CWString.ParseNumber counts as a number. A zero result is retried
        /// with "1" appended, so "0" is tested as "01" and still counts. Text that gives zero both
        /// times is not treated as a number.
        /// </summary>
        public static bool IsNumber(string Text)
        {
            if (CWString.ParseNumber(Text) != 0) return true;
            if (CWString.ParseNumber(Text + "1") != 0) return true;
            return false;
        }
        public static string EnsureHTMLSafe(string Text)
        {
            // The pound sign and the angle brackets are replaced with their named HTML entities.
            System.Text.StringBuilder S = new System.Text.StringBuilder(Text);
            S.Replace("£", "&pound;");
            S.Replace("<", "&lt;");
            S.Replace(">", "&gt;");
            return S.ToString();
        }

        /// <summary>
        /// Reads fixed-width digits as yyyyMMdd (8 characters) or yyyyMMddHHmmss (14 characters).
        /// Any other length returns CWDateTime.UnassignedDate.
        /// </summary>
        public static DateTime StrToDate3(string Text)
        {
            if (Text.Length != 14 && Text.Length != 8) return CWDateTime.UnassignedDate;
            int year = CWString.StrToInt(Text.Substring(0, 4));
            int month = CWString.StrToInt(Text.Substring(4, 2));
            int day = CWString.StrToInt(Text.Substring(6, 2));
            int hours = 0;
            int minutes = 0;
            int seconds = 0;
            if (Text.Length == 14)
            {
                hours = CWString.StrToInt(Text.Substring(8, 2));
                minutes = CWString.StrToInt(Text.Substring(10, 2));
                seconds = CWString.StrToInt(Text.Substring(12, 2));
            }
            // An out-of-range part, such as month 13 or hour 25, makes the DateTime constructor
            // throw. The catch turns that into UnassignedDate instead.
            try
            {
                return new DateTime(year, month, day, hours, minutes, seconds);
            }
            catch (Exception)
            {
                return CWDateTime.UnassignedDate;
            }
        }

        public static string BoolToYesNo(bool value)
        {
            if (value)
                return "Yes";
            return "No";
        }

        /// <summary>
        /// Splits on Delimiter, stepping past the whole delimiter at each match. With IgnoreInQuotes, '"'
        /// characters toggle quoting and are left out of the items. Empty text returns no items,
        /// and a trailing delimiter gives a final empty item: "a," gives ["a", ""].
        /// </summary>
        public static string[] SplitString(string Text, string Delimiter, bool IgnoreInQuotes, bool RemoveWhiteSpace)
        {
            List<string> ListReturn = new List<string>();
            // This early return is needed because the loop reads Tmp[0] without checking the
            // length.
            if (Text == "") return ListReturn.ToArray();
            string Tmp = Text;
            System.Text.StringBuilder Buff = new System.Text.StringBuilder(Text.Length);
            bool InQuotes = false;
            bool Done = false;

            // Each pass handles the first character of Tmp and then drops it. The last item is
            // added when only one character is left. Example: 'x,"a,b",y' with ',' and
            // IgnoreInQuotes gives ["x", "a,b", "y"].
            while (!Done)
            {
                // A quote only toggles InQuotes and is never appended. While InQuotes is set,
                // delimiters are copied into the buffer as ordinary text.
                if (IgnoreInQuotes && Tmp[0] == '"')
                    InQuotes = !InQuotes;
                else if (!InQuotes)
                {
                    if (Tmp.StartsWith(Delimiter))
                    {
                        string Item = Buff.ToString();
                        if (RemoveWhiteSpace)
                            Item = Item.Trim();
                        ListReturn.Add(Item);
                        Buff = new System.Text.StringBuilder(Text.Length);
                        // Drops all but one delimiter character here. The shared Substring(1)
                        // below drops the last one, so ":: " splitting on "::" skips both colons.
                        if (Delimiter.Length > 1) Tmp = Tmp.Substring(Delimiter.Length - 1);
                    }
                    else
                    {
                        Buff.Append(Tmp[0]);
                    }
                }
                else
                {
                    Buff.Append(Tmp[0]);
                }

                // When the final character was a delimiter, this adds the empty trailing item.
                // That covers a two-character delimiter too, as in "a::".
                if (Tmp.Length > 1)
                    Tmp = Tmp.Substring(1);
                else
                {
                    string Item = Buff.ToString();
                    if (RemoveWhiteSpace)
                        Item = Item.Trim();
                    ListReturn.Add(Item);
                    Done = true;
                }
            }

            return ListReturn.ToArray();
        }

        /// <summary>
        /// Replaces each &lt;RELDATE:nX&gt; token with today moved by n units. X is the last
        /// character before '&gt;': D for days, W for weeks, M for months, Y for years. Example: in
        /// "&lt;RELDATE:-3D&gt;", Idx is 0 and Idx2 is 12. The offset is read from position 9 with
        /// length 12 - 0 - 10 = 2, giving "-3", so the result is three days before today.
        /// </summary>
        public static string ParseRelativeDates(string Text)
        {
            bool done = false;
            string Tmp = Text;
            while (!done)
            {
                int Idx = Tmp.IndexOf("<RELDATE:");
                if (Idx == -1) done = true;
                else
                {
                    int Idx2 = Tmp.IndexOf(">", Idx);
                    // An unclosed token stops the loop and is left in the text. This also keeps
                    // the loop from running forever.
                    if (Idx2 == -1) done = true;
                    else
                    {
                        string OffsetType = Tmp.Substring(Idx2 - 1, 1).ToUpper();
                        int Offset = CWString.StrToInt(Tmp.Substring(Idx + 9, Idx2 - Idx - 10));
                        DateTime dt = DateTime.Today;
                        // An unknown unit letter leaves dt at today, and the token is still
                        // replaced.
                        if (OffsetType == "D") dt = DateTime.Today.AddDays(Offset);
                        if (OffsetType == "W") dt = DateTime.Today.AddDays(7 * Offset);
                        if (OffsetType == "M") dt = DateTime.Today.AddMonths(Offset);
                        if (OffsetType == "Y") dt = DateTime.Today.AddYears(Offset);
                        // The '/' characters in the format stand for the current culture's date
                        // separator. The replaced token no longer contains "<RELDATE:", so the
                        // next IndexOf finds the following token.
                        Tmp = Tmp.Substring(0, Idx) + dt.ToString("MM/dd/yyyy") + Tmp.Substring(Idx2 + 1);
                    }
                }
            }
            return Tmp;
        }


        /// <summary>
        /// Each shorter ParseText overload passes null for the arguments it lacks and ends in the
        /// seven-argument version.
        /// </summary>
        public static string ParseText(string text, Dictionary<string, string> SystemVariables)
        {
            return ParseText(text, SystemVariables, null, null, null, null);
        }
        public static string ParseText(string text, Dictionary<string, string> SystemVariables, Dictionary<string, string> UserVariables)
        {
            return ParseText(text, SystemVariables, UserVariables, null, null, null);
        }
        public static string ParseText(string text, Dictionary<string, string> SystemVariables, Dictionary<string, string> UserVariables, List<string> ColumnData)
        {
            return ParseText(text, SystemVariables, UserVariables, ColumnData, null, null, null);
        }
        public static string ParseText(string text, Dictionary<string, string> SystemVariables, Dictionary<string, string> UserVariables, List<string> ColumnData, List<string> ColumnNames)
        {
            return ParseText(text, SystemVariables, UserVariables, ColumnData, ColumnNames, null, null);
        }
        public static string ParseText(string text, Dictionary<string, string> SystemVariables, Dictionary<string, string> UserVariables, List<string> ColumnData, List<string> ColumnNames, DataRow row)
        {
            return ParseText(text, SystemVariables, UserVariables, ColumnData, ColumnNames, row, null);
        }
        public static string ParseText(string text, Dictionary<string, string> SystemVariables, Dictionary<string, string> UserVariables, List<string> ColumnData, List<string> ColumnNames, DataRow row, DataSet dataset)
        {

            string replacedText = text;
            // <TODAY> is written as day, month name and year. <TODAYSQL> is written as MM/dd/yyyy
            // between '#' marks.
            replacedText = replacedText.Replace("<TODAY>", DateTime.Today.ToString("dd-MMM-yyyy"));
            replacedText = replacedText.Replace("<TODAYSQL>", "#" + DateTime.Today.ToString("MM/dd/yyyy") + "#");
            // Handle relative dates
            bool done = false;
            // Uses the same token layout and offset arithmetic as ParseRelativeDates, but keeps
            // working on replacedText.
            while (!done)
            {
                int Idx = replacedText.IndexOf("<RELDATE:");
                if (Idx == -1) done = true;
                else
                {
                    int Idx2 = replacedText.IndexOf(">", Idx);
                    if (Idx2 == -1) done = true;
                    else
                    {
                        string OffsetType = replacedText.Substring(Idx2 - 1, 1).ToUpper();
                        int Offset = CWString.StrToInt(replacedText.Substring(Idx + 9, Idx2 - Idx - 10));
                        DateTime dt = DateTime.Today.Date;
                        string NewDate = dt.ToString("MM/dd/yyyy");
                        if (OffsetType == "D")
                        {
                            dt = DateTime.Today.Date;
                            dt = dt.AddDays(Offset);
                            NewDate = dt.ToString("MM/dd/yyyy");
                        }
                        if (OffsetType == "W")
                        {
                            dt = DateTime.Today.Date;
                            dt = dt.AddDays(7 * Offset);
                            NewDate = dt.ToString("MM/dd/yyyy");
                        }
                        if (OffsetType == "M")
                        {
                            dt = DateTime.Today.Date;
                            dt = dt.AddMonths(Offset);
                            NewDate = dt.ToString("MM/dd/yyyy");
                        }
                        if (OffsetType == "Y")
                        {
                            dt = DateTime.Today.Date;
                            NewDate = dt.AddYears(Offset).ToString("MM/dd/yyyy");
                        }
                        string StartBit = "";
                        if (Idx > 0) StartBit = replacedText.Substring(0, Idx);
                        StartBit = StartBit + NewDate;
                        if (Idx2 < replacedText.Length - 1) StartBit = StartBit + replacedText.Substring(Idx2 + 1);
                        replacedText = StartBit;
                    }
                }
            }
            // Field placeholders are filled from row and dataset before any variables. Text that a
            // field brings in is therefore still open to the variable and column replacements
            // below.
            replacedText = CWDatabase.ParseFieldText(replacedText, row, dataset);
            // Keys are replaced as literal text, so each key must carry its own delimiters. System
            // variables go first, so a system value that contains a user-variable key is expanded
            // again by the next loop.
            if (SystemVariables != null)
            {
                foreach (var key in SystemVariables.Keys)
                {
                    if (SystemVariables.TryGetValue(key, out var v))
                    {
                        replacedText = replacedText.Replace(key, v);
                    }
                }
            }
            if (UserVariables != null)
            {
                foreach (var key in UserVariables.Keys)
                {
                    if (UserVariables.TryGetValue(key, out var v))
                    {
                        replacedText = replacedText.Replace(key, v);
                    }
                }
            }
            // Each value has its single quotes doubled before insertion: "O'Neil" becomes
            // "O''Neil". It then replaces both <COL#i> and, when a name exists at that index,
            // <COL:name>.
            if (ColumnData != null)
            {
                for (int i = 0; i < ColumnData.Count; i++)
                {
                    string Value = ColumnData[i];
                    Value = Value.Replace("'", "''");
                    replacedText = replacedText.Replace("<COL#" + i.ToString() + ">", Value);
                    if (ColumnNames != null && ColumnNames.Count > i)
                        replacedText = replacedText.Replace("<COL:" + ColumnNames[i] + ">", Value);

                }
            }
            // "@[" and "@]" are hidden from CWString.ParseMetaCodes behind placeholder text. They
            // are then put back as plain '[' and ']', so "@[" in the input comes out as "[".
            replacedText = replacedText.Replace("@[", "$$$CWOPEN$$$");
            replacedText = replacedText.Replace("@]", "$$$CWCLOSE$$$");
            replacedText = CWString.ParseMetaCodes(replacedText);
            replacedText = replacedText.Replace("$$$CWOPEN$$$", "[");
            replacedText = replacedText.Replace("$$$CWCLOSE$$$", "]");
            return replacedText;
        }

        /// <summary>
        /// Splits the text the same way as ParseConditional2. Here, though, all single-character
        /// operators and "!=" compare only through CWString.ParseNumber. "==" and "!==" compare the
        /// exact strings, and tilde operators leave result false.
        /// </summary>
        public static bool ParseConditional(string text, DataSet ds, DataRow row, Dictionary<string, string> Variables)
        {
            if (text == "") return true;
            text = ParseText(text, Variables, null, null, null, row);
            string left = "";
            string right = "";
            string operator1 = "";
            bool AfterOperator = false;
            for (int i = 0; i < text.Length; i++)
            {
                string c = text.Substring(i, 1);
                if (c == "=" || c == ">" || c == "<" || c == "!" || c == "~")
                {
                    AfterOperator = true;
                    operator1 += c;
                    continue;
                }
                if (AfterOperator)
                    right += c;
                else
                    left += c;
            }
            if (ds != null)
            {
                left = left.Replace("{COUNT}", ds.Tables[0].Rows.Count.ToString());
                right = right.Replace("{COUNT}", ds.Tables[0].Rows.Count.ToString());
            }
            left = left.Trim();
            right = right.Trim();
            bool result = false;
            // With no operator, the condition is true whatever the text says, unlike
            // ParseConditional2.
            if (operator1 == "")
                result = true;
            if (operator1 == ">")
                if (CWString.ParseNumber(left) > CWString.ParseNumber(right)) result = true;
            if (operator1 == ">=")
                if (CWString.ParseNumber(left) >= CWString.ParseNumber(right)) result = true;
            if (operator1 == "<")
                if (CWString.ParseNumber(left) < CWString.ParseNumber(right)) result = true;
            if (operator1 == "<=")
                if (CWString.ParseNumber(left) <= CWString.ParseNumber(right)) result = true;
            if (operator1 == "=")
                if (CWString.ParseNumber(left) == CWString.ParseNumber(right)) result = true;
            if (operator1 == "!=")
                if (CWString.ParseNumber(left) != CWString.ParseNumber(right)) result = true;
            if (operator1 == "==" && left == right) result = true;
            if (operator1 == "!==" && left != right) result = true;
            return result;
        }


        /// <summary>
        /// An optional "0x" or "0X" prefix is removed before parsing. The HexNumber style also
        /// allows leading and trailing whitespace.
        /// </summary>
        public static byte HexToByte(string Hex)
        {
            if (Hex.StartsWith("0x") || Hex.StartsWith("0X"))
                Hex = Hex.Substring(2);

            // Empty text, non-hex characters or a value above FF, such as "1FF", make TryParse
            // fail, which raises ArgumentException.
            if (!byte.TryParse(Hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out byte val))
                throw new System.ArgumentException("Argument is not a valud 2-digit hex number");
            return val;
        }

        public static string ConvertToHex(byte[] data)
        {
            return ConvertToHex(data, true);
        }
        public static string ConvertToHex(byte[] data, bool Add_0x)
        {
            // The "(null)" and "(empty)" markers are returned without the "0x" prefix, even when
            // Add_0x is true.
            if (data == null) return "(null)";
            if (data.Length == 0) return "(empty)";
            System.Text.StringBuilder r = new System.Text.StringBuilder("");
            if (Add_0x) r.Append("0x");
            // Writes two uppercase digits per byte, high nibble first. For 0xAF, (0xAF & 0xF0) >>
            // 4 is 10, giving 'A', and 0xAF & 0x0F is 15, giving 'F'. The bytes {0x01, 0xAF}
            // therefore give "0x01AF".
            for (int i = 0; i < data.Length; i++)
            {
                byte b = data[i];
                r.Append("0123456789ABCDEF"[((b & 0xF0) >> 4)]);
                r.Append("0123456789ABCDEF"[(b & 0x0F)]);
            }
            return r.ToString();
        }

        public static string ConvertToHex(byte data)
        {
            return ConvertToHex(data, true);
        }
        /// <summary>
        /// Wraps the byte in a one-element array, so a single byte is always written as exactly two
        /// digits, such as 0x0A as "0A".
        /// </summary>
        public static string ConvertToHex(byte data, bool Add_0x)
        {
            byte[] bytes = new byte[1];
            bytes[0] = data;
            return ConvertToHex(bytes, Add_0x);
        }

    }
}
