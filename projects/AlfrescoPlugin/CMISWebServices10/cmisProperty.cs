using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// A property value set; a null value array sends the property with no value.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public abstract class cmisProperty
    {
        [XmlAttribute]
        public string propertyDefinitionId;
    }
}
