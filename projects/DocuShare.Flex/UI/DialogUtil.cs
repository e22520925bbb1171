using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;

namespace PriraTor.Connectors.DocuShare.Flex.UI
{
    internal static class DialogUtil
    {
        /// <summary>
        /// Shows the browse window over the context's owner window at its stored position and, on
        /// OK, returns the selected item's object as TReturnType (default when it is another type).
        /// </summary>
        public static bool? ShowBrowseWindow<TBrowseWindowPresenter, TReturnType>(TBrowseWindowPresenter browse_window_presenter, IContext context, ISetting position, out TReturnType value_out)
            where TBrowseWindowPresenter : BrowseWindowPresenter
        {
            bool? result = DialogHelper.ShowDialog(context, browse_window_presenter.View, position, context.OwnerWindow, WindowStartupLocation.CenterOwner);

            value_out = default(TReturnType);
            if (result == true && (browse_window_presenter.SelectedItem as ViewerItem)?.BaseObject is TReturnType selected)
            {
                value_out = selected;
            }

            return result;
        }
    }
}
