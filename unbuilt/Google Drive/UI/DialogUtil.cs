/*
 * Static helpers for the Google Drive UI: one shows a browse window as a modal dialog and returns
 * the Drive object behind the chosen item; the other merges a newly picked value into a field's
 * display values. When multi-select is on and a value already exists, the second helper asks the
 * user whether to append or overwrite.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace PriraTor.Connectors.Google.Drive.UI {
    static class DialogUtil {

        /// <summary>
        /// Show the browse window
        /// </summary>
        /// <param name="context"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static bool? ShowBrowseWindow<TBrowseWindowPresenter, TReturnType>(TBrowseWindowPresenter browse_window_presenter, IContext context, ISetting position, out TReturnType value_out)
            where TBrowseWindowPresenter : BrowseWindowPresenter<GoogleDriveObjectTypes> {
            var result = DialogHelper.ShowDialog(
                context,
                browse_window_presenter.View,
                position,
                context.OwnerWindow);

            // value_out starts at the type's default, so a cancelled dialog, an empty selection or
            // an unmatched item kind still leaves it assigned.
            value_out = default(TReturnType);
            // Only a true dialog result with a selection yields a value; each item kind holds its
            // Drive object in BaseObject, and the cast throws InvalidCastException if TReturnType
            // does not match that object.
            if (result == true && browse_window_presenter.SelectedItem != null) {
                switch (browse_window_presenter.SelectedItem) {
                    case GoogleDriveViewerItemRoot obj:
                        value_out = (TReturnType)obj.BaseObject;
                        break;
                    case GoogleDriveViewerItemFolder obj:
                        value_out = (TReturnType)obj.BaseObject;
                        break;
                    case GoogleDriveViewerItemDocument obj:
                        value_out = (TReturnType)obj.BaseObject;
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Check for existing values
        /// </summary>
        /// <returns></returns>
        public static ActionResult AppendOrOverwriteFieldValue(IContext context, List<string> display_values, string new_value, string delimiter, bool allow_multi_select) {
            // The prompt appears only when multi-select is allowed and the first display value is
            // non-empty; otherwise the list is reduced to the new value alone, e.g. ["a", "b"]
            // becomes ["c"].
            if (allow_multi_select && display_values.Any() && !string.IsNullOrEmpty(display_values[0])) {
                var buttons = new List<CustomMessageBoxButton>();
                buttons.Add(new CustomMessageBoxButton("&Append To", "", true));
                buttons.Add(new CustomMessageBoxButton("&Overwrite", "", true));
                buttons.Add(new CustomMessageBoxButton("&Cancel", "", true));
                var result = context.FormTools.ShowCustomMessageBox("", "Existing value detected", buttons, CustomMessageBoxIcons.Question, 0, 2, context.OwnerWindow);
                // A return of 0 appends to the first entry, so "a" with delimiter ";" and new
                // value "b" becomes "a;b"; 1 replaces it; any other value cancels and leaves the
                // list unchanged.
                switch (result) {
                    case 0:
                        display_values[0] += delimiter + new_value;
                        return ActionResult.Success;
                    case 1:
                        display_values[0] = new_value;
                        return ActionResult.Success;
                    default:
                        return ActionResult.Cancel;
                }
            } else {
                display_values.Clear();
                display_values.Add(new_value);
                return ActionResult.Success;
            }
        }
    }
}
