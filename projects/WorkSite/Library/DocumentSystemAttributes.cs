/*
 * Groups a document's system profile fields. Author, Operator, Class and SubClass each pair a
 * string value with a folder-inheritance flag.
 */
namespace PriraTor.Connectors.WorkSite.Library
{
    internal class DocumentSystemAttributes
    {
        public string Description { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// These get-only objects are created with the instance, so they are never null. Callers
        /// fill them in by setting their members, not by replacing them.
        /// </summary>
        public AttributeValue Author { get; } = new AttributeValue();
        public AttributeValue Operator { get; } = new AttributeValue();
        public AttributeValue Class { get; } = new AttributeValue();
        public AttributeValue SubClass { get; } = new AttributeValue();
        public string Location { get; set; }
        public bool DeclareAsRecord { get; set; }

        public class AttributeValue
        {
            public bool InheritFromFolder { get; set; }
            public string Value { get; set; }
        }
    }
}
