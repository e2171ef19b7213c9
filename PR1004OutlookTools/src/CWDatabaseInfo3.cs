/*
 * Opens an OLE DB connection and reads the database's tables, adding one CWDatabaseTableInfo3 per
 * table to Tables. Each constructor sets ConnectionString, either as given or built from the
 * connection info by CWDatabase3, and then calls GetSchema at once. So the object is filled by the
 * end of construction, and an error while reading leaves the constructor by exception. A handler
 * passed in is attached to Progress before GetSchema runs, so it sees every progress report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using CyreRex;

namespace PR1004___Outlook_Tools
{
    public class CWDatabaseInfo3
    {
        public event CWProgressEventHandler Progress;

        public List<CWDatabaseTableInfo3> Tables = new List<CWDatabaseTableInfo3>();
        public string ConnectionString = "";
        public CWDatabaseInfo3(DatabaseConnectionInfo dci)
        {
            ConnectionString = CWDatabase3.GetConnectionString(dci);

            GetSchema();
        }
        public CWDatabaseInfo3(DatabaseConnectionInfo dci, CWProgressEventHandler Progress)
        {
            this.Progress += Progress;

            ConnectionString = CWDatabase3.GetConnectionString(dci);

            GetSchema();
        }
        public CWDatabaseInfo3(string ConnectionString)
        {
            this.ConnectionString = ConnectionString;

            GetSchema();
        }
        public CWDatabaseInfo3(string ConnectionString, CWProgressEventHandler Progress)
        {
            this.Progress += Progress;
            this.ConnectionString = ConnectionString;

            GetSchema();
        }



        private void GetSchema()
        {
            OleDbConnection conn = null;
            try
            {
                conn = new OleDbConnection(ConnectionString);
                conn.Open();

                // The restriction array stands for catalog, schema, table name and table type, and
                // only the type is set, so only rows whose TABLE_TYPE is TABLE come back.
                DataTable dt = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
                int cnt = dt.Rows.Count;
                for (int i = 0; i < cnt; i++)
                {
                    // Progress is raised before each table is read, with Maximum set to the count.
                    // For three tables it reports 0/3, 1/3 and 2/3, and never 3/3.
                    if (Progress != null)
                        Progress(this, new CWProgressEventArgs(i, cnt));
                    DataRow row = dt.Rows[i];
                    Tables.Add(new CWDatabaseTableInfo3(ConnectionString, CWDatabase.GetString(row, "TABLE_NAME")));
                }
            }
            finally
            {
                // Close runs on both success and failure; an error ends reading and reaches the
                // caller.
                if (conn != null)
                    conn.Close();
            }
        }
    }
    /// <summary>
    /// The empty constructor leaves Position and Maximum at 0.
    /// </summary>
    public class CWProgressEventArgs
    {
        public int Position;
        public int Maximum;

        public CWProgressEventArgs() { }
        public CWProgressEventArgs(int Position, int Maximum)
        {
            this.Position = Position;
            this.Maximum = Maximum;
        }
    }
}
