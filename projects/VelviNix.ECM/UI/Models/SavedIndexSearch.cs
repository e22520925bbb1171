using System.Collections.Generic;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Models
{
    /// <summary>
    /// The search rows last used on one view.
    /// </summary>
    public class SavedIndexSearch
    {
        public string ViewName { get; set; }

        public List<SavedIndexSearchRow> Rows { get; set; } = new List<SavedIndexSearchRow>();
    }
}
