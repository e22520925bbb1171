using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace PriraTor.Connectors.MelriDex.Library
{
    /// <summary>
    /// One page of the results of the session's last search.
    /// </summary>
    public class SearchResultPage
    {
        public SearchResultPage(XElement element)
        {
            Results = element.Elements().Select(item => new SearchResult((string)item.Attribute("Name"), (string)item.Attribute("Path"))).ToList();
        }

        public List<SearchResult> Results { get; }
    }
}
