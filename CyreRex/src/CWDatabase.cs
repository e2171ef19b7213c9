using System;
using System.Collections;
using System.Windows.Forms;


using System.Diagnostics;
using System.Data.Odbc;
using System.Data;
using System.Data.OleDb; 

namespace CyreRex
{
    /// <summary>
    /// Provides support for working with a database
    /// </summary>
    public class CWDatabase
    {
        /// <summary>
        /// One connection is shared by every caller in the process. InstanceCount records how many
        /// StartInstance calls are still open on it, so that nested helpers reuse it instead of
        /// reopening the file.
        /// </summary>
        private static OdbcConnection theConn = null;
        private static string SavedFileName = "";
        public static bool ShowErrors = false; // whether to show a message box on any errors
        private static int ReOpenCount = 10;
        /// <summary>
        /// Zero means no connection is held. OpenConnection sets it to 1 and CloseConnection puts
        /// it back to 0, whatever its value was before.
        /// </summary>
        private static int InstanceCount = 0; // used to count how many people are working with the database
        public static string DatabaseFileName = "";

        public CWDatabase()
        {
        }

        /// <summary>
        /// This should be called at the start of any method that opens a connection
        /// to the database. Every call to this method should have a corresponding
        /// EndInstance call.
        /// </summary>
        public static bool StartInstance()
        {
            // The first caller opens the connection. OpenConnection sets the count to 1, which
            // stands for this caller, so the count is not incremented on this path.
            if (InstanceCount == 0)
            {
                return OpenConnection(DatabaseFileName);
            }
            InstanceCount++;
            return true;
        }

