using System.Collections.Generic;
using System.Xml.Serialization;

namespace PriraTor.Connectors.DocuShare.Library.Models
{
    /// <summary>
    /// A SEARCH body: the properties to return, the collection searched under (empty: everywhere), the
    /// most results, and the conditions.
    /// </summary>
    [XmlRoot("searchrequest")]
    public class SearchRequest
    {
        [XmlArray("select")]
        [XmlArrayItem("name")]
        public List<string> SelectProperties { get; set; } = new List<string>();

        [XmlElement("scope")]
        public string SourceHandleRef { get; set; }

        [XmlElement("maxresults")]
        public int MaxResults { get; set; }

        [XmlArray("where")]
        [XmlArrayItem("operator")]
        public List<SearchOperator> WhereOperators { get; set; } = new List<SearchOperator>();
    }
}
