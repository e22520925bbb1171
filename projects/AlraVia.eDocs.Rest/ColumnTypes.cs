namespace PriraTor.Connectors.AlraVia.eDocs.Rest
{
    /// <summary>The data type of a profile form column.</summary>
    public enum ColumnTypes
    {
        String,
        Integer,
        Date
    }
}
