using System;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;
using System.ComponentModel;

namespace PR1004___Outlook_Tools
{
	/// <summary>
	/// The CWDatabase3 object provides communication between the program and its associated Access database.
	/// This object contains many functions that are used by the rest of the program.
	/// <para>This control provides the following functionality:</para>
	/// <list type="bullet">
	/// <item><term>Open and close database connections</term></item>
	/// <item><term>Load data using a specified SQL method</term></item>
	/// <item><term>Save data using a specified SQL method</term></item>
	/// <item><term>Update, delete and add records</term></item>
	/// </list>
	/// </summary>
	public class CWDatabase3
	{
		/// <summary>
		/// Remembered only after a successful open, so CheckReopen and GetSingleDouble reopen the
		/// last file that actually opened rather than DatabaseFileName.
		/// </summary>
		private string SavedFileName = "";
		/// <summary>
		/// Reopen attempts left before the user is asked to retry; every successful open or query
		/// resets it to 10.
		/// </summary>
		private int ReOpenCount = 10;
		private OdbcConnection theConn;
		public bool ShowErrors = false;
		public string DatabaseFileName = "";
		/// <summary>
		/// Nesting depth of StartInstance/EndInstance pairs. A successful open sets it to 1, and
		/// CloseConnection sets it to 0.
		/// </summary>
		private int InstanceCount;

		public CWDatabase3() {}

		public CWDatabase3(string filename)
		{
			OpenConnection(filename);
		}

		public CWDatabase3(string filename, string username, string password)
		{
			OpenConnection(filename, username, password);
		}

		/// <summary>
		/// This function starts an instance.
        /// (This is used to ensure that all database operations have been completed before a database is closed).
		/// </summary>
		/// <returns></returns>
		public bool StartInstance()
		{
			// With a count of 0 this opens DatabaseFileName, or the file last opened when none is
			// set, and a successful open sets the count to 1, so no increment is needed on that path.
			if (InstanceCount == 0)
			{
				return OpenConnection(DatabaseFileName == "" ? SavedFileName : DatabaseFileName);
			}
			else
			{
				InstanceCount ++;
			}
			return true;
		}

