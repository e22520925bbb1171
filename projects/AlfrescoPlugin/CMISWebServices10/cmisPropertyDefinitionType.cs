/*
 * Only these five fields of a property definition are modelled; other elements the server sends
 * are skipped when read.
 */
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// One property of a type.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class cmisPropertyDefinitionType
    {
        public string id;
        public string displayName;
        public enumPropertyType propertyType;
        public enumUpdatability updatability;
        public bool required;
    }
}
