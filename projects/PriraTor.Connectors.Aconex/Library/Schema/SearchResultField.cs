/*
 * Result-field attribute with a sortable flag that defaults to false when absent.
 */
#region

using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot(nameof(SearchResultField))]
    public class SearchResultField : AttributeBase
    {
        [XmlAttribute("sortable")]
        public bool Sortable { get; set; }
    }
}
