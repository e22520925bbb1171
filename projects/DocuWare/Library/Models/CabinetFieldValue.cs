namespace PriraTor.Connectors.DocuWare.Library.Models
{
    /// <summary>An index value to store with a document: a string, decimal, DateTime or null.</summary>
    public class CabinetFieldValue
    {
        public string FieldName { get; set; }

        public object FieldValue { get; set; }
    }
}
