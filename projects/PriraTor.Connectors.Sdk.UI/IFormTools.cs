using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Sdk.UI;

/// <summary>
/// Shared helper forms for choosing from lists, showing custom message boxes and prompting for
/// input.
/// </summary>
public interface IFormTools
{
    /// <summary>
    /// A form to select a single value from a list of items.
    /// </summary>
    ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string? list_tooltip = null, IntPtr? owner_handle = null);

    /// <summary>
    /// A form to select values from a list of items.
    /// </summary>
    ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string>? selected_items, string? list_tooltip = null, IntPtr? owner_handle = null);

    /// <summary>
    /// A form to select values from a list of items by index.
    /// </summary>
    ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int>? selected_indices, string? list_tooltip = null, IntPtr? owner_handle = null);

    /// <summary>
    /// A message box with custom buttons.
    /// </summary>
    int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IntPtr? owner_handle = null);

    /// <summary>
    /// A form to prompt the user for a value.
    /// </summary>
    ActionResult ShowInputBoxDialog(string prompt_text, string default_value, out string? input_value, string dialog_caption, IntPtr owner_handle);
}
