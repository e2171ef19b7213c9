// Tests of the add-in's CWDatabase3 over ODBC, each on an SQLite file it makes, opened through the
// Access driver name that stubs/odbc serves (ODBCSYSINI must point there); and of its connection strings.
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using CyreRex;
using PR1004___Outlook_Tools;
using Xunit;

namespace Tests
{
    [Collection("Database")]
    public class Database3Tests : IDisposable
    {
        /// <summary>
        /// A fresh temporary file name for each test; xUnit builds a new instance of the class for
        /// each test, so no test sees another test's rows.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        readonly CWDatabase3 db = new CWDatabase3();

        /// <summary>
        /// Seeds two rows: Bolt (5 at 2.5) and Nut (4 at 1.25). The sums asserted later come from
        /// these: quantities 9, prices 3.75. Dates are kept as yyyy-MM-dd text and read back as
        /// DateTime values.
        /// </summary>
        public Database3Tests()
        {
            db.DatabaseFileName = file;
            db.ExecuteQuery("CREATE TABLE Stock (Name TEXT, Qty SMALLINT, Price REAL, Added TEXT)");
            db.ExecuteQuery("INSERT INTO Stock VALUES ('Bolt', 5, 2.5, '2010-03-05')");
            db.ExecuteQuery("INSERT INTO Stock VALUES ('Nut', 4, 1.25, '2011-07-09')");
        }

        /// <summary>
        /// Runs after each test. It closes the instance first, then deletes the file the
        /// constructor made, so no temporary database is left behind.
        /// </summary>
        public void Dispose()
        {
            db.CloseConnection();
            File.Delete(file);
        }

        [Fact]
        public void OpenConnection_And_CloseConnection()
        {
            // A second instance built from the file name sees the two rows seeded through db, so
            // the constructor's inserts have reached the file.
            CWDatabase3 other = new CWDatabase3(file);
            Assert.Equal(2, other.GetSingleInt("SELECT COUNT(*) FROM Stock"));
            // True because GetSingleInt left the connection open or reopened it, and this call
            // shut it.
            Assert.True(other.CloseConnection());
            // Closed, it reopens the file it opened.
            Assert.Equal(2, other.GetSingleInt("SELECT COUNT(*) FROM Stock"));
            // False: the query after the first close did not leave its connection open. With no
            // instance started, EndInstance reports False as well.
            Assert.False(other.CloseConnection());
            Assert.False(other.EndInstance());
        }

        [Fact]
        public void GetDataSet_And_RowGetters()
        {
            // ORDER BY Name makes the Bolt row come first, so each typed getter can be checked
            // against known values.
            DataRow row = db.GetDataSet("SELECT * FROM Stock ORDER BY Name").Tables[0].Rows[0];
            Assert.Equal("Bolt", db.GetString(row, "Name"));
            Assert.Equal(5, db.GetInt(row, "Qty"));
            Assert.Equal(2.5, db.GetDouble(row, "Price"));
            // GetDateTime turns the TEXT column into a DateTime.
            Assert.Equal(new DateTime(2010, 3, 5), db.GetDateTime(row, "Added"));
            // A query on a table that does not exist gives null instead of an exception.
            Assert.Null(db.GetDataSet("SELECT * FROM Missing"));
        }

        [Fact]
        public void ExecuteQuery_ReturnsRowsChanged()
        {
            // The UPDATE touches both rows, so 2 comes back. The sum is then (5+1) + (4+1) = 11.
            Assert.Equal(2, db.ExecuteQuery("UPDATE Stock SET Qty = Qty + 1"));
            Assert.Equal(11, db.GetSingleInt("SELECT SUM(Qty) FROM Stock"));
            // A failing statement reports 0 rows instead of throwing.
            Assert.Equal(0, db.ExecuteQuery("DELETE FROM Missing"));
        }

