using System.Windows;

namespace PriraTor.Integrations.UI.Wpf.SearchWindow;

/// <summary>
/// A dialog window that allows users to search through a collection of entities with configurable
/// field, operator, and value search criteria.
/// </summary>
public partial class SearchView
{
    /// <summary>
    /// Initializes a new instance of the <see cref="SearchView"/> class.
    /// </summary>
    public SearchView()
    {
        // Loads the XAML-defined content; named elements are not available before this call.
        InitializeComponent();
    }
}
