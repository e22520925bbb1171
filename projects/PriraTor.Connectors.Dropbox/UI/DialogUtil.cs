using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.Dropbox.UI
{
    internal static class DialogUtil
    {
        /// <summary>
        /// Shows the browse window over the owner window and, when the user picks an item, returns its Dropbox
        /// metadata (the root's is null).
        /// </summary>
        public static bool? ShowBrowseWindow<TBrowseWindowPresenter, TReturnType>(TBrowseWindowPresenter browse_window_presenter, IContext context, ISetting position, out TReturnType value_out)
            where TBrowseWindowPresenter : BrowseWindowPresenter
        {
            var result = DialogHelper.ShowDialog(context, browse_window_presenter.View, position, context.OwnerWindow, WindowStartupLocation.CenterOwner);

            value_out = default;
            if (result == true && browse_window_presenter.SelectedItem is ViewerItem item)
            {
                value_out = (TReturnType)item.BaseObject;
            }

            return result;
        }
    }
}