        [Fact]
        public void GetSingleValues_And_SuccessFlag()
        {
            // ok starts false, so the True that follows can only come from GetSingleString setting
            // it.
            bool ok = false;
            Assert.Equal("Nut", db.GetSingleString("SELECT Name FROM Stock WHERE Qty = 4", ref ok));
            Assert.True(ok);
            // 5 + 4 = 9. Both prices can be held exactly as doubles, so 2.5 + 1.25 gives exactly
            // 3.75 and an exact Assert.Equal is safe.
            Assert.Equal(9, db.GetSingleInt("SELECT SUM(Qty) FROM Stock"));
            Assert.Equal(3.75, db.GetSingleDouble("SELECT SUM(Price) FROM Stock"));
            Assert.Equal(new DateTime(2011, 7, 9), db.GetSingleDateTime("SELECT Added FROM Stock WHERE Name = 'Nut'"));

            // An unknown column gives an empty string and clears the flag.
            Assert.Equal("", db.GetSingleString("SELECT Nope FROM Stock", ref ok));
            Assert.False(ok);
            // The flag is set back to true before each failing call, so each False comes from that
            // call and not from an earlier one.
            ok = true;
            Assert.Equal(0, db.GetSingleInt("SELECT Nope FROM Stock", ref ok));
            Assert.False(ok);
            ok = true;
            Assert.Equal(0, db.GetSingleDouble("SELECT Nope FROM Stock", ref ok));
            Assert.False(ok);
            // A failed date query gives CWDateTime.UnassignedDate, not an exception.
            Assert.Equal(CWDateTime.UnassignedDate, db.GetSingleDateTime("SELECT Nope FROM Stock"));

            // A value that is no date leaves the caller's instance open.
            db.StartInstance();
            // The Name text cannot be read as a date, so the fallback date comes back. The count
            // that follows and EndInstance returning True show the instance StartInstance opened
            // is still counted.
            Assert.Equal(CWDateTime.UnassignedDate, db.GetSingleDateTime("SELECT Name FROM Stock"));
            Assert.Equal(2, db.GetSingleInt("SELECT COUNT(*) FROM Stock"));
            Assert.True(db.EndInstance());
        }

        [Fact]
        public void FillComboBox_WithAndWithoutNone()
        {
            // A ComboBox with no form or handle is enough, because only Items and SelectedItem are
            // checked.
            ComboBox combo = new ComboBox();
            // With the flag true, "(none)" comes before the query's rows and is selected.
            db.FillComboBox(combo, "SELECT Name FROM Stock ORDER BY Name", true);
            Assert.Equal(new[] { "(none)", "Bolt", "Nut" }, combo.Items.Cast<string>());
            Assert.Equal("(none)", combo.SelectedItem);
            // Filling again replaces the items instead of adding to them. Without "(none)", the
            // first row is selected.
            db.FillComboBox(combo, "SELECT Name FROM Stock ORDER BY Name", false);
            Assert.Equal(new[] { "Bolt", "Nut" }, combo.Items.Cast<string>());
            Assert.Equal("Bolt", combo.SelectedItem);
        }

        // GetSystemData takes the identifier as an SQL literal, so it is a number here.
        [Fact]
        public void SystemTable_GetSetAndNext()
        {
            // The constructor does not create the System table, so each test that uses it creates
            // it first.
            db.ExecuteQuery("CREATE TABLE System (SystemID TEXT, SystemValue TEXT)");
            // Stores LOT0005 under key 7. The key is written as a bare number because it goes into
            // the SQL as it stands.
            db.SetSystemData("7", "LOT0005", true);
            Assert.Equal("LOT0005", db.GetSystemData("7"));
            // The trailing number goes up by one and keeps its width: LOT0005 becomes LOT0006.
            Assert.Equal("LOT0006", db.GetNextSystemData("7"));
            db.SetSystemData("7", "LOT0099", true);
            // The carry keeps four digits: 0099 + 1 gives LOT0100.
            Assert.Equal("LOT0100", db.GetNextSystemData("7"));
            // Setting key 7 a second time updated the one row instead of adding another.
            Assert.Equal(1, db.GetSingleInt("SELECT COUNT(*) FROM System"));
            // A key with no row gives an empty string.
            Assert.Equal("", db.GetNextSystemData("8"));
            // SetSystemData takes the raw key with its apostrophe, while GetSystemData needs it as
            // a quoted literal with the quote doubled. The A2 result also shows that the second
            // set replaced A1.
            db.SetSystemData("Lot's", "A1", true);
            db.SetSystemData("Lot's", "A2", true);
            Assert.Equal("A2", db.GetSystemData("'Lot''s'"));
        }

        // The OLE DB schema readers have no provider here: the failure reaches the caller.
        [Fact]
        public void SchemaReaders_ReportFailure()
        {
            // A hand-built Jet OLE DB string for the same file. ThrowsAny accepts any exception
            // type, so the test does not depend on which error the constructors raise.
            string cs = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + file;
            Assert.ThrowsAny<Exception>(() => new CWDatabaseInfo3(cs));
            Assert.ThrowsAny<Exception>(() => new CWDatabaseTableInfo3(cs, "Stock"));
        }

