using System;
using System.IO;                // File-IO - temporary
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Management;
using System.Data;
using Outlook = Microsoft.Office.Interop.Outlook;

namespace PR1004___Outlook_Tools
{
    /// <summary>
    ///  Auxiliary class storing subfolder information - so that we can locate subfolders of a given folder.
    /// </summary>
    /// There are two possibilities:
    /// 1. The parent folder is one of the top-level folders (e.g. "Inbox").
    /// 2. The parent folder is itself in the subfolders list (multi-level).
    /// In both cases, the FolderName is simply the FullFolderPath.
    [System.Serializable()]
    public class SubFolderInfo
    {
        public String Name = "";                // Short name/path of subfolder - will display in name list
        public String EmailAddress = "";        // Email address of the subfolder (if it has one)
        public String FolderName = "";          // The FullFolderPath
        /// <summary>
        /// Defaults to true, so an entry built with the empty constructor starts out checked.
        /// </summary>
        public Boolean Selected = true;         // Whether this subfolder is selected/checked

        public SubFolderInfo()
        { }
        public SubFolderInfo(String Name, String EmailAddress, String FolderName, Boolean Selected)
        {
            this.Name = Name;
            this.EmailAddress = EmailAddress;
            this.FolderName = FolderName;
            this.Selected = Selected;
        }

        /// <summary>
        /// Tests whether this SubFolderInfo object is the same as another.
        /// </summary>
        /// <remarks>
        /// This doesn't check whether both have the same subfolders!
        /// </remarks>
        /// <param name="compare"></param>
        /// <returns></returns>
        public Boolean IsSameAs(SubFolderInfo compare)
        {
            // Only Name and EmailAddress are compared, ignoring case; FolderName and Selected play
            // no part, and a null compare throws.
            if (String.Compare(Name, compare.Name, true) != 0)
                return false;
            if (String.Compare(EmailAddress, compare.EmailAddress, true) != 0)
                return false;
            return true;
        }
    }

    /// <summary>
    /// Auxiliary class storing information for a single database field (column)
    /// </summary>
    /// From this class, we can access:
    /// - Field name (referred to in SQL queries/commands
    /// - Description (if any found)
    /// - Default value, nullability and type of the field
    /// - Length, precision and scale limits (if that information is found)
    /// - The field's index (ordinal position) in the original table
    public class CWDatabaseFieldInfo3
    {
        /// <summary>
        /// Whether this field is a valid Primary Key.
        /// </summary>
        /// <remarks>
        /// We define the Primary Key as an autoincremented INT field (autoincremented
        /// created fields that we can't define in place, so have to detect as 
        /// a I4, record number or auto-increment).
        /// This appears to be the DBTYPE.I4, !hasdefault, !isnullable.
        /// </remarks>
        public Boolean IsPrimaryKey()
        {
            // All three checks must hold: a non-nullable I4 with no default is taken as the key,
            // so any plain required integer column also qualifies, and a table can report more
            // than one.
            if (FieldType != DBFieldType.DBTYPE_I4)
                return false;
            if (HasDefault == true)
                return false;
            if (IsNullable == true)
                return false;
            return true;
        }

        /// <summary>
        /// Where in the Index this field occurs (ordinal position)
        /// </summary>
        public Int32 Index;
        /// <summary>
        /// The Record/Table name of this field
        /// </summary>
        public String FieldName = "";
        /// <summary>
        /// Descriptive metadata about this field, if any.
        /// </summary>
        public String Description = "";
        /// <summary>
        /// Does this field have a default value, if no value is supplied?
        /// </summary>
        public Boolean HasDefault;
        /// <summary>
        /// The default value of this field, if it has one.
        /// </summary>
        public Object Default;
        /// <summary>
        /// May this field be left without any content? That is, does it "mean" anything to leave null?
        /// </summary>
        public Boolean IsNullable;
        /// <summary>
        /// What type the field contains (REALLY important to get this right)
        /// </summary>
        public DBFieldType FieldType;
        /// <summary>
        /// A limit on the field's length, is one exists in the database schema. Always 0 unless can extract from database schema.
        /// </summary>
        public Int32 MaximumFieldLength;
        /// <summary>
        /// Really only relevant for DBTYPE_NUMERIC. Zero if can't find out. Specifies total number of characters, incl. decimal point and decimal places, used
        /// in a ToString conversion for storing in the database.
        /// </summary>
        public Int32 MaximumPrecision;
        /// <summary>
        /// Really only relevant for DBTYPE_NUMERIC. Zero if can't find out. How many decimal places to conver to, in a Number.ToString
        /// call back to the database.
        /// </summary>
        public Int32 NumDecimalPlaces;
        /// <summary>
        /// Date precision, we think, in Access. Definitely nonsense anywhere else.
        /// </summary>
        public Int32 DateTimePrecision;

