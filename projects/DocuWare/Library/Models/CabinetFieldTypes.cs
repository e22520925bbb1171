namespace PriraTor.Connectors.DocuWare.Library.Models
{
    /// <summary>The type of a file cabinet field, as the DocuWare server reports it.</summary>
    public enum CabinetFieldTypes
    {
        String,
        Int32,
        Decimal,
        DateTime,
        Memo,
        Keywords
    }
}
