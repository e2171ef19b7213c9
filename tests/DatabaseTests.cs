// Tests of the static CyreRex.CWDatabase over ODBC, each on an SQLite file it makes, opened through the
// Access driver name that stubs/odbc serves (ODBCSYSINI must point there).
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CyreRex;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another. This keeps the static CWDatabase
    /// state from being used at the same time as CWDatabase3 in the other test class.
    /// </summary>
    [Collection("Database")]
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// One temporary file per test, because xUnit builds a new instance for each test.
        /// </summary>
        readonly string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        /// <summary>
        /// CWDatabase is static, so a connection from an earlier test can still be open. It is
        /// closed before DatabaseFileName points at this test's file, and then the two seed rows go
        /// in.
        /// </summary>
        public DatabaseTests()
        {
            CWDatabase.CloseConnection();
            CWDatabase.DatabaseFileName = file;
            CWDatabase.ExecuteQuery("CREATE TABLE Stock (Name TEXT, Qty SMALLINT, Price REAL, Added TEXT)");
            CWDatabase.ExecuteQuery("INSERT INTO Stock VALUES ('Bolt', 5, 2.5, '2010-03-05')");
            CWDatabase.ExecuteQuery("INSERT INTO Stock VALUES ('Nut', 4, 1.25, '2011-07-09')");
        }

        /// <summary>
        /// Closes the shared connection before deleting this test's file, so the next test starts
        /// with nothing open.
        /// </summary>
        public void Dispose()
        {
            CWDatabase.CloseConnection();
            File.Delete(file);
        }

        [Fact]
        public void OpenConnection_And_CloseConnection()
        {
            // Each close after the first, and EndInstance with no instance started, report False.
            Assert.True(CWDatabase.OpenConnection(file));
            Assert.True(CWDatabase.CloseConnection());
            Assert.False(CWDatabase.CloseConnection());
            Assert.False(CWDatabase.EndInstance());
            // OpenDatabase opens the file the registry holds, without asking.
            CWRegistry.SetRegValue("database", file);
            // The count of 2 shows that OpenDatabase used the path just written under "database".
            Assert.True(CWDatabase.OpenDatabase(true));
            Assert.Equal(2, CWDatabase.GetSingleInt("SELECT COUNT(*) FROM Stock"));
        }

        [Fact]
        public void GetDataSet_And_RowGetters()
        {
            DataRow row = CWDatabase.GetDataSet("SELECT * FROM Stock ORDER BY Name").Tables[0].Rows[0];
            Assert.Equal("Bolt", CWDatabase.GetString(row, "Name"));
            Assert.Equal(5, CWDatabase.GetInt(row, "Qty"));
            Assert.Equal(2.5, CWDatabase.GetDouble(row, "Price"));
            Assert.Equal(new DateTime(2010, 3, 5), CWDatabase.GetDateTime(row, "Added"));
            // A missing table gives null, not an exception.
            Assert.Null(CWDatabase.GetDataSet("SELECT * FROM Missing"));
        }

        [Fact]
        public void ExecuteQuery_ReturnsRowsChanged()
        {
            // Both rows change: (5+1) + (4+1) = 11.
            Assert.Equal(2, CWDatabase.ExecuteQuery("UPDATE Stock SET Qty = Qty + 1"));
            Assert.Equal(11, CWDatabase.GetSingleInt("SELECT SUM(Qty) FROM Stock"));
            // A failing statement gives 0.
            Assert.Equal(0, CWDatabase.ExecuteQuery("DELETE FROM Missing"));
        }

        [Fact]
        public void GetSingleValues_And_SuccessFlag()
        {
            // The flag starts false, so the True can only come from the call.
            bool ok = false;
            Assert.Equal("Nut", CWDatabase.GetSingleString("SELECT Name FROM Stock WHERE Qty = 4", ref ok));
            Assert.True(ok);
            Assert.Equal(9, CWDatabase.GetSingleInt("SELECT SUM(Qty) FROM Stock"));
            // 2.5 + 1.25 is exact in binary, so comparing against 3.75 is safe.
            Assert.Equal(3.75, CWDatabase.GetSingleDouble("SELECT SUM(Price) FROM Stock"));
            Assert.Equal(new DateTime(2011, 7, 9), CWDatabase.GetSingleDateTime("SELECT Added FROM Stock WHERE Name = 'Nut'"));

            Assert.Equal("", CWDatabase.GetSingleString("SELECT Nope FROM Stock", ref ok));
            Assert.False(ok);
            // The flag is reset before each failing call, so each False belongs to that call.
            ok = true;
            Assert.Equal(0, CWDatabase.GetSingleInt("SELECT Nope FROM Stock", ref ok));
            Assert.False(ok);
            ok = true;
            Assert.Equal(0, CWDatabase.GetSingleDouble("SELECT Nope FROM Stock", ref ok));
            Assert.False(ok);
            Assert.Equal(CWDateTime.UnassignedDate, CWDatabase.GetSingleDateTime("SELECT Nope FROM Stock"));

            // A value that is no date leaves the caller's instance open.
            CWDatabase.StartInstance();
            // The failed date read gives UnassignedDate. EndInstance returning True afterwards
            // shows StartInstance's instance is still open.
            Assert.Equal(CWDateTime.UnassignedDate, CWDatabase.GetSingleDateTime("SELECT Name FROM Stock"));
            Assert.Equal(2, CWDatabase.GetSingleInt("SELECT COUNT(*) FROM Stock"));
            Assert.True(CWDatabase.EndInstance());
        }

        [Fact]
        public void FillComboBox_WithAndWithoutNone()
        {
            ComboBox combo = new ComboBox();
            // True puts "(none)" first and selects it. The second fill replaces the items and
            // selects the first row.
            CWDatabase.FillComboBox(combo, "SELECT Name FROM Stock ORDER BY Name", true);
            Assert.Equal(new[] { "(none)", "Bolt", "Nut" }, combo.Items.Cast<string>());
            Assert.Equal("(none)", combo.SelectedItem);
            CWDatabase.FillComboBox(combo, "SELECT Name FROM Stock ORDER BY Name", false);
            Assert.Equal(new[] { "Bolt", "Nut" }, combo.Items.Cast<string>());
            Assert.Equal("Bolt", combo.SelectedItem);
        }

        [Fact]
        public void SystemTable_GetSetAndNext()
        {
            // Created here because the constructor makes only Stock.
            CWDatabase.ExecuteQuery("CREATE TABLE System (SystemID TEXT, SystemValue TEXT)");
            // Unlike CWDatabase3, the static class takes the raw key with its apostrophe in both
            // SetSystemData and GetSystemData.
            CWDatabase.SetSystemData("Bob's PO", "PO007", true);
            Assert.Equal("PO007", CWDatabase.GetSystemData("Bob's PO"));
            // The number goes up by one and keeps its width: 007 becomes 008, and 099 carries to
            // 100.
            Assert.Equal("PO008", CWDatabase.GetNextSystemData("Bob's PO"));
            CWDatabase.SetSystemData("Bob's PO", "PO099", true);
            Assert.Equal("PO100", CWDatabase.GetNextSystemData("Bob's PO"));
            // The two sets on one key leave a single row.
            Assert.Equal(1, CWDatabase.GetSingleInt("SELECT COUNT(*) FROM System"));
            // An unknown key gives an empty string.
            Assert.Equal("", CWDatabase.GetNextSystemData("Unknown"));
        }

        // Each call ends the instance it starts, so the connection is closed again afterwards.
        [Fact]
        public void Calls_ReleaseTheConnection()
        {
            CWDatabase.ExecuteQuery("CREATE TABLE System (SystemID TEXT, SystemValue TEXT)");
            // This query matches no rows, yet the call still releases its connection, as the False
            // shows. The same holds for GetSingleDouble and SetSystemData below.
            CWDatabase.GetSingleString("SELECT Name FROM Stock WHERE Qty = 0");
            Assert.False(CWDatabase.CloseConnection());
            CWDatabase.GetSingleDouble("SELECT Price FROM Stock WHERE Qty = 0");
            Assert.False(CWDatabase.CloseConnection());
            CWDatabase.SetSystemData("PO", "PO1", true);
            Assert.False(CWDatabase.CloseConnection());
        }
    }
}