        public CWDatabaseFieldInfo3()
        { }

        /// <summary>
        /// Loads information from a DataRow returned by System.Data.OleDbConnection.GetOleDbSchemaTable.
        /// </summary>
        /// <remarks>
        /// The columns in such a schema/information row are distinct between Access, Oracle and SQL
        /// SERVER databases, so we don't load directly into our fields, but parse them in.
        /// The items we know we want to bring back we name - unknown items are ignored. 
        /// This function goobles any exceptions that might be generated, to avoid having everything die
        /// on us in the middle.
        /// </remarks>
        /// <param name="row"></param>
        public void LoadFromSchemaRow(DataRow row)
        {
            // Each column is handled in its own try, so one failed cast loses only that field and
            // the loop carries on with the rest of the row.
            for (Int32 i = 0; i < row.ItemArray.Length; i++)
            {
                // try-catch this if we can
                try
                {
                    // Columns are matched by exact, case-sensitive name; any schema column not
                    // listed below is read and ignored.
                    String item_name = row.Table.Columns[i].ColumnName;
                    // Database nulls arrive as DBNull.Value, not null, so they pass the null
                    // check; the casts below then throw, and the catch leaves that field at its
                    // earlier value.
                    Object item_data = row.ItemArray[i];

                    // sanity checks
                    if (item_data == null)
                        continue;

                    // Test against known names, and assign to this object's field names
                    if (String.Compare(item_name, "COLUMN_NAME") == 0)
                        this.FieldName = item_data.ToString();
                    if (String.Compare(item_name, "DESCRIPTION") == 0)
                        this.Description = item_data.ToString();
                    if (String.Compare(item_name, "ORDINAL_POSITION") == 0)
                        this.Index = (System.Int32)item_data;
                    if (String.Compare(item_name, "COLUMN_HASDEFAULT") == 0)
                        this.HasDefault = (Boolean)item_data;
                    if (String.Compare(item_name, "COLUMN_DEFAULT") == 0)
                        this.Default = item_data;
                    if (String.Compare(item_name, "IS_NULLABLE") == 0)
                        this.IsNullable = (Boolean)item_data;
                    if (String.Compare(item_name, "DATA_TYPE") == 0)
                        this.FieldType = CWDatabaseFieldInfo3.GetDBFieldType((Int32)item_data);
                    if (String.Compare(item_name, "CHARACTER_MAXIMUM_LENGTH") == 0)
                        this.MaximumFieldLength = (System.Int32)item_data;
                    // The octet (byte) length stands in only where no character length was read;
                    // for double-byte text it can be twice the character length.
                    if (String.Compare(item_name, "CHARACTER_OCTET_LENGTH") == 0 && this.MaximumFieldLength == 0)
                        this.MaximumFieldLength = (System.Int32)item_data;
                    if (String.Compare(item_name, "NUMERIC_PRECISION") == 0)
                        this.MaximumPrecision = (System.Int32)item_data;
                    if (String.Compare(item_name, "NUMERIC_SCALE") == 0)
                        this.NumDecimalPlaces = (System.Int32)item_data;
                    if (String.Compare(item_name, "DATETIME_PRECISION") == 0)
                        this.DateTimePrecision = (System.Int32)item_data;
                }
                catch (System.Exception)
                { }
            }       // parse a single field (table can contain multiple field's schema rows)
        }       // LoadFromSchemaRow

