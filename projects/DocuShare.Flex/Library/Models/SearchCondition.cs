using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Flex.Library.Models
{
    /// <summary>
    /// Base class for search conditions.
    /// </summary>
    public abstract class SearchCondition : BaseSearchCondition
    {
        /// <summary>
        ///Creates a new condition.
        /// </summary>
        /// <param name="fieldName">Name of the field to conditional check.</param>
        /// <param name="value">Value to compare the field with.</param>
        /// <returns>New instance of the condition.</returns>
        public static T Make<T>(string fieldName, string value) where T : SearchCondition, new()
        {
            // Make requires a parameterless constructor, so any concrete subclass such as Eq or Lt
            // can be built and filled in one call; neither argument is checked, so null values
            // serialize as absent elements.
            T condition = new T();
            condition.FieldName = fieldName;
            condition.Value = value;

            return condition;
        }

        /// <summary>
        /// Name of the field to conditional check.
        /// </summary>
        [XmlElement("fieldName")]
        public string FieldName { get; set; }

        /// <summary>
        /// Value to compare the field with.
        /// </summary>
        [XmlElement("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// And condition node.
    /// </summary>
    [XmlRoot("and", Namespace = "", IsNullable = false)]
    public class And : BaseSearchCondition
    {
        /// <summary>
        /// Any element that does not match one of the named child element names below is kept here
        /// instead of being dropped during deserialization.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlElement Any { get; set; }

        /// <summary>
        /// Each child element name maps to one condition type, so the element name written for an
        /// item is chosen by its runtime type; adding a new condition type needs a matching
        /// attribute here or serialization throws.
        /// </summary>
        [XmlElement(ElementName = "or", Type = typeof(Or))]
        [XmlElement(ElementName = "ne", Type = typeof(Ne))]
        [XmlElement(ElementName = "eq", Type = typeof(Eq))]
        [XmlElement(ElementName = "lt", Type = typeof(Lt))]
        [XmlElement(ElementName = "le", Type = typeof(Le))]
        [XmlElement(ElementName = "gt", Type = typeof(Gt))]
        [XmlElement(ElementName = "ge", Type = typeof(Ge))]
        public List<BaseSearchCondition> Conditions { get; set; }
    }

    /// <summary>
    /// Not condition node.
    /// </summary>
    [XmlRoot("not", Namespace = "", IsNullable = false)]
    public class Not : BaseSearchCondition
    {
        /// <summary>
        /// Unrecognised child elements of a not node are captured here rather than lost.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlElement Any { get; set; }

        /// <summary>
        /// Unlike And and Or, a not node accepts only leaf comparisons; nested and, or and not
        /// elements are not mapped and would fall through to Any on read.
        /// </summary>
        [XmlElement(ElementName = "ne", Type = typeof(Ne))]
        [XmlElement(ElementName = "eq", Type = typeof(Eq))]
        [XmlElement(ElementName = "lt", Type = typeof(Lt))]
        [XmlElement(ElementName = "le", Type = typeof(Le))]
        [XmlElement(ElementName = "gt", Type = typeof(Gt))]
        [XmlElement(ElementName = "ge", Type = typeof(Ge))]
        public List<BaseSearchCondition> Conditions { get; set; }
    }

    /// <summary>
    /// Or condition node.
    /// </summary>
    [XmlRoot("or", Namespace = "", IsNullable = false)]
    public class Or : BaseSearchCondition
    {
        /// <summary>
        /// Unrecognised child elements of an or node are captured here rather than lost.
        /// </summary>
        [XmlAnyElement]
        public System.Xml.XmlElement Any { get; set; }

        /// <summary>
        /// An or node may nest and nodes but not other or nodes or not nodes; those would land in
        /// Any on read.
        /// </summary>
        [XmlElement(ElementName = "and", Type = typeof(And))]
        [XmlElement(ElementName = "ne", Type = typeof(Ne))]
        [XmlElement(ElementName = "eq", Type = typeof(Eq))]
        [XmlElement(ElementName = "lt", Type = typeof(Lt))]
        [XmlElement(ElementName = "le", Type = typeof(Le))]
        [XmlElement(ElementName = "gt", Type = typeof(Gt))]
        [XmlElement(ElementName = "ge", Type = typeof(Ge))]
        public List<BaseSearchCondition> Conditions { get; set; }
    }

    /// <summary>
    /// Ne (not-equals) condition node.
    /// </summary>
    [XmlRoot("ne", Namespace = "", IsNullable = false)]
    public class Ne : SearchCondition
    {
 
    }

    /// <summary>
    /// Eq (equal) condition node.
    /// </summary>
    [XmlRoot("eq", Namespace = "", IsNullable = false)]
    public class Eq : SearchCondition
    {

    }

    /// <summary>
    /// Lt (less-than) condition node.
    /// </summary>
    [XmlRoot("lt", Namespace = "", IsNullable = false)]
    public class Lt : SearchCondition
    {

    }

    /// <summary>
    /// Le (less-than-or-equal) condition node.
    /// </summary>
    [XmlRoot("le", Namespace = "", IsNullable = false)]
    public class Le : SearchCondition
    {

    }

    /// <summary>
    /// Gt (greater-than) condition node.
    /// </summary>
    [XmlRoot("gt", Namespace = "", IsNullable = false)]
    public class Gt : SearchCondition
    {

    }

    /// <summary>
    /// Ge (greater-than-or-equal) condition node.
    /// </summary>
    [XmlRoot("ge", Namespace = "", IsNullable = false)]
    public class Ge : SearchCondition
    {

    }
}
