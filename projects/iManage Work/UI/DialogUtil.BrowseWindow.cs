/*
 * Opens a browse window for a mediator, optionally rooted at a folder, and restores the window's
 * saved position and size before showing it. Both public methods build the presenter through
 * CreatePresenter, let the other ShowBrowseWindow or ShowBrowseWindowForId overload display it,
 * and then call KeepPosition. The position is therefore written back whatever the dialog returns,
 * cancel included. When settings is null, nothing is restored or saved.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.UI.BrowseWindow;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using IBrowseWindowSettings = PriraTor.Integrations.UI.BrowseWindow.IBrowseWindowSettings;

namespace PriraTor.Connectors.iManageWork.UI;

/// <summary>
/// The browse window as 040 opens it: from a mediator, at a root folder, placed where its settings last kept it.
/// </summary>
internal static partial class DialogUtil
{
    public static TReturnType ShowBrowseWindow<TMediator, TReturnType>(IContext context, TMediator mediator, string root_folder_id = null, IBrowseWindowSettings settings = null)
        where TMediator : IBrowseWindowBaseMediator where TReturnType : class
    {
        var presenter = CreatePresenter(mediator, root_folder_id, settings);
        var result = ShowBrowseWindow<BrowseWindowPresenter, TReturnType>(presenter, context, null);
        // This runs after the dialog has closed, so it records where the user last left the
        // window.
        KeepPosition(presenter, settings);
        return result;
    }

    public static bool? ShowBrowseWindowForId<TMediator>(IContext context, TMediator mediator, string root_folder_id, IBrowseWindowSettings settings, out string value_out)
        where TMediator : IBrowseWindowBaseMediator
    {
        var presenter = CreatePresenter(mediator, root_folder_id, settings);
        var result = ShowBrowseWindowForId(presenter, context, null, out value_out);
        KeepPosition(presenter, settings);
        return result;
    }

    private static BrowseWindowPresenter CreatePresenter(IBrowseWindowBaseMediator mediator, string root_folder_id, IBrowseWindowSettings settings)
    {
        // An empty root id is turned into null, so an empty string and null give the same unrooted
        // window.
        var presenter = new BrowseWindowPresenter(mediator, string.IsNullOrEmpty(root_folder_id) ? null : root_folder_id);
        var position = settings?.FormPosition;
        // Only a position marked as set is applied, so a first run keeps the view's default
        // startup placement.
        if (position != null && position.IsSet)
        {
            // Manual startup location is needed, or WPF would place the window itself and ignore
            // the Left and Top assigned below.
            presenter.View.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
            (presenter.View.Left, presenter.View.Top, presenter.View.Width, presenter.View.Height) = (position.Left, position.Top, position.Width, position.Height);
        }
        return presenter;
    }

    private static void KeepPosition(BrowseWindowPresenter presenter, IBrowseWindowSettings settings)
    {
        // The view's double coordinates are truncated to int, so a Left of 100.7 is saved as 100.
        if (settings != null)
            settings.FormPosition = new WindowPosition { Left = (int)presenter.View.Left, Top = (int)presenter.View.Top, Width = (int)presenter.View.Width, Height = (int)presenter.View.Height };
    }
}
