/*
 * Tests of the CyreRex helper library: template text with dates, row fields, variables, columns
 * and meta codes; conditional expressions; string, date and hex helpers; program versions;
 * process, folder and registry helpers; and font scaling of forms. The constructor sets the en-GB
 * culture for each test. Table builds a small two-row DataTable that several tests read fields
 * from. Expected dates are built from DateTime.Today when the test runs, so they are never fixed
 * values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Threading;
using CyreRex;
using Microsoft.Win32;
using Xunit;

// Tests share the static database connection, the registry and the open forms: run them one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CyreRexTests
{
    public CyreRexTests()
    {
        // Set per test, since each test may run on another thread; it fixes the number format the
        // expected strings use, such as 1,234.50.
        Thread.CurrentThread.CurrentCulture = new CultureInfo("en-GB");
    }

    private static DataTable Table()
    {
        DataTable t = new DataTable();
        t.Columns.Add("Name", typeof(string));
        t.Columns.Add("Qty", typeof(double));
        // Qty is 2.5 in row 0 and 4 in row 1, so the two rows sum to 6.5.
        t.Rows.Add("Ann", 2.5);
        t.Rows.Add("Bob", 4);
        return t;
    }

    [Fact]
    public void ParseTextFillsDatesRowFieldsVariablesColumnsAndMetaCodes()
    {
        DataRow row = Table().Rows[0];
        var sys = new Dictionary<string, string> { { "<USER>", "jo" } };
        var user = new Dictionary<string, string> { { "<CITY>", "Leeds" } };
        string text = "<USER> in <CITY>: {N000:Qty} of <COL#0>/<COL:Code> on <RELDATE:1D> [UPPER:<USER>] @[x@]";
        string result = CWString2.ParseText(text, sys, user, new List<string> { "O'Neil" }, new List<string> { "Code" }, row);
        // Qty 2.5 under N000 appears as 002. The quote in O'Neil is doubled wherever a column
        // value is put in, and both COL#0 and COL:Code give the first column. RELDATE:1D is
        // tomorrow, UPPER turns jo into JO, and @[ and @] come out as plain brackets.
        Assert.Equal("jo in Leeds: 002 of O''Neil/O''Neil on " + DateTime.Today.AddDays(1).ToString("MM/dd/yyyy") + " JO [x]", result);
        // -2W counts two weeks back: 14 days before today.
        Assert.Equal(DateTime.Today.AddDays(-14).ToString("MM/dd/yyyy") + "!", CWString2.ParseRelativeDates("<RELDATE:-2W>!"));
    }

    [Fact]
    public void ParseFieldTextFormatsRowSumsDatasetAndReadsList()
    {
        DataTable t = Table();
        DataSet ds = new DataSet();
        ds.Tables.Add(t);
        // -N on 2.5 gives -2, and a field with no format code gives #ERROR#.
        Assert.Equal("Ann has -2 / #ERROR#", CWDatabase.ParseFieldText("{S:Name} has {-N:Qty} / {Qty}", t.Rows[0]));
        // With a DataSet, C0.00 sums Qty over both rows: 2.5 + 4 gives 6.50.
        Assert.Equal("total 6.50", CWDatabase.ParseFieldText("total {C0.00:Qty}", ds));
        // With no row and no set, the text comes back unchanged.
        Assert.Equal("untouched {N:Qty}", CWDatabase.ParseFieldText("untouched {N:Qty}", null, null));
        ArrayList list = new ArrayList { "Price=1234.5", "Who=Cy", "Who=Other" };
        // From a list of name=value strings, the first match wins, so Who gives Cy and not Other;
        // F formats 1234.5 as 1,234.50.
        Assert.Equal("1,234.50 Cy", CWDatabase.ParseFieldText("{F:Price} {Who}", list));
        // The bare word Who is replaced from the list, while <x>, which the list lacks, stays as
        // it is.
        Assert.Equal("Cy <x>", CWString.ParseText("Who <x>", list));
    }

    [Fact]
    public void ParseConditionalComparesNumbersAndStrings()
    {
        DataTable t = Table();
        DataSet ds = new DataSet();
        ds.Tables.Add(t);
        var vars = new Dictionary<string, string> { { "<A>", "10" } };
        Assert.True(CWString2.ParseConditional("<A> > 9", null, null, vars));
        Assert.True(CWString2.ParseConditional("{COUNT} = 2", ds, null, null));
        // Text with no operator counts as true, and so does an empty string; == on strings is
        // case-sensitive here.
        Assert.True(CWString2.ParseConditional("anything", null, null, null));
        Assert.False(CWString2.ParseConditional("abc == ABC", null, null, null));
        Assert.True(CWString2.ParseConditional("", null, null, null));

        ArrayList arr = new ArrayList { "<A>=10" };
        Assert.True(CWString2.ParseConditional2("<A> > 9", null, null, arr));
        // ParseConditional2 takes only TRUE as true on its own, so yes is false. !== holds for 10
        // and 10.0, and the ~ forms ignore case.
        Assert.True(CWString2.ParseConditional2("TRUE", null, null, null));
        Assert.False(CWString2.ParseConditional2("yes", null, null, null));
        Assert.True(CWString2.ParseConditional2("{N:Qty} >= 2", null, t.Rows[0], null));
        Assert.True(CWString2.ParseConditional2("10 !== 10.0", null, null, null));
        Assert.True(CWString2.ParseConditional2("ABC ~== abc", null, null, null));
        Assert.False(CWString2.ParseConditional2("abc ~!= ABC", null, null, null));
    }

    [Fact]
    public void StringHelpers()
    {
        Assert.True(CWString2.IsValidUKPostcode("SW1A 1AA"));
        // A district such as M1 alone passes as a UK postcode.
        Assert.True(CWString2.IsValidUKPostcode("M1"));
        Assert.False(CWString2.IsValidUKPostcode("12345"));
        Assert.True(CWString2.IsNumber("0"));
        Assert.False(CWString2.IsNumber("abc"));
        Assert.Equal("&pound;1 &lt;b&gt;", CWString2.EnsureHTMLSafe("£1 <b>"));
        Assert.Equal(new DateTime(2010, 3, 5, 13, 4, 5), CWString2.StrToDate3("20100305130405"));
        // Month 13 cannot be parsed, so the result is UnassignedDate.
        Assert.Equal(CWDateTime.UnassignedDate, CWString2.StrToDate3("20101305"));
        // Quotes keep x,y together, and trimming turns " z " into z; the trailing separator leaves
        // an empty last part.
        Assert.Equal(new[] { "x,y", "z", "" }, CWString2.SplitString("\"x,y\", z ,", ",", true, true));
        Assert.Equal(new[] { "a", "b", "" }, CWString2.SplitString("a::b::", "::", false, false));
        Assert.Equal(0x3C, CWString2.HexToByte("0x3c"));
        // 1FF does not fit in a byte.
        Assert.Throws<ArgumentException>(() => CWString2.HexToByte("1FF"));
        Assert.Equal("0x3C0A", CWString2.ConvertToHex(new byte[] { 0x3C, 0x0A }));
        Assert.Equal("(empty)", CWString2.ConvertToHex(new byte[0]));
        Assert.Equal("Yes", CWString2.BoolToYesNo(true));
    }

    [Fact]
    public void ProgramVersionParsesAndCompares()
    {
        // Parts compare as numbers, so 2.10 is newer than 2.9; a version with no dot throws.
        Assert.Equal(1, new CWProgramVersion("2.10").Compare(new CWProgramVersion("2.9")));
        Assert.Equal(-1, new CWProgramVersion(1, 5).Compare(new CWProgramVersion("2.0")));
        Assert.Equal(0, new CWProgramVersion("3.1").Compare(new CWProgramVersion(3, 1)));
        Assert.Throws<ArgumentException>(() => new CWProgramVersion("3"));
    }

    [Fact]
    public void CoreFindsProcessesFoldersStartUpEntryAndVolumeSerial()
    {
        string self = System.Diagnostics.Process.GetCurrentProcess().ProcessName;
        Assert.True(new CWCore().IsProcessRunning(self));
        Assert.True(CWCore.KillProcess(self, true));
        // A name with no running process gives false.
        Assert.False(CWCore.KillProcess("no-such-process-here", false));

        CWCore.SaveCWD();
        Assert.EndsWith("\\", CWCore.GetCWD());
        Assert.Equal(CWCore.GetCWD().ToLower(), CWCore.GetCWD());

        // The Run key is made first, so SetStartUp finds it.
        Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run").Close();
        CWCore.SetStartUp("CyreRexTest", "/opt/a b/app.exe", true);
        Assert.True(CWCore.GetStartUp("CyreRexTest"));
        CWCore.SetStartUp("CyreRexTest", "", false);
        Assert.False(CWCore.GetStartUp("CyreRexTest"));

        RegistryKey cv = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion");
        // The current ProductID is kept and put back at the end, or deleted if there was none, so
        // other tests see the registry as before.
        object saved = cv.GetValue("ProductID");
        cv.SetValue("ProductID", "12345-6789012");
        Assert.Equal("BE991A14", new CWCore().GetVolumeSerial());
        cv.SetValue("ProductID", "short");
        // A ProductID this short gives an empty serial.
        Assert.Equal("", new CWCore().GetVolumeSerial());
        if (saved != null) cv.SetValue("ProductID", saved); else cv.DeleteValue("ProductID");
        cv.Close();
    }

    [Fact]
    public void ResizeFormFontsShrinksOnlyUnderLargeFonts()
    {
        using (var form = new System.Windows.Forms.Form())
        {
            var label = new System.Windows.Forms.Label { Font = new System.Drawing.Font("Arial", 10F) };
            form.Controls.Add(label);
            // A control that inherits its parent's font shrinks with the parent, not again.
            var inner = new System.Windows.Forms.Label();
            label.Controls.Add(inner);
            float before = label.Font.Size;
            CWCore.ResizeFormFonts(form);
            // Under large fonts a 10 pt font becomes 8 pt; otherwise it stays 10.
            Assert.Equal(CWCore.UsingLargeFonts() ? before * 0.8F : before, label.Font.Size, 2);
            Assert.Equal(label.Font.Size, inner.Font.Size, 2);
        }
    }
}