		/// <summary>
		/// This functions ends an instance. If the end of instances are reached, the database will close.
        /// (This is used to ensure that all database operations have been completed before a database is closed).
		/// </summary>
		/// <returns>True if operation is successful</returns>
		public bool EndInstance()
		{
			// An unmatched EndInstance returns false and leaves the count at 0, so it never goes
			// negative.
			if (InstanceCount == 0)
			{
				return false;
			}
			else
			{
				InstanceCount --;
				// The connection is closed only when the outermost user ends, so nested helpers
				// such as FillComboBox calling GetDataSet do not close it under their caller.
				if (InstanceCount == 0)
				{
					if (CloseConnection() == false) //close it only if instance=0
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Returns true when the caller should retry the failed statement. Only the Jet "Cannot
		/// open any more tables" error is handled; any other message returns false.
		/// </summary>
		private bool CheckReopen(string ErrMess)
		{
			if (ErrMess.IndexOf("Cannot open any more tables") > -1)
			{
				if (ReOpenCount > 0)
				{
					ReOpenCount --;
					// Opening resets the count to 1 and closing resets it to 0, so the depth is
					// saved here and restored after the reconnect.
					int savedInstanceCount = InstanceCount;
					CloseConnection();
					OpenConnection(SavedFileName);
					InstanceCount = savedInstanceCount;
					return true;
				}
				else
				{
					// Offer a retry once the reopen attempts are used up
					DialogResult dr = MessageBox.Show("No more tables can be opened. If you see this message, please ensure that you install " +
						"JET Service Pack 8 or higher onto this machine.\nWould you like to re-try the connection?", 
						"Unable to open any more tables", MessageBoxButtons.RetryCancel);

					if (dr == DialogResult.Retry)
					{
						// After a Retry the connection is left closed and the count is 0. The
						// caller's EndInstance then returns false, and the recursive call reopens
						// through StartInstance.
						CloseConnection();
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// This function opens a connection to the specified file which must be a MS Access database file (.mdb)
		/// </summary>
		/// <param name="filename">full path to the .mdb file</param>
		/// <returns>True if connection is successful</returns>
		public bool OpenConnection(string filename) 
		{
			return OpenConnection(filename, "", "");
		}

		/// <summary>
		/// This function opens a connection to the specified file which must be a MS Access database file (.mdb).
        /// The username and password can also be specified, where the Microsoft Jet engine is used to accept username/password
        /// arguments - thus allowing access to password protected access databases.
		/// </summary>
		/// <param name="filename">full path and file name to the database</param>
		/// <param name="username">username of database</param>
		/// <param name="password">password to database</param>
		/// <returns>True if connection is successful</returns>
		public bool OpenConnection(string filename, string username, string password)
		{
			// The connection object is created lazily here, and after CloseConnection, which sets
			// it to null.
			if (theConn == null)
				theConn = new OdbcConnection();
			else if (theConn.State != ConnectionState.Closed) // Connection already exists!  It must be closed first
			{
				CloseConnection();
				theConn = new OdbcConnection();
			}

			string con = "";
			// Credentials go into the string only when at least one of them is given; otherwise
			// the DBQ path is followed by an empty attribute.
			if (password == "" && username == "")
			{
				con="Driver={Microsoft Access Driver (*.mdb)};DBQ=" + filename + ";;";
			}
			else
			{
				con="Driver={Microsoft Access Driver (*.mdb)};DBQ=" + filename + ";UserID=" + username +";pwd="+password+";";
			}
			// SavedFileName is updated only on success, so a failed open keeps the previous file
			// for later reopen attempts.
			if (OpenConnectionByConnectionString(con)) 
			{
				SavedFileName = filename;
				return true;
			}
			return false;
		}

		/// <summary>
		/// This function opens a connection to a database based upon the supplied ODBC connection string.  An online connection
		///		string constructor is available at http://www.connectionstrings.com, which is a useful resource for
		///		building connection strings.
		///</summary>
		/// <param name="connectionstring">String that specifies the complete connection string</param>
		/// <returns>Returns true if connection is successful</returns>
		public bool OpenConnectionByConnectionString(string connectionstring)
		{
			// theConn must already exist. Calling this directly before any OpenConnection
			// dereferences null, which the catch reports as a failed open.
			try 
			{
				theConn.ConnectionString = connectionstring;
				theConn.Open();
				ResetReOpenCount();
				// Any successful open restarts the use count at 1 and drops outstanding
				// StartInstance calls, including those made against the previous connection.
				InstanceCount = 1;
			} 
			catch (Exception ex) 
			{
				// Open failures are always shown to the user, whatever ShowErrors is set to.
				MessageBox.Show(ex.Message);
				return false;
			}
			return true;
		}

		private void ResetReOpenCount()
		{
			ReOpenCount = 10;
		}

		/// <summary>
		/// This function closes a connection to a database.  It should always be used when closing or exiting an application to
		/// ensure that the data has all been written out.
		/// </summary>
		/// <returns>Returns true if closure successful</returns>
		public bool CloseConnection()
		{
			if (theConn == null) 
			{
				return false;
			}
			// The object is disposed and dropped, so the next OpenConnection builds a fresh
			// OdbcConnection.
			theConn.Close();
			theConn.Dispose();
			theConn = null;
			InstanceCount = 0;
			return true;
		}

		// retrieves a dataset from the database from a specified SQL statement

		/// <summary>
		/// This function gets a dataset given a select statement.
		///</summary>
		/// <param name="SQLString">SQL SELECT statment</param>
		/// <returns>Dataset (data table(s) and associated fields and contained data)</returns>
		public DataSet GetDataSet(string SQLString)
		{
			// Each query brackets itself with StartInstance/EndInstance. On a standalone call this
			// opens and closes the file around the single statement.
			StartInstance();
			DataSet ds = new DataSet();
			try 
			{
				OdbcCommand mycommand = new OdbcCommand(SQLString, theConn);
				mycommand.CommandTimeout=30;
				OdbcDataAdapter adapter = new OdbcDataAdapter();
				adapter.SelectCommand = mycommand;
				adapter.Fill(ds);
				ResetReOpenCount();
			} 
			catch (Exception ex) 
			{
				// The instance is ended before recursing because the recursive call starts its
				// own. Retries are bounded by ReOpenCount and then by the user choosing Cancel.
				if (CheckReopen(ex.Message))
				{
					EndInstance();
					return GetDataSet(SQLString);
				}
				if (ShowErrors)
					ShowError(SQLString, ex.Message);
				EndInstance();
				// Callers receive null, not an empty DataSet, on failure.
				return null;
			}
			EndInstance();
			return ds;
		}

		private void ShowError(string SQL, string message)
		{
			MessageBox.Show(message + "\n\nThe error occurred in the following SQL:\n\n" + SQL, "Error in SQL");
		}

		/// <summary>
		/// This function executes a special query.  It should be used to issue non-SELECT queries, such as INSERT, UPDATE or DELETE
		/// </summary>
		/// <param name="SQLString">SQL String containing the query</param>
		/// <returns>Returns the number of records affected by the query</returns>
		public int ExecuteQuery(string SQLString)
		{
			StartInstance();
			try 
			{
				OdbcCommand mycommand = new OdbcCommand(SQLString, theConn);
				mycommand.CommandTimeout=30;
				int cnt = mycommand.ExecuteNonQuery();
				// EndInstance is called before returning, and each catch path also ends the
				// instance exactly once, keeping the count balanced.
				ResetReOpenCount();
				EndInstance();
				return cnt;
			} 
			catch (Exception ex) 
			{
				if (CheckReopen(ex.Message))
				{
					EndInstance();
					return ExecuteQuery(SQLString);
				}
				if (ShowErrors)
					ShowError(SQLString, ex.Message);
				EndInstance();
				// A failure returns 0, the same value as a statement that matched no rows.
				return 0;
			}
		}

		/// <summary>
		/// This function gets a string from the specified field.  If no data exists then an empty string is returned.
		/// No exceptions are thrown.
		/// </summary>
		/// <param name="row">DataRow containing the field</param>
		/// <param name="fieldName">Name of the field to retrieve</param>
		/// <returns>A string containing the field's contents</returns>
		public string GetString(DataRow row, string fieldName)
		{
			try 
			{
				// A missing column, a null row or a DBNull value all end in the catch or ToString,
				// so the result is "" for the first two and "" for DBNull.
				return row[fieldName].ToString();
			} 
			catch (Exception) 
			{
				return "";
			}
		}

		/// <summary>
		/// THis function gets an integer from the specified field.  If no data exists then zero is returned.
		/// No exceptions are thrown.
		/// </summary>
		/// <param name="row">DataRow containing the field</param>
		/// <param name="fieldName">Name of the field to retrieve</param>
		/// <returns>An integer containing the field's contents</returns>
		public int GetInt(DataRow row, string fieldName)
		{
			int i = 0;
			try 
			{
				// Int16, Int64, decimal and numeric text are converted too; DBNull and other
				// values fall back to 0.
				i = Convert.ToInt32(row[fieldName]);
			} 
			catch (Exception) 
			{
			}
			return i;
		}

		/// <summary>
		/// This function gets a double from the specified field.  If no data exists then 0.0 is returned.
		/// No exceptions are thrown.
		/// </summary>
		/// <param name="row">DataRow containing the field</param>
		/// <param name="fieldName">Name of the field to retrieve</param>
		/// <returns>A double containing the field's contents</returns>
		public double GetDouble(DataRow row, string fieldName)
		{
			try 
			{
				return CyreRex.CWNumeric.RoundOff(CyreRex.CWString.StrToDouble(row[fieldName].ToString(), 0.0));
			} 
			catch (Exception ex) 
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
				return 0.0;
			}
		}

		/// <summary>
		/// This function gets a DateTime from the specified field.  If no data exists then CWDateTime.UnassignedDate is returned.
		/// No exceptions are thrown.
		/// </summary>
		/// <param name="row"></param>
		/// <param name="fieldName"></param>
		/// <returns>A DateTime containing the field's contents</returns>
		public DateTime GetDateTime(DataRow row, string fieldName)
		{
			try 
			{
				// The value goes through ToString and parsing, so the result depends on the
				// current culture's date format.
				return Convert.ToDateTime(row[fieldName].ToString());
			} 
			catch (Exception) 
			{
				return CyreRex.CWDateTime.UnassignedDate;
			}
		}

		/// <summary>
		/// This function gets a single value from the database defined by SQL.  It returns the contents of a single
        /// field, cast to an integer.
            /// 0 is returned if no data is found.  No exceptions are thrown.  The SQL query
		/// should only select one field, and optionally restrict the result to one record.
		/// </summary>
		/// <param name="SQLString">SQL String containing a single field select statement</param>
		/// <returns>Returns an integer; if no result is found, 0 is returned.</returns>
		public int GetSingleInt(string SQLString)
		{
			// Truncates toward zero after GetSingleDouble's rounding; values beyond the int range
			// are not checked.
			return (int) GetSingleDouble(SQLString);
		}

		/// <summary>
		/// This function gets a single value from the database defined by SQL.  It returns the contents of a single
		/// field, cast to an integer.
		/// 0 is returned if no data is found.  The success parameter will be set 
		/// to true if the operation is successful.  No exceptions are generated if any database errors occur.
		/// The SQL query
		/// should only select one field, and optionally restrict the result to one record.
		/// </summary>
		/// <param name="SQLString">SQL String containing a single field select statement</param>
		/// <param name="Success">This parameter will contain true if operation is successful</param>
		/// <returns>Returns an integer; if no result is found, 0 is returned.</returns>
		public int GetSingleInt(string SQLString, ref bool Success)
		{
			return (int) GetSingleDouble(SQLString, ref Success);
		}


		/// <summary>
		/// This function gets a single value from the database defined by SQL.  It returns the contents of a single
        /// field, cast to a string.
            /// No exceptions are thrown.  The SQL query
		/// should only select one field, and optionally restrict the result to one record.
		/// </summary>
		/// <param name="SQLString">SQL String containing a single field select statement</param>
		/// <returns>Returns a string; if no result is found an empty string is returned.</returns>
		public string GetSingleString(string SQLString)
		{
			// Success starts true, so a value built here can't tell a failure apart from an empty
			// result.
			bool Success = true;
		    return GetSingleString(SQLString, ref Success);
					}

		/// <summary>
		/// This function gets a single value from the database defined by SQL.  It returns the contents of a single
		/// field, cast to a string.
 		/// An empty string is returned if no data is found.  The success parameter will be set 
		/// to true if the operation is successful.  No exceptions are generated if any database errors occur.
		/// The SQL query should only select one field, and optionally restrict the result to one record.
		/// </summary>
		/// <param name="SQLString">SQL String containing a single field select statement</param>
		/// <param name="Success">This parameter will contain true if operation is successful</param>
		/// <returns>Returns a string; if no result is found an empty string is returned.</returns>
		public string GetSingleString(string SQLString, ref bool Success)
		{
			StartInstance();
			try 
			{
				OdbcCommand mycommand = new OdbcCommand(SQLString, theConn);
				mycommand.CommandTimeout=30;
				object i = mycommand.ExecuteScalar();
				// A null scalar means no rows. Success is left as the caller passed it, and the
				// reopen counter is not reset.
				if (i == null)
				{
					EndInstance();
					return "";
				}

				ResetReOpenCount();
				EndInstance();
				Success = true;
				return i.ToString();
			} 
			catch (Exception ex) 
			{
				System.Diagnostics.Trace.WriteLine(SQLString);
				System.Diagnostics.Trace.WriteLine(ex.Message);
				if (CheckReopen(ex.Message))
				{
					EndInstance();
					return GetSingleString(SQLString, ref Success);
				}
				if (ShowErrors)
					ShowError(SQLString, ex.Message);
				EndInstance();
				Success = false; 
				return "";
			}
		}


		/// <summary>
		/// This function gets a single value from the database defined by SQL.  It returns the contents of a single
		/// field, cast to a DateTime.
		/// CWDateTime.UnassignedDate is returned if no data is found.  No exceptions are thrown.  The SQL query
		/// should only select one field, and optionally restrict the result to one record.
		/// </summary>
		/// <param name="SQLString">SQL String containing a single field select statement</param>
		/// <returns>Returns a datetime; if no result is found CWDateTime.UnassignedDate is returned.</returns>
		public DateTime GetSingleDateTime(string SQLString)
		{
			StartInstance();

			object i;

			try 
			{
				OdbcCommand mycommand = new OdbcCommand(SQLString, theConn);
				mycommand.CommandTimeout=30;
				i = mycommand.ExecuteScalar();
				if (i == null)
				{
					EndInstance();
					return CyreRex.CWDateTime.UnassignedDate;
				}
			} 
			catch (Exception ex) 
			{
				if (CheckReopen(ex.Message))
				{
					EndInstance();
					return GetSingleDateTime(SQLString);
				}
				if (ShowErrors)
					ShowError(SQLString, ex.Message);
				EndInstance();
				return CyreRex.CWDateTime.UnassignedDate;
			}

			// The first try only fetches the value; conversion is done separately so a bad date
			// returns UnassignedDate without going through CheckReopen.
			ResetReOpenCount();

			try 
			{
				// The instance ends before conversion so that both the success and failure paths
				// release it exactly once.
				EndInstance();
				return Convert.ToDateTime(i.ToString());
			} 
			catch 
			{
				return CyreRex.CWDateTime.UnassignedDate;
			}
		}

		/// <summary>
		/// This function gets a single value from the database defined by SQL.  It returns the contents of a single
		/// field, cast to a double.  0 is returned if no data is found.  No exceptions are thrown.  The SQL 
		/// query should only select one field, and optionally restrict the result to one record.
		/// </summary>
		/// <param name="SQLString">SQL String containing a single field select statement</param>
		/// <returns>Returns a double containing the result; if no data is found, 0 is returned.</returns>
		public double GetSingleDouble(string SQLString)
		{
			bool Success = true;
			return GetSingleDouble(SQLString, ref Success);
		}

		/// <summary>
		/// This function gets a single value from the database defined by SQL.  It returns the contents of a single
		/// field, cast to a double.  0 is returned if no data is found.  The success parameter will be set 
		/// to true if the operation is successful.  No exceptions are generated if any database errors occur.
		/// The SQL query should only select one field, and optionally restrict the result to one record.
		/// </summary>
		/// <param name="SQLString">SQL String containing a single field select statement</param>
		/// <param name="Success">This parameter will contain true if operation is successful</param>
		/// <returns>Returns a double containing the result; if no data is found, 0 is returned.</returns>
		public double GetSingleDouble(string SQLString, ref bool Success)
		{
			// StartInstance reopens DatabaseFileName; the check below covers a connection that is
			// closed but not yet null.
			StartInstance();

			// If connection is not open, open it, keeping the count of callers already inside as
			// CheckReopen does
			if (theConn.State == ConnectionState.Closed)
			{
				int savedInstanceCount = InstanceCount;
				OpenConnection(this.SavedFileName);
				InstanceCount = Math.Max(savedInstanceCount, InstanceCount);
			}
			
			try 
			{
				OdbcCommand mycommand = new OdbcCommand(SQLString, theConn);
				mycommand.CommandTimeout=30;
				object i = mycommand.ExecuteScalar();
				if (i == null)
				{
					EndInstance();
					return 0.0;
				}

				ResetReOpenCount();
				EndInstance();
				Success = true;
				return CyreRex.CWNumeric.RoundOff(CyreRex.CWString.StrToDouble(i.ToString(), 0.0));
			}
			catch(System.Data.Odbc.OdbcException ex)
			{
				if (CheckReopen(ex.Message))
				{
					EndInstance();
					return GetSingleDouble(SQLString, ref Success);
				}
				if (ShowErrors)
					ShowError(SQLString, ex.Message);
				EndInstance();
				Success = false;
				return 0.0;
			}
			catch (Exception) 
			{
				EndInstance();
				Success = false;
				return 0.0;
			}
		}


		/// <summary>
		/// This function fills a combo box with the first field of each record returned by a SQL query.
		/// </summary>
		/// <param name="combo">This parameter must distinate the combo box to fill with data.  The combo box does not have to be empty
		/// as this function will clear the box and then fill it.</param>
		/// <param name="SQLQuery"><para>This parameter must indicate a valid SQL string, whose first field of each record
		/// is read from the database and placed into the combo box.</para>
		/// <para>An example usage would be to fill a combo box with data retrieved by the following query:</para>
		/// <para>SELECT Payee FROM Check GROUP BY Payee</para>
		/// <para>The group by clause forces only unique records to appear -- so the SQL string given would fill the combo box
		/// with a unique listing of all payees that were present in the check database.</para>
		/// </param>
		/// <param name="AllowNone">True if (none) is to be an option in the combo box</param>
		public void FillComboBox(ComboBox combo, string SQLQuery, bool AllowNone)
		{
			// The outer instance keeps one connection open for both the clear/fill and the query
			// inside GetDataSet.
			StartInstance();
			combo.Items.Clear();
			if (AllowNone)
				combo.Items.Add("(none)");
			DataSet ds = GetDataSet(SQLQuery);
			if (ds == null)
			{
				EndInstance();
				return;
			}
			for (int i = 0; i < ds.Tables[0].Rows.Count; i ++)
			{
				DataRow row = ds.Tables[0].Rows[i];
				combo.Items.Add(row.ItemArray[0].ToString());
			}
			// The first item is selected. That is "(none)" when AllowNone is set, otherwise the
			// first row.
			if (combo.Items.Count > 0)
				combo.SelectedIndex = 0;
			EndInstance();
		}

		/// <summary>
		/// This function parses text to place recognized special fields in text.  Fields are enclosed in curly brackets and follow 
		/// the following convention:
		/// </summary>
		/// <remarks>
		/// <list type="table">
		/// <listheader><term>Field</term><description>Description</description></listheader>
		/// <item><term>{yyy:xxx}</term><description>This indicates that data should be retrieved from field xxx and formatted using data type yyy</description></item>
		/// <item><term>yyy</term><description>yyy can take three formats; the first is given as a single character string:
		/// N for numeric, C for currency and D for date which indicates how the data should be interpreted.  The second type of yyy is
		/// one of these characters followed by a custom format string, which is passed to the ToString function of the data.
		/// The final type of text that can exist in yyy is the use of a negative sign to precede the identifying character:  -N and -C.
		/// Using a negative sign will negate the formatted output.</description></item></list>
		/// <example>
		/// <code>
		/// string s = TheDoc.ParseFieldText("Price:  {C:Price}", row);
		/// </code>
		/// </example>
		/// </remarks>
		/// <param name="text">Text to parse</param>
		/// <param name="row">Row of data from which to retrieve data.</param>
		/// <returns>Returns parsed text</returns>
		public string ParseFieldText(string text, DataRow row)
		{
			return ParseFieldText(text, row, null);
		}

		/// <summary>
		/// This function parses text to place recognized special fields in text.  See ParseFieldText(string, DataRow) for
		/// more information about this specific helper function.  This version of ParseFieldText formats a given string based upon
		/// a set of data, where the values of each field are totaled over all rows of the first table.
		/// </summary>
		/// <param name="text">Text to parse</param>
		/// <param name="dataset">DataSet that is non-empty from which to retrieve data</param>
		/// <returns>Returns parsed text</returns>
		public string ParseFieldText(string text, DataSet dataset)
		{
			return ParseFieldText(text, null, dataset);
		}


		/// <summary>
		/// This function parses text to place recognized special fields in text.  See ParseFieldText(string, DataRow) for
		/// more information about this specific helper function.  Data comes from the given data row if it exists;
		/// otherwise the values of each field are totaled over all rows of the dataset.
		/// </summary>
		/// <param name="text">Text to parse</param>
		/// <param name="row">Row of data from which to retrieve data if given.</param>
		/// <param name="ds">DataSet that is non-empty from which to retrieve data unless DataRow is specified</param>
		/// <returns>Returns parsed text</returns>	
		public string ParseFieldText(string text, DataRow row, DataSet ds)
		{
			bool Complete = false;
			string t;

			// With no data source the text is returned unchanged, placeholders included.
			if (row == null && ds == null)
				return text;

			t = text;			

			// Loop through string until done doing replacments

			while (!Complete)
			{
				// Find position of beginning curly brace
				int L = t.IndexOf("{");

				// If no beginning curly brace found, we are done
				if (L == -1)
					Complete = true;
				else
				{
					// Find position of ending curly brace
					int H = t.IndexOf("}", L);
					// If no ending curly brace, we are done
					if (H == -1)
						Complete = true;
					else
					{
						// Pull field
						string field = t.Substring(L+1, H-L-1);

						// Get formatted field
						string f = GetFormattedField(row, ds, field);

						string before = "";

						// Example: "Price: {C:Price}" gives L=7 and H=15, so the prefix is t[0..7]
						// and nothing follows because H is the last index.
						if (L > 0)
							before = t.Substring(0, L);
						before += f;
						// Text after the closing brace is kept only when the brace is not the last
						// character; this avoids Substring at Length.
						if (H < (t.Length - 1))
							before += t.Substring(H+1);
						t = before;
					}
				}
			}

			return t;
		}

		/// <summary>
		/// This function parses text to place recognized special fields in text.  See ParseFieldText(string, DataRow) for
		/// more information about this specific helper function.  This version of ParseFieldText performs an identical
		/// task and allows data comes from a given array.  The array should be a list of key/value pairs, where the
		/// key is represented by the field name that is found between the curly brackets, and the result should appear after the
		/// equal sign.  The key and the value should not contain spaces between them.
		/// </summary>
		/// <param name="text">Text to parse</param>
		/// <param name="arrValues"><para>Array of key/value pairs, where the key is the field name between the curly brackets in the
		/// text searched and the value appears after the equals sign.  No spaces should be between the key or the value.  Example array contents:</para>
		/// <code>
		/// ArrayList data = new ArrayList();
		/// data.Add("apples=10");
		/// data.Add("peaches=9");
		/// data.Add("value=1.89");
		/// data.Add("total=18.90");
		/// </code>
		/// <para>If the above array were given to the ParseFieldText function and the
		/// text to search contained:</para>
		/// <para>{N:apples} {N:peaches} {C:value} {F:total}</para>
		/// <para>Then the following would be the output:</para>
		/// <para>10 9 $1.89 18.90 </para>
		/// </param>
		/// <returns></returns>
		public string ParseFieldText(string text, System.Collections.ArrayList arrValues)
		{
			bool Complete = false;
			string t;

			if (arrValues == null)
				return text;

			t = text;			

			// Loop through string until done doing replacments

			while (!Complete)
			{
				// Find position of beginning curly brace
				int L = t.IndexOf("{");

				// If no beginning curly brace found, we are done
				if (L == -1)
					Complete = true;
				else
				{
					// Find position of ending curly brace
					int H = t.IndexOf("}", L);
					// If no ending curly brace, we are done
					if (H == -1)
						Complete = true;
					else
					{
						// Pull field
						string field = t.Substring(L+1, H-L-1);

						// Get formatted field
						string f = GetFormattedField(arrValues, field);

						// This splice works like the DataRow overload: prefix, formatted value,
						// then the remainder after the brace.
						string before = "";

						if (L > 0)
							before = t.Substring(0, L);
						before += f;
						if (H < (t.Length - 1))
							before += t.Substring(H+1);
						t = before;
					}
				}
			}

			return t;
		}


		/// <summary>
		/// This functions gets a formatted field (in an ANSI .Net string).
		/// </summary>
		/// <param name="row">DataRow containing fields to search in</param>
		/// <param name="fieldname">This parameter is the text in the string that was contained inside curly brackets in the
		/// original text string; it must also contain a colon to identify how the data is to be formatted.</param>
		/// <returns></returns>
		private string GetFormattedField(DataRow row, DataSet dataset, string fieldname)
		{
			// This routine parses a text string to pull out any special characters.

			// Text strings consist of {yyy:xxx}.  xxx represents a field name; yyy represents an instruction as to how to
			// format it and can be one of:

			// N - Numeric (no decimal places, and digits are not grouped).
			// C - Currency (two decimal places, digits are displayed in groups)
			// D - Date (formatted as dd-MMM-yyyy).

			if (fieldname.Length < 2)
				return "";

			string [] vals = fieldname.Split(':');

			// Exactly one colon is required, so a custom format containing ":" (such as a time
			// format) is rejected.
			if (vals.Length != 2)
				return "#ERROR#";

			if (vals[0] == "")
				return "#ERROR#";

			if (vals[1] == "")
				return "#ERROR#";

			bool Neg = false;

			// A leading "-" sets negation. It is applied only to the single-letter N and C forms;
			// with a custom format it is parsed off but ignored.
			if (vals[0].Substring(0, 1) == "-")
			{
				if (vals[0].Length < 2)
					return "#ERROR#";
				Neg = true;
				vals[0] = vals[0].Substring(1);
			}

			string myval;

			if (row != null)
				myval = GetString(row, vals[1]);
			else
			{
				double total = 0.0;
				// With no row, the field is summed over the first table. dataset must then be
				// non-null with at least one table; otherwise this throws.
				for (int i = 0; i < dataset.Tables[0].Rows.Count; i ++)
				{
					total += GetDouble(dataset.Tables[0].Rows[i], vals[1]);
				}
				// The total is formatted with the current culture and parsed again below by the N,
				// C or D branch.
				myval = total.ToString();
			}


			string NumberType = vals[0].Substring(0, 1);
			if (vals[0].Length == 1)
			{
				if (NumberType == "N")
				{
					// N truncates to an int through StrToInt, so a fractional total loses its
					// decimals.
					int myint = CyreRex.CWString.StrToInt(myval);
					if (Neg)
						myint = -myint;
					return myint.ToString();
				}
				else if (NumberType == "C")
				{
					double mydouble = CyreRex.CWString.StrToDouble(myval);
					if (Neg)
						mydouble = -mydouble;
					return String.Format("{0:C}", mydouble);
				}
				else if (NumberType == "D")
				{
					DateTime mydate = CyreRex.CWString.StrToDate(myval);
					return mydate.ToString("dd-MMM-yyyy");
				}
			}
			else
			{
				string format = vals[0].Substring(1);
				if (NumberType == "N")
				{
					int myint = CyreRex.CWString.StrToInt(myval);
					if (Neg)
						myint = -myint;
					return myint.ToString(format);
				}
				else if (NumberType == "C")
				{
					double mydouble = CyreRex.CWString.StrToDouble(myval);
					if (Neg)
						mydouble = -mydouble;
					return mydouble.ToString(format);
				}
				else if (NumberType == "D")
				{
					DateTime mydate = CyreRex.CWString.StrToDate(myval);
					return mydate.ToString(format);
				}
			}
			// An unknown type letter returns the raw value unformatted.
			return myval;
		}


		private string GetFormattedField(System.Collections.ArrayList arrValues, string fieldname)
		{
			// This routine parses a text string to pull out any special characters.

			// Text strings consist of {yyy:xxx}.  xxx represents a field name; yyy represents an instruction as to how to
			// format it and can be one of:

			// N - Numeric (no decimal places, and digits are not grouped).
			// C - Currency (two decimal places, digits are displayed in groups)
			// F - Fixed (two decimal places, digits are displayed in groups)
			// D - Date (formatted as dd-MMM-yyyy).

			if (fieldname.Length < 2)
				return "";

			string [] vals = fieldname.Split(':');

			// Without exactly one colon, the whole field is handed to ParseText with the key/value
			// list instead of producing "#ERROR#".
			if (vals.Length != 2)
				return CyreRex.CWString.ParseText(fieldname, arrValues);

			if (vals[0] == "")
				return "#ERROR#";

			if (vals[1] == "")
				return "#ERROR#";

			bool Neg = false;

			if (vals[0].Substring(0, 1) == "-")
			{
				if (vals[0].Length < 2)
					return "#ERROR#";
				Neg = true;
				vals[0] = vals[0].Substring(1);
			}

			string myval;

			// If no key matches, the field text itself ("N:apples") is what gets formatted. For N,
			// C and F that depends on how StrToInt and StrToDouble treat non-numeric text.
			myval = fieldname;

			for (int i = 0; i < arrValues.Count; i ++)
			{
				string entry = arrValues[i].ToString();
				int equalsIndex = entry.IndexOf("=");

				// The key must match exactly and be non-empty. Example: "apples=10" gives equalsIndex=6,
				// key "apples" and value "10".
				if (equalsIndex > 0 && entry.Substring(0, equalsIndex) == vals[1])
				{
					// An entry such as "apples=" yields an empty value instead of calling
					// Substring past the end.
					if (equalsIndex < entry.Length - 1)
					{
						myval = entry.Substring(equalsIndex + 1);
					}
					else
					{
						myval = "";
					}
					// Setting i to Count stops the loop, so the first matching entry wins when
					// keys repeat.
					i = arrValues.Count;
				}
			}

			string NumberType = vals[0].Substring(0, 1);
			if (vals[0].Length == 1)
			{
				if (NumberType == "N")
				{
					int myint = CyreRex.CWString.StrToInt(myval);
					if (Neg)
						myint = -myint;
					return myint.ToString();
				}
				else if (NumberType == "C")
				{
					double mydouble = CyreRex.CWString.StrToDouble(myval);
					if (Neg)
						mydouble = -mydouble;
					return String.Format("{0:C}", mydouble);
				}
				else if (NumberType == "F")
				{
					double mydouble = CyreRex.CWString.StrToDouble(myval);
					if (Neg)
						mydouble = -mydouble;
					// F always gives two decimals with grouping, so 18.9 becomes "18.90".
					return String.Format("{0:#,##0.00}", mydouble);
				}
				else if (NumberType == "D")
				{
					DateTime mydate = CyreRex.CWString.StrToDate(myval);
					return mydate.ToString("dd-MMM-yyyy");
				}
			}
			else
			{
				string format = vals[0].Substring(1);
				if (NumberType == "N")
				{
					int myint = CyreRex.CWString.StrToInt(myval);
					if (Neg)
						myint = -myint;
					return myint.ToString(format);
				}
				else if (NumberType == "C")
				{
					double mydouble = CyreRex.CWString.StrToDouble(myval);
					if (Neg)
						mydouble = -mydouble;
					return mydouble.ToString(format);
				}
				else if (NumberType == "F")
				{
					double mydouble = CyreRex.CWString.StrToDouble(myval);
					if (Neg)
						mydouble = -mydouble;
					return mydouble.ToString(format);
				}
				else if (NumberType == "D")
				{
					DateTime mydate = CyreRex.CWString.StrToDate(myval);
					return mydate.ToString(format);
				}
			}
			return myval;
		}

		/// <summary>
		/// This function opens a database using a standard open file dialog box.
		/// </summary>
		/// <param name="GetFromRegistry">If true, the selected database file name is stored in the registry.</param>
		/// <returns></returns>
		public bool OpenDatabase(bool GetFromRegistry)
		{
			string filename = "";
			if (GetFromRegistry)
			{
				filename = CyreRex.CWRegistry.GetRegValue("database");
			}
			if (filename == "")
			{
				OpenFileDialog open = new OpenFileDialog();
				open.Title = "Select database to open";
				open.Filter = "Microsoft Access Database (*.mdb)|*.mdb";
				if (open.ShowDialog() != DialogResult.OK)
					return false;
				filename = open.FileName;
				if (GetFromRegistry)
					CyreRex.CWRegistry.SetRegValue("database", filename);
			}
			return OpenConnection(filename);
		}

		/// <summary>
		/// This function returns all table names in the database
		/// </summary>
		/// <param name="filename">Full path and file name to the database</param>
		/// <returns>Returns a string list of all table names</returns>
		/// 
		public string[] GetDBTables(string filename)
		{
			string s = "";
			// Schema is read through a separate OLE DB Jet connection to the given file,
			// independent of theConn and the instance count.
			string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filename;
			System.Data.OleDb.OleDbConnection conn = null;
			try 
			{
				conn = new System.Data.OleDb.OleDbConnection(connectionstring);
				conn.Open();
				System.Data.DataTable dataTable = conn.GetOleDbSchemaTable
					(System.Data.OleDb.OleDbSchemaGuid.Tables, 
					new object[] {null, null, null, "TABLE"});
				for (int i=0;i<dataTable.Rows.Count;i++)  
				{
					System.Data.DataRow row = dataTable.Rows[i];
					s += GetString(row, "TABLE_NAME") + "|";
				}
				// The trailing "|" makes Split return a final empty element. Example: tables A and
				// B give {"A","B",""}.
				return s.Split('|');
			} 
			finally 
			{
				// A failure reaches the caller; the connection is closed if it was made.
				if (conn != null)
					conn.Close();
			}
		}

		/// <summary>
		/// This functions retrieves the schema of a table in a database
		/// </summary>
		/// <param name="filename">Full path and file name to the database</param>
		/// <param name="table">Table name to interrogate</param>
		/// <returns>Returns a string list with the name of each column found for the table in the given database</returns>
		/// 
		public string[] GetTableSchema(string filename, string table)
		{
			string s = "";
			string connectionstring = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=" + filename;
			System.Data.OleDb.OleDbConnection conn = null;
			try 
			{
				conn = new System.Data.OleDb.OleDbConnection(connectionstring);
				conn.Open();
				System.Data.DataTable dataTable = conn.GetOleDbSchemaTable
					(System.Data.OleDb.OleDbSchemaGuid.Columns, 
					new object[] {null, null, table, null});
				for (int i=0;i<dataTable.Rows.Count;i++)  
				{
					System.Data.DataRow row = dataTable.Rows[i];
					string q = "";
					for (int j = 0;j < row.ItemArray.Length; j ++)
					{
						q += row.Table.Columns[j].ColumnName + " = " + row.ItemArray[j].ToString() + "\n";	
					}
					// Every schema column of each row is traced, which helps inspect the Columns
					// schema layout.
					System.Diagnostics.Trace.WriteLine(q);

					s += GetString(row, "COLUMN_NAME") + "|";
				}
				return s.Split('|');
			} 
			catch (Exception ex) 
			{
				System.Diagnostics.Trace.WriteLine(ex.Message);
				throw;
			} 
			finally 
			{
				if (conn != null)
					conn.Close();
			}
		}

		/// <summary>
		/// This function gets a data value from the System table.  
		/// </summary>
		/// <param name="ident">Identifier describing data value to return</param>
		/// <returns>Data element</returns>
		public string GetSystemData(string ident)
		{
			// ident is concatenated unquoted. It must already be a valid SQL literal, such as a
			// number or a quoted string.
			string SQL = "SELECT SystemValue FROM System WHERE SystemID = " + ident;

			return GetSingleString(SQL);
		}

		/// <summary>
		/// This function sets a data value in the System table.  A record is created if none exists.
		/// </summary>
		/// <param name="ident">Identifier describing data value to set</param>
		/// <param name="SystemValue">Data value to set</param>
		/// <param name="Create">Not used.</param>
		public void SetSystemData(string ident, string SystemValue, bool Create)
		{
			StartInstance();
			// if system code is not pre-existing
			if (GetSingleInt("SELECT COUNT(*) FROM System WHERE SystemID = '" + ident.Replace("'", "''") + "'") == 0)
			{
				string q = "INSERT INTO System (SystemID, SystemValue) VALUES ('" + ident.Replace("'", "''")
					+ "', '" + SystemValue.Replace("'", "''")
					+ "')";
				ExecuteQuery(q);
			}
			else
			{
				string m = "UPDATE System SET SystemValue = '"
					+ SystemValue.Replace("'", "''")
					+ "' WHERE SystemID = '"
					+ ident.Replace("'", "''") + "'";
				ExecuteQuery(m);
			}
			EndInstance();
		}

		/// <summary>
		/// This function reads the right-most numeric digits from a database system data value and increments the field value keeping the digits.  For example, 
		/// if the database value is defined as LOT0005 then a call to GetNextSystemData would yield LOT0006.
		/// </summary>
		/// <param name="ident">Identification field</param>
		/// <returns>New value of field with increment</returns>
		/// 
		public string GetNextSystemData(string ident)
		{
			string fn = GetSystemData(ident);

			if (fn == "")
				return "";

			string prefix = "";
			string digits = "";

			// Digits are scanned from the right until the first non-digit. Example: "LOT0005"
			// gives prefix "LOT" and digits "0005".
			for (int i = fn.Length - 1;i >= 0;i --)
			{
				if (fn[i] >= '0' && fn[i] <= '9')
					digits = fn.Substring(i, 1) + digits;
				else
				{
					prefix = fn.Substring(0, i+1);
					i = -1;
				}
			}
			// A value with no trailing digits cannot be incremented, so "" is returned.
			if (digits == "")
				return "";

			int dig = digits.Length;
			// Example: "0005" becomes 5 and then 6. StrToInt returns 0 on a bad parse, and very
			// long digit runs can exceed the int range.
			int num = CyreRex.CWString.StrToInt(digits, 0) + 1;

			// Left-padding keeps the original width. "0006" stays four digits, and "999" becomes
			// "1000".
			digits = num.ToString().PadLeft(dig, '0');


			return prefix + digits;
		}

		/// <summary>
		/// This helper function forms an OLE DB connection string given the database connection object given in this 
		/// library.
		/// </summary>
		/// <remarks>
		/// <para>The easiest way to build a standard connection string is to build it up in a text file ending with
		/// a .udl extension and then open it inside of Notepad:  yhe things that are after the "Provider=" are the
		/// connection parameters.  Here is an example connection string which accesses an Access database that has
		/// no password:
		/// </para>
		/// <para>Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\TEMP\Test45.mdb;</para>
		/// <para>Loading the above string as a standard connection string will return a true value; however, loading the
		/// string below that incorrectly states the password on the database will return an error:</para>
		/// <para>Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\TEMP\Test45.mdb;Jet OLEDB:Database Password=123</para>
		/// <para>Loading the string below that correctly states that there is no password will then work:</para>
		/// <para>Provider=Microsoft.Jet.OLEDB.4.0;Data Source=C:\TEMP\Test45.mdb;Jet OLEDB:Database Password=</para>
		/// </remarks>
		/// <param name="dci">DatabaseConnectionInfo object that describes all the parameters required for all database
		/// connections.
		/// </param>
		/// <returns>Returns the formed connection string
		/// </returns>
		public static string GetConnectionString(DatabaseConnectionInfo dci)
		{
			switch (dci.Type)
			{
				case DatabaseType.DB_active_directory_services:
					return string.Format("Provider=ADSDSOObject;User Id={0};Password={1}", dci.UserName, dci.Password);

				case DatabaseType.DB_advantage:
					return string.Format("Provider=Advantage OLE DB Provider;Data source={0};ServerType=ADS_LOCAL_SERVER;TableType=ADS_CDX",
						dci.DatabaseFolder);

				case DatabaseType.DB_AS400_Microsoft:
					return string.Format("Provider=IBMDA400;Data source={0};User Id={1};Password={2}",
						dci.DataSourceName, dci.UserName, dci.Password);
				case DatabaseType.DB_AS400_IBM:
					return string.Format("Provider=SNAOLEDB;Data source={0};User Id={1};Password={2}",
						dci.DataSourceName, dci.UserName, dci.Password);
				case DatabaseType.DB_DB2_TCP:
					return string.Format("Provider=DB2OLEDB;Network Transport Library=TCPIP;Network Address={0};Initial Catalog={1};Package Collection={2};Default Schema={3};User ID={4};Password={5}",
						dci.IPAddress.ToString(),
						dci.Catalog,
						dci.PackageCollection,
						dci.DefaultSchema,
						dci.UserName,
						dci.Password);

				case DatabaseType.DB_BD2_APPC:
					return string.Format("Provider=DB2OLEDB;APPC Local LU Alias={0};APPC Remote LU Alias={1};Initial Catalog={2};Package Collection={3};Default Schema={4};User ID={5};Password={6}",
						dci.LocalLUAlias,
						dci.RemoteLUAlias,
						dci.Catalog,
						dci.PackageCollection,
						dci.DefaultSchema,
						dci.UserName,
						dci.Password);

				case DatabaseType.DB_DTS_Packages:
					return string.Format("Provider=DTSPackageDSO;Data Source={0}", 
						dci.DataSourceName);

				case DatabaseType.DB_Index_Server:
					return string.Format("Provider=MSIDXS;Data source={0}", dci.Catalog);

				case DatabaseType.DB_Internet_Publishing:
					return string.Format("Provider=MSDAIPP.DSO;Data Source={0};User Id={1};Password={2}",
						dci.URL, dci.UserName, dci.Password);

				case DatabaseType.DB_JET:
					// Without a user name, the JET string carries at most a database password.
					if (dci.UserName == "")
					{
						if (dci.Password == "")
						{
							return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}",
								dci.DatabaseFileName);
						}
						else
						{
							return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:Database Password={1}",
								dci.DatabaseFileName,
								dci.Password);
						}
					}
					else
					{
						if (dci.WorkgroupFile != "")
						{
							return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Jet OLEDB:System Database={1};User ID={2};Password={3}",
								dci.DatabaseFileName,
								dci.WorkgroupFile,
								dci.UserName,
								dci.Password);
						}
						else
						{
							return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};User ID={1};Password={2}",
								dci.DatabaseFileName,
								dci.UserName,
								dci.Password);
						}
					}
					
				case DatabaseType.DB_Excel:
					if (dci.HasHeaderLine)
					{
						return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=Yes\"",
							dci.DatabaseFileName);
					}
					else
					{
						return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=No\"",
							dci.DatabaseFileName);
					}

