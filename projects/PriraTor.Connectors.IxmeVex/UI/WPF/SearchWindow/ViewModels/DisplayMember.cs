using System.Windows.Forms;

namespace PriraTor.Connectors.IxmeVex.UI.WPF.SearchWindow.ViewModels
{
    /// <summary>
    /// A column of a search result grid: the bound property, its header and its sort order.
    /// </summary>
    public class DisplayMember
    {
        public string Name { get; set; }

        public string Caption { get; set; }

        public SortOrder? SortOrder { get; set; }
    }
}
