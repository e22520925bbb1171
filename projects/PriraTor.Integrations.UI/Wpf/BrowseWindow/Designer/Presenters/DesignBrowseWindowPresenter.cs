/*
 * Gives the browse window presenter a parameterless constructor for design-time use. It wires the
 * presenter to a no-op logger, a designer mediator over DesignBrowseTypes, the application's
 * dispatcher and null settings.
 */
using PriraTor.Integrations.UI.BrowseWindow;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.Designer.Mediators;
using PriraTor.Integrations.UI.Wpf.BrowseWindow.Presenters;
using Microsoft.Extensions.Logging.Abstractions;
using System.Windows;

namespace PriraTor.Integrations.UI.Wpf.BrowseWindow.Designer.Presenters
{
    internal class DesignBrowseWindowPresenter : BrowseWindowPresenter
    {
        /// <summary>
        /// Application.Current must be non-null when this runs, or reading its Dispatcher throws
        /// NullReferenceException.
        /// </summary>
        public DesignBrowseWindowPresenter() : base(
            NullLogger.Instance,
            new DesignBrowseWindowMediator(new DesignBrowseTypes()),
            Application.Current.Dispatcher,
            settings: null)
        {

        }

    }
}
