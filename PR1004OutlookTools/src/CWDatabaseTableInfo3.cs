using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
namespace PR1004___Outlook_Tools
{
  public class CWDatabaseTableInfo3
  {
    public List<CWDatabaseFieldInfo3> fields = new List<CWDatabaseFieldInfo3>();
    public string TableName = "";
    public string ConnectionString = "";
    public CWDatabaseTableInfo3(DatabaseConnectionInfo dci, string TableName)
    {
      this.TableName = TableName;
      ConnectionString = CWDatabase3.GetConnectionString(dci);
      GetTableSchema();
    }
    public CWDatabaseTableInfo3(string ConnectionString, string TableName)
    {
      this.ConnectionString = ConnectionString;
      this.TableName = TableName;
      GetTableSchema();
    }
    //retrieve the field type from the schema table.
    private void GetTableSchema()
    {
      OleDbConnection conn = null;
      try
      {
        conn = new OleDbConnection(ConnectionString);
        conn.Open();
        // Restriction array is catalog, schema, table, column; only the table name is filtered, so
        // same-named tables in other schemas would also be read.
        DataTable schemaTable = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Columns, new object[] { null, null, TableName, null });
        for (int i = 0; i < schemaTable.Rows.Count; i++)
        {
          CWDatabaseFieldInfo3 fieldInfo = new CWDatabaseFieldInfo3();
          fieldInfo.LoadFromSchemaRow(schemaTable.Rows[i]);
          fields.Add(fieldInfo);
        }
      }
      finally
      {
        // Close runs even when Open or the schema read fails, so the connection is never left
        // open; the failure reaches the caller.
        if (conn != null)
          conn.Close();
      }
      SortFields();
    }
    // Sort the fields so that they match the order defined the database.
    private void SortFields()
    {
      //bubble sort?

      bool changed = true;

      // Repeats passes until one makes no swap; equal Index values are never swapped, so their
      // order is kept.
      while (changed)
      {
        changed = false;
        for (int i = 0; i < fields.Count - 1; i++)
        {
          CWDatabaseFieldInfo3 fieldInfo1 = fields[i];
          CWDatabaseFieldInfo3 fieldInfo2 = fields[i + 1];

          if (fieldInfo1.Index > fieldInfo2.Index)
          {
            changed = true;
            fields[i] = fieldInfo2;
            fields[i + 1] = fieldInfo1;
          }
        }
      }
    }

    public override string ToString()
    {
      return TableName;
    }
  }
}
