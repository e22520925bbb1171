namespace PriraTor.Connectors.FinancialEdgeNxt.Forms
{
    /// <summary>The kind of value a search field takes.</summary>
    internal enum FieldDataTypes
    {
        String,
        Integer
    }
}
