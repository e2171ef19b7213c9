using System;
using System.Net;

namespace PR1004___Outlook_Tools
{
	/// <summary>
	/// This object contains a structure of elements required to form connection strings for virtually all commercial databases.
	/// </summary>
	public class DatabaseConnectionInfo
	{
		/// <summary>
		/// The type of database required:  each database type supports different parameters, and should be
		/// set up in the application in advance.
		/// </summary>
		public DatabaseType Type;
		/// <summary>The data source name; this should always be the name of a database on the server.</summary>
		public string DataSourceName = "";
		/// <summary>The name of the database folder, used on many different types of databases.</summary>
		public string DatabaseFolder = "";
		/// <summary>The filename of the database, usually used for JET databases and text/Excel files.</summary>
		public string DatabaseFileName = "";
		/// <summary>The IP address of the database server.</summary>
		public IPAddress IPAddress;
		/// <summary>The username used to login to the database server.</summary>
		public string UserName = "";
		/// <summary>The password used to login to the database server.</summary>
		public string Password = "";
		/// <summary>The name of the catalog to use.</summary>
		public string Catalog = "";
		/// <summary>The DB2 package collection to use; this is required for transactions to work properly.</summary>
		public string PackageCollection = "";
		/// <summary>The default DB2 schema to use if none is given.</summary>
		public string DefaultSchema = "";
		/// <summary>The APPC local LU alias.</summary>
		public string LocalLUAlias = "";
		/// <summary>The APPC remote LU alias.</summary>
		public string RemoteLUAlias = "";
		/// <summary>The URL of Intenet Publisher database site.</summary>
		public string URL = "";
		/// <summary>The workgroup file for the Access (JET) database to use and to login with.</summary>
		public string WorkgroupFile = "";
		/// <summary>Boolean value set to TRUE if the spreadsheet or text file has a header line and to FALSE if text file is in 
		/// fixed length format and the first line of the file is part of the data.</summary>
		public bool HasHeaderLine = true;
		/// <summary>The SQL Server IP port to communicate with, typically 1433.</summary>
		public int SQLServerPort = 1433;
	}
}
