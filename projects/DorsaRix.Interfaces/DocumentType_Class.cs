/*
 * Reads a document type's id and name, and the id and name of its linked property set, from XML
 * node attributes into read-only properties.
 */
using System.Xml;

namespace DorsaRix.Interfaces
{
    public class DocumentType_Class
    {
        public DocumentType_Class(XmlNode node)
        {
            // Both ids go through int.Parse, so non-numeric text throws FormatException; a missing
            // attribute throws NullReferenceException.
            _typeId = int.Parse(node.Attributes["TypeID"].Value);
            _typeName = node.Attributes["TypeName"].Value;
            _propertySetId = int.Parse(node.Attributes["PropertySetID"].Value);
            _propertySetName = node.Attributes["PropertySetName"].Value;
        }

        public int TypeID => _typeId;

        public string TypeName => _typeName;

        public int PropertySetID => _propertySetId;

        public string PropertySetName => _propertySetName;

        #region Private Properties
        private int _typeId;
        private string _typeName;
        private string _propertySetName;
        private int _propertySetId;
        #endregion
    }
}
