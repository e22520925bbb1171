namespace PriraTor.Connectors.DocuWare.Library.Models
{
    /// <summary>An index field of a file cabinet.</summary>
    public class FileCabinetField
    {
        public string DatabaseName { get; set; }

        public CabinetFieldTypes FieldType { get; set; }
    }
}
