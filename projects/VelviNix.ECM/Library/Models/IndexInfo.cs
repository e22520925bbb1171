using System.Collections.Generic;

namespace PriraTor.Connectors.VelviNix.Ecm.Library.Models
{
    /// <summary>
    /// An index (or document) a search found: Url is its DAS index string ("view/id/id"), Level the number of ids in it.
    /// </summary>
    public class IndexInfo
    {
        public string Url { get; set; }

        public string ViewName { get; set; }

        public int Level { get; set; }

        public string Description { get; set; }

        public List<IndexField> Fields { get; } = new List<IndexField>();

        /// <summary>The fields with a positive display order.</summary>
        public List<IndexField> DisplayFields { get; } = new List<IndexField>();

        public List<IndexInfo> SubItems { get; } = new List<IndexInfo>();
    }
}
