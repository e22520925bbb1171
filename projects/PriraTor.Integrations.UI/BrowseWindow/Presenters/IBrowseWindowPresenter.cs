/*
 * Exposes the navigation commands that a mediator can trigger on its parent browse window:
 * refresh, forward and back.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Integrations.UI.BrowseWindow.Models;
using PriraTor.Integrations.UI.BrowseWindow.ViewModels;

namespace PriraTor.Integrations.UI.BrowseWindow.Presenters
{
    public interface IBrowseWindowPresenter
    {
        void NavigateRefresh();

        void NavigateForward();

        void NavigateBack();
    }
}
