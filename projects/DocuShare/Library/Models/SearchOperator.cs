/*
 * Builds the nested where-tree of a search body. Each operator groups conditions and further
 * operators, which serialize in list order.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// An "and" or "or" group of conditions and further groups.
    /// </summary>
    public class SearchOperator
    {
        public SearchOperator()
        {
        }

        public SearchOperator(string operator_type)
        {
            Type = operator_type;
        }

        [XmlAttribute("type")]
        public string Type { get; set; }

        /// <summary>
        /// The serializer picks condition or operator from each child's runtime type and fails on
        /// any other type.
        /// </summary>
        [XmlElement("condition", typeof(SearchCondition))]
        [XmlElement("operator", typeof(SearchOperator))]
        public List<object> Children { get; set; } = new List<object>();
    }
}
