/*
 * Helpers for browse-window dialogs. One shows a browse window modally and turns the chosen viewer
 * item back into the domain object it wraps. The other writes a chosen value into a field's
 * display values, asking the user whether to append or overwrite when a multi-select field already
 * holds a value.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.Search.Presenters;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PriraTor.Connectors.Ewa.UI
{
    internal static class DialogUtil
    {
        /// <summary>
        /// Returns the dialog's own result. value_out is the selected item's BaseObject only when
        /// the dialog returned true and the selection is a root, RIA page, queue type or queue
        /// item; any other item, or no selection, leaves value_out at default. The cast throws
        /// InvalidCastException if TReturnType does not match the wrapped object.
        /// </summary>
        public static bool? ShowBrowseWindow<TBrowseWindowPresenter, TReturnType>(
            TBrowseWindowPresenter browse_window_presenter, IContext context, ISetting position, out TReturnType value_out)
            where TBrowseWindowPresenter : BrowseWindowPresenter
        {
            var result = DialogHelper.ShowDialog(context, browse_window_presenter.View, position, context.OwnerWindow);

            value_out = default(TReturnType);
            if (result == true)
            {
                var selected_item = browse_window_presenter.SelectedItem;
                if (selected_item != null)
                {
                    switch (selected_item)
                    {
                        case EwaViewerItemRoot root: 
                            value_out = (TReturnType)root.BaseObject;
                            break;
                        case EwaViewerItemRiaPage ria_page:
                            value_out = (TReturnType)ria_page.BaseObject;
                            break;
                        case EwaViewerItemQueueType queue_type:
                            value_out = (TReturnType)queue_type.BaseObject;
                            break;
                        case EwaViewerItemQueue queue:
                            value_out = (TReturnType)queue.BaseObject;
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Add value unless target is multi select and already has values. manage existing & append.
        ///
        /// </summary>
        /// <param name="display_values">The target display values</param>
        public static ActionResult AppendOrOverwriteFieldValue(IContext context, 
            List<string> display_values, string new_value, string delimiter, bool allow_multi_select)
        {
            // The prompt appears only when multi-select is allowed and the first entry is
            // non-empty; otherwise the list is replaced below.
            if (allow_multi_select && display_values.Any() && !string.IsNullOrEmpty(display_values[0]))
            {
                var message = new List<CustomMessageBoxButton>();
                message.Add(new CustomMessageBoxButton(@"&Append To", "", true));
                message.Add(new CustomMessageBoxButton(@"&Overwrite", "", true));
                message.Add(new CustomMessageBoxButton(@"&Cancel", "", true));

                // Button indexes follow the order the buttons were added: 0 is append, 1 is
                // overwrite, 2 is cancel.
                int result = context.FormTools.ShowCustomMessageBox("", "Existing value detected",
                    message, CustomMessageBoxIcons.Question, 0, 2, context.OwnerWindow);
                switch (result)
                {
                    case 0:
                        // Example: existing "A", delimiter ";" and new value "B" gives "A;B". Only
                        // the first entry changes, and later entries are kept.
                        display_values[0] = display_values[0] + delimiter + new_value;
                        return ActionResult.Success;
                    case 1:
                        display_values[0] = new_value;
                        return ActionResult.Success;
                    // Cancel, or any other returned index, leaves display_values untouched.
                    default:
                        return ActionResult.Canceled;
                }
            }
            // For a single-select or empty target, all existing entries are discarded, leaving
            // exactly one entry.
            display_values.Clear();
            display_values.Add(new_value);
            return ActionResult.Success;
        }
    }
}
