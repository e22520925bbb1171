namespace LUILib
{
    /// <summary>
    /// The definition of a field, with the properties the DAS client (034) reads. Its class and IID are not in the tree,
    /// so it is declared without ComImport.
    /// </summary>
    public interface DASFieldDef
    {
        DASFieldType FieldType { get; }

        string FieldName { get; }

        string ShortName { get; }

        string Caption { get; }

        int DisplayOrder { get; }

        DASRecordDef Definition { get; }
    }
}
