using System.Collections.Generic;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// A search of one view: its conditions in order, each joined to the one before by and/or.
    /// </summary>
    public class SearchQuery
    {
        public string ViewName { get; set; }

        public List<SearchCondition> Conditions { get; } = new List<SearchCondition>();
    }
}
