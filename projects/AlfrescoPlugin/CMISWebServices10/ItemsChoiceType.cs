/*
 * Gives each property definition the XML element it is read from or written as, so the serializer
 * can tell apart items held in one array by matching member names to element names.
 */
using System.Xml.Serialization;

namespace AlfrescoPlugin.CMISWebServices10
{
    /// <summary>
    /// Which property definition element each of cmisTypeDefinitionType.Items came in.
    /// </summary>
    [XmlType(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/", IncludeInSchema = false)]
    public enum ItemsChoiceType
    {
        /// <summary>
        /// Names must stay exactly as the element names, since renaming a member breaks its
        /// mapping.
        /// </summary>
        propertyBooleanDefinition,
        propertyDateTimeDefinition,
        propertyDecimalDefinition,
        propertyHtmlDefinition,
        propertyIdDefinition,
        propertyIntegerDefinition,
        propertyStringDefinition,
        propertyUriDefinition
    }
}
