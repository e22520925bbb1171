/*
 * Serialized as one condition element of a search body: the comparison type and property name
 * become attributes, and the value becomes the element's text.
 */
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// One condition: a property compared ("eq", "contains") with a value.
    /// </summary>
    public class SearchCondition
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor to read or write the type.
        /// </summary>
        public SearchCondition()
        {
        }

        public SearchCondition(string condition_type, string property, string value)
        {
            Type = condition_type;
            Property = property;
            Value = value;
        }

        [XmlAttribute("type")]
        public string Type { get; set; }

        [XmlAttribute("prop")]
        public string Property { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
