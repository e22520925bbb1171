namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A document field of the document schema.
    /// </summary>
    public class DocumentFieldDefinition
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public bool IsMandatory { get; set; }

        public int MaxLength { get; set; }

        public SystemDocumentFields Field { get; set; }

        /// <summary>The value is chosen from a list (class, officer, call site, call type).</summary>
        public bool IsLookup { get; set; }

        public DocumentFieldTypes DataType { get; set; }

        /// <summary>The name a form or upload shows the field by: DisplayName, else Name.</summary>
        public string Caption => string.IsNullOrEmpty(DisplayName) ? Name : DisplayName;
    }
}
