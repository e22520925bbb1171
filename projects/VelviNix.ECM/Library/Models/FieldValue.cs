namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A value for one document field; Caption names the field when its definition has no name.
    /// </summary>
    public class FieldValue
    {
        public DocumentFieldDefinition Defintion { get; set; }

        public string Caption { get; set; }

        public object Value { get; set; }
    }
}
