/*
 * Type definition read from type replies; XmlInclude lets elements whose xsi:type is the policy
 * definition be read as cmisTypePolicyDefinitionType.
 */
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// An object type with its property definitions, listed in the order the server gives them.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    [XmlInclude(typeof(cmisTypePolicyDefinitionType))]
    public class cmisTypeDefinitionType
    {
        public string id;
        public string displayName;
        public string description;

        /// <summary>
        /// Every definition element maps to the same class, so the element name alone would be
        /// lost; XmlChoiceIdentifier stores it in ItemsElementName at the same index.
        /// </summary>
        [XmlElement("propertyBooleanDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlElement("propertyDateTimeDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlElement("propertyDecimalDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlElement("propertyHtmlDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlElement("propertyIdDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlElement("propertyIntegerDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlElement("propertyStringDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlElement("propertyUriDefinition", typeof(cmisPropertyDefinitionType))]
        [XmlChoiceIdentifier("ItemsElementName")]
        public cmisPropertyDefinitionType[] Items;

        /// <summary>
        /// Parallel to Items: entry i gives the element name of Items[i]; XmlIgnore keeps this
        /// array out of the XML itself.
        /// </summary>
        [XmlIgnore]
        public ItemsChoiceType[] ItemsElementName;
    }
}
