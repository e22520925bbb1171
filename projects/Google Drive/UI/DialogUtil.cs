/*
 * Helpers for connector dialogs. One shows a browse window modally and returns the Drive object
 * behind the chosen root, folder or document item. The other merges a newly picked value into a
 * field's display values, asking whether to append or overwrite when a value already exists.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Tools;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.Presenters;
using PriraTor.Connectors.Sdk.UI.BrowseWindow.ViewModels;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.Google.Drive.UI
{
    internal static class DialogUtil
    {
        public static bool? ShowBrowseWindow<TBrowseWindowPresenter, TReturnType>(TBrowseWindowPresenter browse_window_presenter, IContext context, ISetting position, out TReturnType value_out) where TBrowseWindowPresenter : BrowseWindowPresenter
        {
            // Shown centred on the context's owner window; only a true result means the user
            // confirmed a selection, while false or null leave value_out at its default.
            bool? result = DialogHelper.ShowDialog(context, browse_window_presenter.View, position, context.OwnerWindow, WindowStartupLocation.CenterOwner);

            value_out = default(TReturnType);

            if (result == true)
            {


                IViewerItem obj = browse_window_presenter.SelectedItem;

               switch (obj)
                {
                    case GoogleDriveViewerItemRoot o:
                        // Each case casts the item's BaseObject to TReturnType, so the caller must
                        // choose a TReturnType that object really is or the cast throws; any other
                        // item type leaves the default.
                        value_out = (TReturnType)(o).BaseObject;
                        break;
               
                    case GoogleDriveViewerItemFolder o:
                        value_out = (TReturnType)(o).BaseObject;
                        break;

                    case GoogleDriveViewerItemDocument o:
                        value_out = (TReturnType)(o).BaseObject;
                        break;

                    default:
                        break;
                }
            }

            return result;
        }

        public static ActionResult AppendOrOverwriteFieldValue(IContext context, List<string> display_values, string new_value, string delimiter, bool allow_multi_select)
        {
            // The prompt appears only when multi-select is allowed and the first display value is
            // non-empty; otherwise the list is simply replaced below.
            if (allow_multi_select && display_values.Any() && !string.IsNullOrEmpty(display_values[0]))
            {
                {
                    List<CustomMessageBoxButton> message_buttons = new List<CustomMessageBoxButton>();

                    message_buttons.Add(new CustomMessageBoxButton("&Append To", "", true));
                    message_buttons.Add(new CustomMessageBoxButton("&Overwrite", "", true));
                    message_buttons.Add(new CustomMessageBoxButton("&Cancel", "", true));
                    int selected_button_id = context.FormTools.ShowCustomMessageBox("", "Existing value detected", message_buttons, CustomMessageBoxIcons.Information, 0, 2, context.OwnerWindow);

                    // Button ids follow the order they were added: 0 appends, 1 overwrites,
                    // anything else cancels and leaves the list unchanged. Example: ["a"] with
                    // delimiter ";" and new value "b" gives ["a;b"] on append and ["b"] on
                    // overwrite.
                    switch (selected_button_id)
                    {
                        case 0:
                            display_values[0] += delimiter + new_value;
                            return ActionResult.Success;
                        case 1:
                            display_values[0] = new_value;
                            return ActionResult.Success;
                        default:
                            return ActionResult.Cancel;
                    }
                }
            }

            // Any earlier entries are dropped, so the list ends with exactly one item, new_value.
            display_values.Clear();
            display_values.Add(new_value);

            return ActionResult.Success;
        }
    }
}