        /// <summary>
        /// Call this at the end of any method that has previously called
        /// StartInstance
        /// </summary>
        public static bool EndInstance()
        {
            // An EndInstance with no matching StartInstance returns false and leaves the count at
            // zero.
            if (InstanceCount == 0)
            {
                return false;
            }
            InstanceCount--;
            if (InstanceCount == 0)
            {
                if (!CloseConnection())
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true when the caller should retry the statement. ReOpenCount caps automatic
        /// reopens at 10 in a row, and every successful statement resets it.
        /// </summary>
        private static bool CheckReopen(string ErrMess)
        {
            // Handles the "No more tables" situation
            if (ErrMess.IndexOf("Cannot open any more tables") > -1)
            {
                // This is due to the fact that jet will not open tables
                // after it has been open for a period of time... forcing a close & re-open
                // seems to solve this
                if (ReOpenCount > 0)
                {
                    ReOpenCount--;
                    // CloseConnection zeroes the count and OpenConnection sets it to 1. The saved
                    // value is put back so that the EndInstance calls of callers already inside
                    // still balance.
                    int savedInstanceCount = InstanceCount;
                    CloseConnection();
                    OpenConnection(SavedFileName);
                    InstanceCount = savedInstanceCount;
                    return true;
                }
                else
                {
                    if (MessageBox.Show("No more tables can be opened. If you see this message, please ensure that you install JET Service Pack 8 or higher onto this machine.\nWould you like to re-try the connection?", "Unable to open any more tables", MessageBoxButtons.RetryCancel) == DialogResult.Retry)
                    {
                        // The count is left at zero here, so the retried call's StartInstance
                        // reopens the connection using DatabaseFileName rather than SavedFileName.
                        CloseConnection();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens an ADO connection to the specified database file
        /// </summary>
        public static bool OpenConnection(string filename)
        {
            return OpenConnection(filename, "", "");
        }

        /// <summary>
        /// Opens an ADO connection to the specified database file...
        /// This may be the obsolete version of Jet, or the JetEngine as specified by the installation.
        /// </summary>
        public static bool OpenConnection(string filename, string username, string password)
        {
            if (theConn == null)
            {
                theConn = new OdbcConnection();
            }
            // Opening while a connection is already open closes it first, and the instance count
            // restarts at 1.
            if (theConn.State != System.Data.ConnectionState.Closed)
            {
                CloseConnection();
                theConn = new OdbcConnection();
            }
            try
            {
                string connstring = "";
                // Credentials are added only when at least one of the user name or password is
                // non-empty.
                if (password == "" && username == "")
                {
                    connstring = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + filename + ";;";
                }
                else
                {
                    connstring = "Driver={Microsoft Access Driver (*.mdb)};DBQ=" + filename + ";UserID=" + username + ";pwd=" + password + ";";
                }
                theConn.ConnectionString = connstring;
                theConn.Open();
                // Remembered so that an automatic reopen and GetSingleDouble can reconnect to the
                // same file.
                SavedFileName = filename;
                ResetReOpenCount();
                InstanceCount = 1;
                return true;
            }
            catch (Exception ex)
            {
				MessageBox.Show(ex.Message);
                return false;
            }
        }

        private static void ResetReOpenCount()
        {
            ReOpenCount = 10;
        }

        /// <summary>
        /// Closes the currently opened connection
        /// </summary>
        public static bool CloseConnection()
        {
            if (theConn == null)
            {
                return false;
            }
            theConn.Close();
            theConn.Dispose();
            theConn = null;
            InstanceCount = 0;
            return true;
        }

        /// <summary>
        /// Gets information from the database in the form of a dataset
        /// </summary>
        public static DataSet GetDataSet(string SQLString)
        {
            // The connection is held from here until the matching EndInstance on each return path.
            StartInstance();
            DataSet ds = new DataSet();
            OdbcCommand cmd;
            OdbcDataAdapter da;
            try
            {
                cmd = new OdbcCommand(SQLString, theConn);
                cmd.CommandTimeout = 30;
                da = new OdbcDataAdapter();
                da.SelectCommand = cmd;
                da.Fill(ds);
                ResetReOpenCount();
            }
            catch (Exception ex)
            {
                // EndInstance runs before the retry because the recursive call performs its own
                // StartInstance. Without it the count would climb by one on each retry.
                if (CheckReopen(ex.Message))
                {
                    EndInstance();
                    return GetDataSet(SQLString);
                }
                else
                {
                    if (ShowErrors)
                    {
                        ShowError(SQLString, ex.Message);
                    }
                    EndInstance();
                    // Null, not an empty DataSet, signals failure. FillComboBox relies on this.
                    return null;
                }
            }
            EndInstance();
            return ds;
        }

        private static void ShowError(string SQL, string message)
        {
            MessageBox.Show(message + "\n\nThe error occurred in the following SQL:\n\n" + SQL, "Error in SQL");
        }

        /// <summary>
        /// Executes a SQL statement against the database, inserting, deleting, updating,
        /// etc. data. This method is used for any SQL statements that are not select queries. 
        /// Failure usually occurs if a select query is executed.
        /// </summary>
        public static int ExecuteQuery(string SQLString)
        {
            StartInstance();
            try
            {
                OdbcCommand cmd = new OdbcCommand(SQLString, theConn);
                cmd.CommandTimeout = 30;
                int rows = cmd.ExecuteNonQuery();
                ResetReOpenCount();
                EndInstance();
                return rows;
            }
            catch (Exception ex)
            {
                if (CheckReopen(ex.Message))
                {
                    EndInstance();
                    return ExecuteQuery(SQLString);
                }
                else
                {
                    if (ShowErrors)
                    {
                        ShowError(SQLString, ex.Message);
                    }
                    EndInstance();
                    return 0;
                }
            }
        }
        /// <summary>
        /// Used to extract a specified field value from a DataRow
        /// </summary>
        public static string GetString(DataRow row, string fieldName)
        {
            try
            {
                // A DBNull value gives "". A missing column throws, and that is also turned into
                // "".
                return row[fieldName].ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Used to extract a specified field value from a DataRow
        /// </summary>
        public static int GetInt(DataRow row, string fieldName)
        {
            int retval = 0;
            try
            {
                // Short, long and decimal columns are converted too; DBNull and a missing column
                // fall back to 0.
                retval = Convert.ToInt32(row[fieldName]);
            }
            catch (Exception)
            {
            }
            return retval;
        }

        /// <summary>
        /// Used to extract a specified field value from a DataRow
        /// </summary>
        public static double GetDouble(DataRow row, string fieldName)
        {
            try
            {
                // The value goes through its string form and is then rounded by
                // CWNumeric.RoundOff. DBNull and text that does not parse give 0.
                return CWNumeric.RoundOff(CWString.StrToDouble(row[fieldName].ToString(), 0));
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Used to extract a specified field value from a DataRow
        /// </summary>
        public static DateTime GetDateTime(DataRow row, string fieldName)
        {
            try
            {
                return Convert.ToDateTime(row[fieldName].ToString());
            }
            catch (Exception)
            {
                // Unparseable or missing values return CWDateTime.UnassignedDate instead of
                // throwing.
                return CWDateTime.UnassignedDate;
            }
        }


        /// <summary>
        /// Returns the first value from the first row of a query as an int
        /// </summary>
        public static int GetSingleInt(string SQLString)
        {
            // The double is already rounded, and the cast then truncates toward zero.
            return (int)GetSingleDouble(SQLString);
        }

        /// <summary>
        /// Returns the first value from the first row of a query as an int
        /// </summary>
        public static int GetSingleInt(string SQLString, ref bool Success)
        {
            return (int)GetSingleDouble(SQLString, ref Success);
        }

        /// <summary>
        /// Returns the first value from the first row of a query as a string
        /// </summary>
        public static string GetSingleString(string SQLString)
        {
            bool Success = true;
            return GetSingleString(SQLString, ref Success);
        }

        /// <summary>
        /// Returns the first value from the first row of a query as a string
        /// </summary>
        public static string GetSingleString(string SQLString, ref bool Success)
        {
            StartInstance();
            try
            {
                OdbcCommand cmd = new OdbcCommand(SQLString, theConn);
                cmd.CommandTimeout = 30;
                object obj = cmd.ExecuteScalar();
                if (obj == null)
                {
                    EndInstance();
                    return "";
                }
                else
                {
                    ResetReOpenCount();
                    EndInstance();
                    Success = true;
                    return obj.ToString();
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(SQLString);
                Trace.WriteLine(ex.Message);
                if (CheckReopen(ex.Message))
                {
                    EndInstance();
                    return GetSingleString(SQLString, ref Success);
                }
                else
                {
                    if (ShowErrors)
                    {
                        ShowError(SQLString, ex.Message);
                    }
                    EndInstance();
                }
            }
            Success = false;
            return "";
        }

        /// <summary>
        /// Returns the first value from the first row of a query as a DateTime value
        /// </summary>
        public static DateTime GetSingleDateTime(string SQLString)
        {
            StartInstance();
            object obj;
            try
            {
                OdbcCommand cmd = new OdbcCommand(SQLString, theConn);
                cmd.CommandTimeout = 30;
                obj = cmd.ExecuteScalar();
                if (obj == null)
                {
                    EndInstance();
                    return CWDateTime.UnassignedDate;
                }
            }
            catch (Exception ex)
            {
                if (CheckReopen(ex.Message))
                {
                    EndInstance();
                    return GetSingleDateTime(SQLString);
                }
                else
                {
                    if (ShowErrors)
                    {
                        ShowError(SQLString, ex.Message);
                    }
                    EndInstance();
                    return CWDateTime.UnassignedDate;
                }
            }
            ResetReOpenCount();
            try
            {
                EndInstance();
                // EndInstance runs before the conversion so that it still happens if Convert
                // throws.
                return Convert.ToDateTime(obj.ToString());
            }
            catch
            {
                return CWDateTime.UnassignedDate;
            }
        }

        /// <summary>
        /// Returns the first value from the first row of a query as a double
        /// </summary>
        public static double GetSingleDouble(string SQLString)
        {
            bool Success = true;
            return GetSingleDouble(SQLString, ref Success);
        }

        /// <summary>
        /// Returns the first value from the first row of a query as a double
        /// </summary>
        public static double GetSingleDouble(string SQLString, ref bool Success)
        {
            StartInstance();
            // If the shared connection was closed elsewhere, it is reopened on the last file that
            // opened successfully. The count of callers already inside is kept, as CheckReopen
            // keeps it.
            if (theConn.State == System.Data.ConnectionState.Closed)
            {
                int savedInstanceCount = InstanceCount;
                OpenConnection(SavedFileName);
                InstanceCount = Math.Max(savedInstanceCount, InstanceCount);
            }
            try
            {
                OdbcCommand cmd = new OdbcCommand(SQLString, theConn);
                cmd.CommandTimeout = 30;
                object obj = cmd.ExecuteScalar();
                if (obj == null)
                {
                    EndInstance();
                    return 0;
                }
                else
                {
                    ResetReOpenCount();
                    EndInstance();
                    Success = true;
                    return CWNumeric.RoundOff(CWString.StrToDouble(obj.ToString(), 0));
                }
            }
            catch (OdbcException ex)
            {
                if (CheckReopen(ex.Message))
                {
                    EndInstance();
                    return GetSingleDouble(SQLString, ref Success);
                }
                else
                {
                    if (ShowErrors)
                    {
                        ShowError(SQLString, ex.Message);
                    }
                    EndInstance();
                }
            }
            catch (Exception)
            {
                EndInstance();
            }
            Success = false;
            return 0;
        }

        /// <summary>
        /// Fills the specified combobox control using the database
        /// query supplied.
        /// </summary>
        public static void FillComboBox(ComboBox combo, string SQLQuery, bool AllowNone)
        {
            // This outer instance keeps the connection open across the nested GetDataSet call, so
            // that call does not open and close the file again.
            StartInstance();
            combo.Items.Clear();
            if (AllowNone)
            {
                // This entry is added first, so when AllowNone is set, the SelectedIndex of 0
                // below selects "(none)".
                combo.Items.Add("(none)");
            }
            DataSet ds = GetDataSet(SQLQuery);
            if (ds == null)
            {
                EndInstance();
                return;
            }
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                DataRow row = ds.Tables[0].Rows[i];
                // Only the first column of each row is shown.
                combo.Items.Add(row.ItemArray[0].ToString());
            }
            if (combo.Items.Count > 0)
            {
                combo.SelectedIndex = 0;
            }
            EndInstance();
        }

        /// <summary>
        /// Parses a message for any strings that are enclosed in braces, and 
        /// treats them as fields. Each field is then replaced by its
        /// formatted value.
        /// </summary>
        public static string ParseFieldText(string text, DataRow row)
        {
            return ParseFieldText(text, row, null);
        }

        /// <summary>
        /// Parses a message for any strings that are enclosed in braces, and 
        /// treats them as fields. Each field is then replaced by its
        /// formatted value.
        /// </summary>
        public static string ParseFieldText(string text, DataSet dataset)
        {
            return ParseFieldText(text, null, dataset);
        }

        /// <summary>
        /// Parses a message for any strings that are enclosed in braces, and 
        /// treats them as fields. Each field is then replaced by its
        /// formatted value.
        /// </summary>
        public static string ParseFieldText(string text, DataRow row, DataSet ds)
        {
            bool done = false;
            // With neither a row nor a dataset, the text is returned untouched, braces included.
            if (row == null && ds == null)
            {
                // No data supplied to parse
                return text;
            }
            string parsed = text;
            // Each pass replaces the first "{...}" pair and rescans from the start. Text brought
            // in by a substituted value is therefore scanned again. The loop ends when no "{"
            // remains or a "{" has no later "}".
            while (!done)
            {
                int start = parsed.IndexOf("{");
                if (start == -1)
                {
                    done = true;
                }
                else
                {
                    int end = parsed.IndexOf("}", start);
                    if (end == -1)
                    {
                        done = true;
                    }
                    else
                    {
                        string fieldname = parsed.Substring(start + 1, end - start - 1);
                        string fieldvalue = GetFormattedField(row, ds, fieldname);
                        string newresult = "";
                        // Example: "Qty {N:Count} left" with Count 5 becomes "Qty 5 left".
                        if (start > 0)
                        {
                            newresult = parsed.Substring(0, start);
                        }
                        newresult += fieldvalue;
                        if (end < parsed.Length - 1)
                        {
                            newresult += parsed.Substring(end + 1);
                        }
                        parsed = newresult;
                    }
                }
            }
            return parsed;
        }

        /// <summary>
        /// Parses a message for any strings that are enclosed in braces, and 
        /// treats them as fields. Each field is then replaced by its
        /// formatted value.
        /// </summary>
        public static string ParseFieldText(string text, ArrayList arrValues)
        {
            bool done = false;
            if (arrValues == null)
            {
                // No data supplied to parse
                return text;
            }
            string parsed = text;
            while (!done)
            {
                int start = parsed.IndexOf("{");
                if (start == -1)
                {
                    done = true;
                }
                else
                {
                    int end = parsed.IndexOf("}", start);
                    if (end == -1)
                    {
                        done = true;
                    }
                    else
                    {
                        string fieldname = parsed.Substring(start + 1, end - start - 1);
                        string fieldvalue = GetFormattedField(arrValues, fieldname);
                        string newresult = "";
                        if (start > 0)
                        {
                            newresult = parsed.Substring(0, start);
                        }
                        newresult += fieldvalue;
                        if (end < parsed.Length - 1)
                        {
                            newresult += parsed.Substring(end + 1);
                        }
                        parsed = newresult;
                    }
                }
            }
            return parsed;
        }

        /// <summary>
        /// This method retrieves a field from in the dataset.
        /// </summary>
        private static string GetFormattedField(DataRow row, DataSet dataset, string fieldname)
        {
            // A field reads "<letter>[format]:<column>". A leading '-' negates the value, but only
            // in the one-letter forms. Example: "-N:Qty" with Qty 5 gives "-5", and "N000:Qty"
            // gives "005". Names shorter than two characters expand to "".
            if (fieldname.Length < 2)
            {
                return "";
            }
            string[] frmt = fieldname.Split(':');
            if (frmt.Length != 2)
            {
                //no fieldname... but a value specified
                return "#ERROR#";
            }
            if (frmt[0] == "")
            {
                return "#ERROR#";
            }
            if (frmt[1] == "")
            {
                return "#ERROR#";
            }
            bool Minus = false;
            if (frmt[0].Substring(0, 1) == "-")
            {
                if (frmt[0].Length < 2)
                {
                    return "#ERROR#";
                }
                Minus = true;
                frmt[0] = frmt[0].Substring(1);
            }
            string valuestring;
            if (row != null)
            {
                valuestring = GetString(row, frmt[1]);
            }
            else
            {
                // With a dataset instead of a row, the column is summed over every row of its
                // first table. Example: rows of 2.5 and 4 give 6.5.
                double doubleval = 0;
                for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                {
                    doubleval += GetDouble(dataset.Tables[0].Rows[i], frmt[1]);
                }
                valuestring = doubleval.ToString();
            }
            string typeLetter = frmt[0].Substring(0, 1);
            if (frmt[0].Length == 1)
            {
                if (typeLetter == "N")
                {
                    int intVal = CWString.StrToInt(valuestring);
                    if (Minus)
                    {
                        intVal = -intVal;
                    }
                    return intVal.ToString();
                }
                else if (typeLetter == "C")
                {
                    double currVal = CWString.StrToDouble(valuestring);
                    if (Minus)
                    {
                        currVal = -currVal;
                    }
                    // The currency symbol and separators come from the current culture.
                    return string.Format("{0:C}", currVal);
                }
                else if (typeLetter == "D")
                {
                    // The one-letter D form always uses the fixed pattern, for example
                    // 05-Mar-2010.
                    return CWString.StrToDate(valuestring).ToString("dd-MMM-yyyy");
                }
            }
            else
            {
                string format = frmt[0].Substring(1);
                if (typeLetter == "N")
                {
                    return CWString.StrToInt(valuestring).ToString(format);
                }
                else if (typeLetter == "C")
                {
                    return CWString.StrToDouble(valuestring).ToString(format);
                }
                else if (typeLetter == "D")
                {
                    return CWString.StrToDate(valuestring).ToString(format);
                }
            }
            // An unrecognised type letter returns the raw value unformatted.
            return valuestring;
        }

        private static string GetFormattedField(ArrayList arrValues, string fieldname)
        {
            if (fieldname.Length < 2)
            {
                return "";
            }
            string[] frmt = fieldname.Split(':');
            // Without exactly one colon, the whole name is passed to CWString.ParseText for this
            // list instead of being marked as an error.
            if (frmt.Length != 2)
            {
                //no fieldname... but a value specified
                return CWString.ParseText(fieldname, arrValues);
            }
            if (frmt[0] == "")
            {
                return "#ERROR#";
            }
            if (frmt[1] == "")
            {
                return "#ERROR#";
            }
            bool Minus = false;
            if (frmt[0].Substring(0, 1) == "-")
            {
                if (frmt[0].Length < 2)
                {
                    return "#ERROR#";
                }
                Minus = true;
                frmt[0] = frmt[0].Substring(1);
            }
            // If the name is not in the list, the field name itself is formatted. Entries are
            // "name=value". The first match wins. An entry starting with "=" never matches.
            string valuestring = fieldname;
            for (int i = 0; i < arrValues.Count; i++)
            {
                string itm = arrValues[i].ToString();
                int idx = itm.IndexOf("=");
                if (idx > 0)
                {
                    if (itm.Substring(0, idx) == frmt[1])
                    {
                        if (idx < itm.Length - 1)
                        {
                            valuestring = itm.Substring(idx + 1);
                        }
                        else
                        {
                            valuestring = "";
                        }
                        //break out...
                        i = arrValues.Count;
                    }
                }
            }
            string typeLetter = frmt[0].Substring(0, 1);
            if (frmt[0].Length == 1)
            {
                if (typeLetter == "N")
                {
                    int intVal = CWString.StrToInt(valuestring);
                    if (Minus)
                    {
                        intVal = -intVal;
                    }
                    return intVal.ToString();
                }
                else if (typeLetter == "C")
                {
                    double currVal = CWString.StrToDouble(valuestring);
                    if (Minus)
                    {
                        currVal = -currVal;
                    }
                    return string.Format("{0:C}", currVal);
                }
                else if (typeLetter == "F")
                {
                    double doubleVal = CWString.StrToDouble(valuestring);
                    if (Minus)
                    {
                        doubleVal = -doubleVal;
                    }
                    // Example: 1234.5 gives "1,234.50", using the current culture's separators.
                    return string.Format("{0:#,##0.00}", doubleVal);
                }
                else if (typeLetter == "D")
                {
                    return CWString.StrToDate(valuestring).ToString("dd-MMM-yyyy");
                }
            }
            else
            {
                string format = frmt[0].Substring(1);
                if (typeLetter == "N")
                {
                    return CWString.StrToInt(valuestring).ToString(format);
                }
                else if (typeLetter == "C")
                {
                    return CWString.StrToDouble(valuestring).ToString(format);
                }
                else if (typeLetter == "F")
                {
                    return CWString.StrToDouble(valuestring).ToString(format);
                }
                else if (typeLetter == "D")
                {
                    return CWString.StrToDate(valuestring).ToString(format);
                }
            }
            return valuestring;
        }

        /// <summary>
        /// Opens a file dialog allowing the user to select
        /// a database file to open.
        /// </summary>
        /// <returns>True if a database file is selected and can be opened.</returns>
        public static bool OpenDatabase(bool GetFromRegistry)
        {
            string filename = "";
            if (GetFromRegistry)
            {
                filename = CWRegistry.GetRegValue("database");
            }
            // An empty registry value, or not reading the registry at all, falls back to asking
            // the user. The chosen path is stored only when the registry is in use.
            if (filename == "")
            {
                OpenFileDialog fileDialog = new OpenFileDialog();
                fileDialog.Title = "Select database to open";
                fileDialog.Filter = "Microsoft Access Database (*.mdb)|*.mdb";
                if (fileDialog.ShowDialog() != DialogResult.OK)
                {
                    return false;
                }
                filename = fileDialog.FileName;
                if (GetFromRegistry)
                {
                    CWRegistry.SetRegValue("database", filename);
                }
            }
            return (OpenConnection(filename));
        }

        public static string[] GetDBTables(string filename)
        {
            string retval = "";
            // This uses OLE DB rather than the shared ODBC connection, so it neither affects nor
            // requires an open instance.
            string csDB =
            "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filename;

            OleDbConnection myConnection = null;
            try
            {
                myConnection = new OleDbConnection(csDB);
                myConnection.Open();
                // Retrieve the list of tables in this database
                DataTable schemaTable = myConnection.GetOleDbSchemaTable(
                System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                // Cycle thru the table and collect the table names in an array
                for (int i = 0; i < schemaTable.Rows.Count; i++)
                {
                    DataRow dr = schemaTable.Rows[i];
                    // Every name is followed by '|', so the result always ends with an empty
                    // element. Example: tables A and B give {"A", "B", ""}. On failure the result
                    // is {""}.
                    retval = retval + GetString(dr, "TABLE_NAME") + "|";
                }
                return retval.Split('|');
            }
            catch (Exception)
            {
            }
            finally
            {
                // Close your connection
                myConnection.Close();
            }
            return "".Split('|');
        }

        public static string[] GetTableSchema(string filename, string table)
        {
            string retval = "";
            string csDB =
            "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filename;

            OleDbConnection myConnection = null;
            try
            {
                myConnection = new OleDbConnection(csDB);
                myConnection.Open();
                // Retrieve the list of columns for this table
                DataTable schemaTable = myConnection.GetOleDbSchemaTable(
                System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, table, null });
                // Cycle thru the columns and trace out each column's schema
                for (int i = 0; i < schemaTable.Rows.Count; i++)
                {
                    DataRow dr = schemaTable.Rows[i];
                    string val = "";
                    for (int idx = 0; idx < dr.ItemArray.Length; idx++)
                    {
                        // Every schema column of this row is written to the trace output.
                        val = val + dr.Table.Columns[idx].ColumnName + " = " + dr.ItemArray[idx].ToString()+"\n";
                    }
                    Trace.WriteLine(val);
                    // Each row describes one column of the table, so this collects the column
                    // names, plus a trailing empty element.
                    retval = retval + GetString(dr, "COLUMN_NAME") + "|";
                }
                return retval.Split('|');
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                // Close your connection
                myConnection.Close();
            }
            return "".Split('|');
        }

        /// <summary>
        /// Returns the value from the system table for the specified identifier
        /// </summary>
        public static string GetSystemData(string ident)
        {
            // Single quotes are doubled so the identifier stays inside the SQL string literal.
            string SQLString = "SELECT SystemValue FROM System WHERE SystemID = '" + ident.Replace("'", "''") + "'";
            return GetSingleString(SQLString);
        }

        /// <summary>
        /// Sets the value in the system table for the specified identifier
        /// </summary>
        public static void SetSystemData(string ident, string SystemValue, bool Create)
        {
            // This keeps one connection open across the existence check and the write that follows
            // it.
            StartInstance();
            // The row is inserted when the identifier is absent and updated otherwise.
            if (GetSingleInt("SELECT COUNT(*) FROM System WHERE SystemID = '" + ident.Replace("'", "''") + "'") == 0)
            {
                string SQLString = "INSERT INTO System (SystemID, SystemValue) VALUES ('" + ident.Replace("'", "''") + "', '" + SystemValue.Replace("'", "''") + "')";
                ExecuteQuery(SQLString);
            }
            else
            {
                string SQLString = "UPDATE System SET SystemValue = '" + SystemValue.Replace("'", "''") + "' WHERE SystemID = '" + ident.Replace("'", "''") + "'";
                ExecuteQuery(SQLString);
            }
            EndInstance();
        }

        /// <summary>
        /// Searches for a reference containing a block of numbers
        /// It tries to find a contiguous block of number ending the reference,
        /// and then adds 1 to that number, preserving the format of the number.
        /// (examples 1FGE243523 => 1FGE243524, PO123=>PO124)
        /// </summary>
        public static string GetNextSystemData(string ident)
        {
            string val = GetSystemData(ident);
            if (val == "")
            {
                return "";
            }
            string theText = "";
            string sNumbers = "";
            // The scan runs from the end and stops at the first non-digit. Example: "1FGE243523"
            // splits into "1FGE" and "243523".
            for (int i = val.Length - 1; i >= 0; i--)
            {
                if (val[i] >= '0' && val[i] <= '9')
                {
                    sNumbers = val.Substring(i, 1) + sNumbers;
                }
                else
                {
                    theText = val.Substring(0, i + 1);
                    i = -1;
                }
            }
            // A value with no trailing digits, or an unknown identifier, gives "". The stored
            // value is not changed here.
            if (sNumbers == "")
            {
                return "";
            }
            int size = sNumbers.Length;
            int newNumber = 1 + CWString.StrToInt(sNumbers, 0);
            // The number is padded with zeros to the original width. This keeps leading zeros, for
            // example "PO007" gives "PO008". A carry widens it, for example "PO99" gives "PO100".
            sNumbers = newNumber.ToString().PadLeft(size, '0');
            return (theText + sNumbers);
        }

    }

}
