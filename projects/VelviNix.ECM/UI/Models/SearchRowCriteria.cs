using PriraTor.Connectors.VelviNix.Ecm.Library.Models;
using PriraTor.Connectors.VelviNix.Ecm.Settings;

namespace PriraTor.Connectors.VelviNix.Ecm.UI.Models
{
    /// <summary>
    /// What one search row asks for: the field, how it is searched, the value (SearchValue1), the upper value of a
    /// range (SearchValue2), the DAS comparison ("eq", "contains", "between"; SearchValue3), and whether it is and-ed
    /// to the rows before.
    /// </summary>
    public class SearchRowCriteria
    {
        public ViewFieldInfo FieldInfo { get; set; }

        public FieldSearchSettings SearchSettings { get; set; }

        public string SearchValue1 { get; set; }

        public string SearchValue2 { get; set; }

        public string SearchValue3 { get; set; }

        public bool AndSearch { get; set; }
    }
}
