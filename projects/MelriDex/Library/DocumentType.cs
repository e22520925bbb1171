using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    public class DocumentType
    {
        public DocumentType(XElement element)
        {
            TypeId = (int)element.Attribute("TypeID");
            TypeName = (string)element.Attribute("TypeName");
            PropertySetName = (string)element.Attribute("PropertySetName");
        }

        public int TypeId { get; }

        public string TypeName { get; }

        /// <summary>
        /// The property set a document of this type carries, empty for none.
        /// </summary>
        public string PropertySetName { get; }
    }
}