				case DatabaseType.DB_Text:
					if (dci.HasHeaderLine)
					{
						return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"text;HDR=Yes;FMT=Delimited\"",
							dci.DatabaseFileName);
					}
					else
					{
						return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"text;HDR=No;FMT=Delimited\"",
							dci.DatabaseFileName);
					}

				case DatabaseType.DB_MSProject:
					return string.Format("Provider=Microsoft.Project.OLEDB.9.0;Project Name={0}",
						dci.DatabaseFileName);

				case DatabaseType.DB_MySQL:
					return string.Format("Provider=MySQLProv;Data Source={0};User Id={1};Password={2}",
						dci.DataSourceName, dci.UserName, dci.Password);
				case DatabaseType.DB_OLAP:
					return string.Format("Provider=MSOLAP;Data Source={0};Initial Catalog={1}",
						dci.DataSourceName,
						dci.Catalog);

				case DatabaseType.DB_Oracle:
					return string.Format("Provider=msdaora;Data Source={0};User Id={1};Password={2}",
						dci.DataSourceName, dci.UserName, dci.Password);

				case DatabaseType.DB_Pervasive:
					return string.Format("Provider=PervasiveOLEDB;Data Source={0}",
						dci.DatabaseFolder);

				case DatabaseType.DB_Simple_Provider:
					return string.Format("Provider=MSDAOSP;Data Source={0}",
						dci.DataSourceName);

				case DatabaseType.DB_SQL_Base:
					return string.Format("Provider=SQLBaseOLEDB;Data source={0};Location={1};User Id={2};Password={3}",
						dci.DataSourceName,
						dci.DatabaseFolder, dci.UserName, dci.Password);

				case DatabaseType.DB_SQL_Server:
					return string.Format("Provider=sqloledb;Data Source={0};Initial Catalog={1};User Id={2};Password={3}",
						dci.DataSourceName,
						dci.Catalog,
						dci.UserName, 
						dci.Password);

				case DatabaseType.DB_SQL_Server_Trusted:
					return string.Format("Provider=sqloledb;Data Source={0};Initial Catalog={1};Integrated Security=SSPI",
						dci.DataSourceName,
						dci.Catalog);

				case DatabaseType.DB_SQL_Server_IP:
					return string.Format("Provider=sqloledb;Network Library=DBMSSOCN;Data Source={0},{1};Initial Catalog={2};User ID={3};Password={4}",
						dci.IPAddress.ToString(), 
						dci.SQLServerPort.ToString(),
						dci.Catalog,
						dci.UserName,
						dci.Password);

				case DatabaseType.DB_SQL_XML:
					return string.Format("Provider=SQLXMLOLEDB.3.0;Data Provider=SQLOLEDB;Data Source={0};Initial Catalog={1};User Id={2};Password={3}",
						dci.DataSourceName,
						dci.Catalog,
						dci.UserName,
						dci.Password);

				case DatabaseType.DB_ASA:
					return string.Format("Provider=ASAProv;Data source={0}",
						dci.DataSourceName);

				case DatabaseType.DB_Sybase:
					// The server name and port are fixed text here. Only the catalog and
					// credentials come from dci.
					return string.Format("Provider=Sybase.ASEOLEDBProvider;Srvr=myASEServer,5000;Catalog={0};User Id={1};Password={2}",
						dci.Catalog, dci.UserName, dci.Password);

				case DatabaseType.DB_Unidata:
					return string.Format("Provider=Ardent.UniOLEDB;Data source={0};Location={1};User ID={2};Password={3}",
						dci.DataSourceName,
						dci.DatabaseFolder,
						dci.UserName, 
						dci.Password);
				case DatabaseType.DB_FoxPro:
					return string.Format("Provider=vfpoledb;Data Source={0};Mode=ReadWrite|Share Deny None;Collating Sequence=MACHINE;Password=''",
						dci.DatabaseFileName);
				case DatabaseType.DB_Firebird:
					// This string has no Provider; it uses fixed local server, port and pool
					// settings, and only the password and file come from dci.
					return string.Format("User=SYSDBA;Password={0};Database={1};DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0", 
						dci.Password, dci.DatabaseFileName);
				case DatabaseType.DB_Informix:
					return string.Format("Provider=Ifxoledbc.2;User ID={0};password={1};Data Source={2};Persist Security Info=true", dci.UserName, dci.Password, dci.DataSourceName);
				case DatabaseType.DB_FileMaker_Pro:
					// This string is entirely fixed text; no field of dci is used.
					return "Driver=FileMaker Pro;AllAsText=0;ApplicationUsingThreads=1;FetchChunkSize=100;FileOpenCache=0; IntlSort=0;MaxTextlength=255;ServerAddress=127.0.0.1; TranslationOption=0;UseRemoteConnection=1;";
				case DatabaseType.DB_HTMLTable:
					return string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties=\"HTML Import;HDR=YES;IMEX=1\";", dci.DataSourceName);
				default:
					// An unlisted type yields "", which callers must treat as no connection
					// string.
					return "";
			}
		}
	}
}
