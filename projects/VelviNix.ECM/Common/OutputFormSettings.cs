using System.Collections.Generic;
using PriraTor.Connectors.VelviNix.Ecm.UI.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.Common
{
    /// <summary>
    /// What the Output Document form keeps between runs: the saved document and index searches and the last
    /// index view searched.
    /// </summary>
    public class OutputFormSettings
    {
        public List<SavedIndexSearch> SavedDocumentSearches { get; set; }

        public List<SavedIndexSearch> SavedIndexSearches { get; set; }

        public string LastIndexSearchViewName { get; set; }
    }
}
