/*
 * Base presenter that holds the event bus; passing one PresenterEvents to every child makes them
 * share the same subscriptions.
 */
using System.Windows;
using PriraTor.Connectors.Sdk.UI.Shared.Common.Presenters;

namespace PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters
{
    public class Presenter : PresenterBase
    {
        public Presenter(PresenterEvents event_manager)
        {
            PresenterEvents = event_manager;
        }

        public Presenter(Window parent)
        {
            // Creates a separate bus on the window's dispatcher.
            PresenterEvents = new PresenterEvents(parent.Dispatcher);
        }

        public PresenterEvents PresenterEvents { get; private set; }
    }
}
