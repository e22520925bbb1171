/*
 * Gives each browse-window presenter a PresenterEvents hub for publishing and subscribing. The hub
 * is either handed in, so presenters such as ViewerPresenter and BreadCrumbsPresenter share one,
 * or built from a window's dispatcher.
 */
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;
using System.Windows;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    public class Presenter : PresenterBase
    {
        public PresenterEvents PresenterEvents { get; private set; }

        public Presenter(PresenterEvents event_manager)
            : base()
        {
            PresenterEvents = event_manager;
        }

        public Presenter(Window parent)
            : base()
        {
            PresenterEvents = new (parent.Dispatcher);
        }

    }
}
