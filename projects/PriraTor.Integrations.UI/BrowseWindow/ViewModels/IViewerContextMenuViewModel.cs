using System.Windows.Input;

namespace PriraTor.Integrations.UI.BrowseWindow.ViewModels
{
    /// <summary>
    /// An entry of a viewer context menu: its text and the command it runs.
    /// </summary>
    public interface IViewerContextMenuViewModel
    {
        string Name { get; }
        ICommand ItemCommand { get; }
    }
}
