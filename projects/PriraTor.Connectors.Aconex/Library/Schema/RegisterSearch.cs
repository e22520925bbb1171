/*
 * Maps one page of document search results with paging counters.
 */
#region

using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

#endregion


namespace PriraTor.Connectors.Aconex.Library.Schema
{
    [Obfuscation(Exclude = true)]
    [XmlRoot("RegisterSearch")]
    public class RegisterSearch
    {
        [XmlAttribute("TotalResults")]
        public int TotalResults { get; set; }

        /// <summary>
        /// Defaulting to -1 marks a paging attribute that is missing from the response, since
        /// XmlSerializer keeps the initializer value then; TotalResults has no such marker and
        /// stays 0.
        /// </summary>
        [XmlAttribute("TotalResultsOnPage")]
        public int TotalResultsOnPage { get; set; } = -1;

        [XmlAttribute("TotalPages")]
        public int TotalPages { get; set; } = -1;

        [XmlAttribute("PageSize")]
        public int PageSize { get; set; } = -1;

        [XmlAttribute("CurrentPage")]
        public int CurrentPage { get; set; } = -1;

        [XmlArray("SearchResults")]
        [XmlArrayItem("Document", typeof(Document))]
        public List<Document> SearchResults { get; set; }
    }
}