        /// <summary>
        /// Bit of a wart, but converts the DataRow's DT_WSTR field code into a
        /// DTYPE_WSTR OLEDB Type that you can then compare for supported types.
        /// </summary>
        /// <remarks>
        /// Sucks, but the numeric values are just ... private inside the top-level
        /// library, and OleDbType (in terms of the public file cast) only reaches as high
        /// as VarNumeric (at least using the 'core' schema).
        /// </remarks>
        public static DBFieldType GetDBFieldType(Int32 FieldCode)
        {
            try
            {
                // An out-of-range code does not throw here: an enum cast keeps any Int32 value, so
                // unknown codes pass through as undefined DBFieldType values rather than reaching
                // the fallback below.
                return (DBFieldType)FieldCode;
            }
            catch (System.Exception)
            { }

            // Reached only if the cast throws, so callers should treat DBTYPE_EMPTY as "unknown
            // type".
            return DBFieldType.DBTYPE_EMPTY;       // Db failure return
        }       // GetDBFieldType
    }       // CWDatabaseFieldInfo3

    /// <summary>
    /// Simple storage for a single email address entry
    /// </summary>
    /// <remarks>
    /// Implements IOutlookToolsData, presenting a single item-level list of columns
    /// (name and address) so that the entry can be shown and selected in item lists.
    /// </remarks>
    public class EmailAddressData : IOutlookToolsData
    {
        /// <summary>
        /// EmailName - what the person is referred to as; used for display and user's reference.
        /// </summary>
        public String EmailName = "";
        /// <summary>
        /// EmailAddress - the personal email address of this person
        /// </summary>
        public String EmailAddress = "";
        /// <summary>
        /// Section name - the section of the address list this person belongs to.
        /// </summary>
        public String Section = "";

        /// <summary>
        /// Text representation - Person Name <id@domain.tld>
        /// </summary>
        public override String ToString()
        {
            // A blank name still gives " <address>" with a leading space; null fields format as
            // empty text.
            return String.Format("{0} <{1}>", this.EmailName, this.EmailAddress);
        }       // ToString

        public EmailAddressData()
        { }
        public EmailAddressData(String EmailName, String EmailAddress, String Section)
        {
            this.EmailName = EmailName;
            this.EmailAddress = EmailAddress;
            this.Section = Section;
        }       // ctor

        #region IOutlookToolsData Members

        /// <summary>
        /// Returns the section this entry belongs to.
        /// </summary>
        public String GetItemSection()
        {
            return (this.Section);
        }

        public Int32 GetImageIndex()
        {
            // Image 30 refers to a position in the image list used by the item lists, so moving
            // images there changes the icon shown for every address entry.
            return 30;          // Person.
        }       // GetImageIndex

        public String GetItemText()
        {
            return (ToString());
        }       // GetItemText

        public Boolean GetSelectable()
        {
            return (true);
        }       // GetSelectable

        public Int32 GetColumnCount()
        {
            // Must match the cases in GetColumnHeader, GetColumnData and GetColumnContactData; a
            // third column would otherwise show "ERROR".
            return (2);
        }

        public String GetColumnHeader(Int32 ColumnNumber)
        {
            switch (ColumnNumber)
            {
                case 0:
                    return ("Email Name");
                case 1:
                    return ("Email Address");
                // Out-of-range columns give the visible text "ERROR" instead of throwing.
                default:
                    return ("ERROR");
            }       // switch on email address and name fields
        }       // GetColumnHeader

        public String GetColumnData(Int32 ColumnNumber)
        {
            switch (ColumnNumber)
            {
                case 0:
                    return (this.EmailName);
                case 1:
                    return (this.EmailAddress);
                default:
                    return ("ERROR");
            }       // switch on email details
        }       // GetColumnData

        /// <summary>
        /// Maps each display column to the Outlook contact property it matches: column 0 to
        /// FullName, column 1 to Email1Address.
        /// </summary>
        public String GetColumnContactData(Int32 ColumnNumber)
        {
            switch (ColumnNumber)
            {
                case 0:
                    return ("FullName");
                case 1:
                    return ("Email1Address");
                // An empty name means the column has no matching contact property.
                default:
                    return ("");
            }       // i for column query
        }       // GetColumnContactData

        #endregion      // IOutlookToolsData Members
    }       // EmailAddressData
}
