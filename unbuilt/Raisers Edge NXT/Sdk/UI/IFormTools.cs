using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// tool collection to launch ui windows (forms) for several purposes
    /// </summary>
    public interface IFormTools
    {
        /// <summary>
        /// launches the choose form
        /// </summary>
        /// <param name="owner_handle">the owner window to center the form to</param>
        ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IntPtr? owner_handle = null);

        /// <summary>
        /// launches the choose form
        /// </summary>
        /// <param name="owner_handle">the owner window to center the form to</param>
        ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IntPtr? owner_handle = null);

        /// <summary>
        /// launches the choose form
        /// </summary>
        /// <param name="owner_handle">the owner window to center the form to</param>
        ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IntPtr? owner_handle = null);

        /// <summary>
        /// launches the layouted message box form
        /// </summary>
        /// <param name="owner_handle">the owner window to center the form to</param>
        int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IntPtr? owner_handle = null);

        /// <summary>
        /// launches the input box dialog form
        /// </summary>
        /// <param name="owner_handle">the owner window to center the form to</param>
        ActionResult ShowInputBoxDialog(string prompt_text, string default_value, out string input_value, string dialog_caption, IntPtr owner_handle);
    }
}
