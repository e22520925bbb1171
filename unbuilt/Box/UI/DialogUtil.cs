/*
 * Helpers for client-side dialogs: ShowBrowseWindow shows a browse window modally and hands back
 * the underlying object of the picked item, and AppendOrOverwriteFieldValue asks whether a new
 * value should be added to an existing one or replace it.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Box.UI
{
    static class DialogUtil
    {
        /// <summary>
        /// Returns the dialog's nullable result unchanged; value_out stays at default unless the
        /// result is true and the selection is a root, folder or document viewer item, and the cast
        /// throws if that item's BaseObject is not a TReturnType.
        /// </summary>
        public static bool? ShowBrowseWindow<TBrowseWindowPresenter, TReturnType>(
            TBrowseWindowPresenter browse_window_presenter,
            IContext context,
            ISetting position,
            out TReturnType value_out)
            where TBrowseWindowPresenter : BrowseWindowPresenter
        {
            var result = DialogHelper.ShowDialog(
               context,
               browse_window_presenter.View,
               position,
               context.OwnerWindow,
               WindowStartupLocation.CenterOwner);

            value_out = default;

            if (result == true)
            {
                var viewer_item = browse_window_presenter.SelectedItem;
                if (viewer_item != null)
                {
                    switch (viewer_item)
                    {
                        case BoxViewerItemRoot item_root:
                            value_out = (TReturnType)item_root.BaseObject;
                            break;

                        case BoxViewerItemFolder item_folder:
                            value_out = (TReturnType)item_folder.BaseObject;
                            break;

                        case BoxViewerItemDocument item_file:
                            value_out = (TReturnType)item_file.BaseObject;
                            break;
                    }
                }
            }

            return result;
        }

        public static ActionResult AppendOrOverwriteFieldValue(
            IContext context,
            List<string> display_values,
            string new_value,
            string delimiter,
            bool allow_multi_select)
        {
            // The prompt appears only for multi-select fields whose first value is non-empty;
            // otherwise the list is replaced outright, so ["x", "y"] with the new value "b"
            // becomes ["b"].
            if (allow_multi_select &&
                display_values.Any() &&
                !string.IsNullOrEmpty(display_values[0]))
            {
                var buttons = new List<CustomMessageBoxButton>();
                buttons.Add(new CustomMessageBoxButton("&Append To", "", true));
                buttons.Add(new CustomMessageBoxButton("&Overwrite", "", true));
                buttons.Add(new CustomMessageBoxButton("&Cancel", "", true));

                int result = context.FormTools.ShowCustomMessageBox("", "Existing value detected", buttons, CustomMessageBoxIcons.Question, 0, 2, context.OwnerWindow);
                // Button indexes follow the order they were added: 0 appends, so "a" with
                // delimiter ";" and new value "b" gives "a;b", 1 overwrites with "b", and any
                // other result cancels without touching the list; only the first element changes
                // in these cases.
                switch (result)
                {
                    case 0:
                        display_values[0] = display_values[0] + delimiter + new_value;
                        return ActionResult.SUCCESS;
                    case 1:
                        display_values[0] = new_value;
                        return ActionResult.SUCCESS;
                    default:
                        return ActionResult.CANCEL;
                }
            }

            display_values.Clear();
            display_values.Add(new_value);

            return ActionResult.SUCCESS;
        }
    }
}
