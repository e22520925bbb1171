/*
 * Marker subtype that lets XmlSerializer tell searchable fields apart in attribute lists.
 */
#region

using System.Reflection;
using System.Xml.Serialization;

#endregion

namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot(nameof(SearchableField))]
    public class SearchableField : AttributeBase
    {
    }
}
