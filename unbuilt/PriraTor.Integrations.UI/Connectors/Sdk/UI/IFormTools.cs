using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Shared.UI.Wpf.CustomMessageBox;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// The numbers match the icon values of a standard Windows message box; DefaultIcon -1 means no
    /// particular icon is asked for.
    /// </summary>
    public enum CustomMessageBoxIcons
    {
        DefaultIcon = -1,
        CriticalIcon = 16,
        QuestionIcon = 32,
        ExclamationIcon = 48,
        InformationIcon = 64,
    };

    /// <summary>
    /// Dialog helpers for connectors, resolved from the service collection; owner_handle sets the
    /// parent window of each dialog.
    /// </summary>
    public interface IFormTools
    {
        /// <summary>
        /// Show selection list form (single item selectable)
        /// </summary>
        ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IntPtr? owner_handle = null);

        /// <summary>
        /// Show selection list form (multiple items selectable)
        /// </summary>
        ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IntPtr? owner_handle = null);

        /// <summary>
        /// Show selection list form (multiple items selectable)
        /// </summary>
        ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IntPtr? owner_handle = null);

        /// <summary>
        /// Show custom message box form
        /// </summary>
        /// <returns>Selected button index or -1 if dialog was cancelled</returns>
        int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IntPtr? owner_handle = null);

        /// <summary>
        /// Show standard string input dialog
        /// </summary>
        ActionResult ShowInputBoxDialog(string prompt_text, string default_value, out string input_value, string dialog_caption, IntPtr owner_handle);
    }
}
