using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters
{
    /// <summary>
    /// Base of the browse window's presenters; those built on one PresenterEvents talk to each other through it.
    /// </summary>
    internal class Presenter : PresenterBase
    {
        public Presenter(PresenterEvents event_manager)
        {
            PresenterEvents = event_manager;
        }

        public PresenterEvents PresenterEvents { get; }
    }
}