        [Fact]
        public void ParseFieldText_OnRowAndDataSet()
        {
            // Two columns are enough for the templates below. The first row is Bolt with quantity
            // 5.
            DataSet ds = db.GetDataSet("SELECT Name, Qty FROM Stock ORDER BY Name");
            // On a single row, {X:Name} inserts the text as it is and {N000:Qty} formats 5 as 005.
            // The "{N:Qty" at the end has no closing brace, so it stays as literal text.
            Assert.Equal("Bolt: 005 left {N:Qty", db.ParseFieldText("{X:Name}: {N000:Qty} left {N:Qty", ds.Tables[0].Rows[0]));
            // On a DataSet, {N:Qty} totals the column over all rows (5 + 4 = 9) and {-N:Qty}
            // negates that total. A field with no format prefix gives #ERROR#.
            Assert.Equal("9 -9 #ERROR#", db.ParseFieldText("{N:Qty} {-N:Qty} {Qty}", ds));
        }

        // SetSystemData ends the instance it starts, so the connection is closed again afterwards.
        [Fact]
        public void SetSystemData_ReleasesTheConnection()
        {
            // The table must exist, because SetSystemData writes to it.
            db.ExecuteQuery("CREATE TABLE System (SystemID TEXT, SystemValue TEXT)");
            db.SetSystemData("7", "LOT1", true);
            // False means no connection was left open for CloseConnection to shut.
            Assert.False(db.CloseConnection());
        }

