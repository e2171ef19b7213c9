namespace PR1004___Outlook_Tools
{
    /// <summary>
    /// OLE DB type codes, as the DATA_TYPE column of a schema row delivers them.
    /// </summary>
    public enum DBFieldType
    {
        DBTYPE_EMPTY = 0,
        DBTYPE_I4 = 3
    }
}