        /// <summary>
        /// Every row builds a string from the same DatabaseConnectionInfo. Each expected string
        /// shows which fields that type uses: for example, IP gives the loopback address with port
        /// 1433, and Index Server puts Catalog in Data source. Excel and Text show HDR=Yes because
        /// HasHeaderLine is left at its default. DB_guess and DS_AS400_VSAM give an empty string.
        /// </summary>
        [Theory]
        [InlineData(DatabaseType.DB_active_directory_services, "Provider=ADSDSOObject;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_advantage, "Provider=Advantage OLE DB Provider;Data source=dir;ServerType=ADS_LOCAL_SERVER;TableType=ADS_CDX")]
        [InlineData(DatabaseType.DB_AS400_Microsoft, "Provider=IBMDA400;Data source=src;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_AS400_IBM, "Provider=SNAOLEDB;Data source=src;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_DB2_TCP, "Provider=DB2OLEDB;Network Transport Library=TCPIP;Network Address=127.0.0.1;Initial Catalog=cat;Package Collection=pc;Default Schema=sch;User ID=u;Password=p")]
        [InlineData(DatabaseType.DB_BD2_APPC, "Provider=DB2OLEDB;APPC Local LU Alias=lu1;APPC Remote LU Alias=lu2;Initial Catalog=cat;Package Collection=pc;Default Schema=sch;User ID=u;Password=p")]
        [InlineData(DatabaseType.DB_DTS_Packages, "Provider=DTSPackageDSO;Data Source=src")]
        [InlineData(DatabaseType.DB_Index_Server, "Provider=MSIDXS;Data source=cat")]
        [InlineData(DatabaseType.DB_Internet_Publishing, "Provider=MSDAIPP.DSO;Data Source=http://web/;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_Excel, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=f.mdb;Extended Properties=\"Excel 8.0;HDR=Yes\"")]
        [InlineData(DatabaseType.DB_Text, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=f.mdb;Extended Properties=\"text;HDR=Yes;FMT=Delimited\"")]
        [InlineData(DatabaseType.DB_MSProject, "Provider=Microsoft.Project.OLEDB.9.0;Project Name=f.mdb")]
        [InlineData(DatabaseType.DB_MySQL, "Provider=MySQLProv;Data Source=src;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_OLAP, "Provider=MSOLAP;Data Source=src;Initial Catalog=cat")]
        [InlineData(DatabaseType.DB_Oracle, "Provider=msdaora;Data Source=src;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_Pervasive, "Provider=PervasiveOLEDB;Data Source=dir")]
        [InlineData(DatabaseType.DB_Simple_Provider, "Provider=MSDAOSP;Data Source=src")]
        [InlineData(DatabaseType.DB_SQL_Base, "Provider=SQLBaseOLEDB;Data source=src;Location=dir;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_SQL_Server, "Provider=sqloledb;Data Source=src;Initial Catalog=cat;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_SQL_Server_Trusted, "Provider=sqloledb;Data Source=src;Initial Catalog=cat;Integrated Security=SSPI")]
        [InlineData(DatabaseType.DB_SQL_Server_IP, "Provider=sqloledb;Network Library=DBMSSOCN;Data Source=127.0.0.1,1433;Initial Catalog=cat;User ID=u;Password=p")]
        [InlineData(DatabaseType.DB_SQL_XML, "Provider=SQLXMLOLEDB.3.0;Data Provider=SQLOLEDB;Data Source=src;Initial Catalog=cat;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_ASA, "Provider=ASAProv;Data source=src")]
        [InlineData(DatabaseType.DB_Sybase, "Provider=Sybase.ASEOLEDBProvider;Srvr=myASEServer,5000;Catalog=cat;User Id=u;Password=p")]
        [InlineData(DatabaseType.DB_Unidata, "Provider=Ardent.UniOLEDB;Data source=src;Location=dir;User ID=u;Password=p")]
        [InlineData(DatabaseType.DB_FoxPro, "Provider=vfpoledb;Data Source=f.mdb;Mode=ReadWrite|Share Deny None;Collating Sequence=MACHINE;Password=''")]
        [InlineData(DatabaseType.DB_Firebird, "User=SYSDBA;Password=p;Database=f.mdb;DataSource=localhost;Port=3050;Dialect=3;Charset=NONE;Role=;Connection lifetime=15;Pooling=true;MinPoolSize=0;MaxPoolSize=50;Packet Size=8192;ServerType=0")]
        [InlineData(DatabaseType.DB_Informix, "Provider=Ifxoledbc.2;User ID=u;password=p;Data Source=src;Persist Security Info=true")]
        [InlineData(DatabaseType.DB_FileMaker_Pro, "Driver=FileMaker Pro;AllAsText=0;ApplicationUsingThreads=1;FetchChunkSize=100;FileOpenCache=0; IntlSort=0;MaxTextlength=255;ServerAddress=127.0.0.1; TranslationOption=0;UseRemoteConnection=1;")]
        [InlineData(DatabaseType.DB_HTMLTable, "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=src;Extended Properties=\"HTML Import;HDR=YES;IMEX=1\";")]
        [InlineData(DatabaseType.DB_guess, "")]
        [InlineData(DatabaseType.DS_AS400_VSAM, "")]
        public void GetConnectionString_PerType(DatabaseType type, string expected)
        {
            // Each field gets its own short, distinct value (u, p, cat, dir, src and so on), so
            // the position of each value in the expected string shows which field fed it.
            DatabaseConnectionInfo dci = new DatabaseConnectionInfo { Type = type, DataSourceName = "src", DatabaseFolder = "dir",
                DatabaseFileName = "f.mdb", IPAddress = IPAddress.Loopback, UserName = "u", Password = "p", Catalog = "cat",
                PackageCollection = "pc", DefaultSchema = "sch", LocalLUAlias = "lu1", RemoteLUAlias = "lu2", URL = "http://web/" };
            Assert.Equal(expected, CWDatabase3.GetConnectionString(dci));
        }

        [Fact]
        public void GetConnectionString_JetCredentialsAndNoHeader()
        {
            // With only a file name, the Jet string has no credential part.
            DatabaseConnectionInfo dci = new DatabaseConnectionInfo { Type = DatabaseType.DB_JET, DatabaseFileName = "f.mdb" };
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=f.mdb", CWDatabase3.GetConnectionString(dci));
            dci.Password = "p";
            // A password without a user name becomes the Jet database password.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=f.mdb;Jet OLEDB:Database Password=p", CWDatabase3.GetConnectionString(dci));
            dci.UserName = "u";
            // Once a user name is set, the same password moves to a User ID/Password pair and the
            // database password is left out.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=f.mdb;User ID=u;Password=p", CWDatabase3.GetConnectionString(dci));
            dci.WorkgroupFile = "w.mdw";
            // The workgroup file comes before User ID.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=f.mdb;Jet OLEDB:System Database=w.mdw;User ID=u;Password=p", CWDatabase3.GetConnectionString(dci));
            dci.Type = DatabaseType.DB_Text;
            dci.HasHeaderLine = false;
            // Switching to Text drops the workgroup and credentials. HasHeaderLine false turns HDR
            // into No.
            Assert.Equal("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=f.mdb;Extended Properties=\"text;HDR=No;FMT=Delimited\"", CWDatabase3.GetConnectionString(dci));
        }
    }
}
