using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>Provides an interface to the native PriraTor toolset that includes Form interfaces for commonly used tasks.</summary>
    public interface IFormTools
    {
        /// <summary>Displays an interface that allows the user to choose and return a single value from a list of available items.</summary>
        ActionResult ShowChooseFromListForm (string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, nint? owner_handle = null);
        /// <summary>Displays an interface that allows the user to choose and return a one or more values from a list of available items.</summary>
        ActionResult ShowChooseFromListForm (string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, nint? owner_handle = null);
        /// <summary>Displays an interface that allows the user to choose and return a one or more values from a list of available items.</summary>
        ActionResult ShowChooseFromListForm (string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, nint? owner_handle = null);

        /// <summary>Displays a custom message dialog consisting of a caption, prompt, buttons, and image configured using the values described below.</summary>
        int ShowCustomMessageBox (string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, nint? owner_handle = null);
    
        /// <summary>Displays an input interface that allows a user to input a value.</summary>
        ActionResult ShowInputBoxDialog (string prompt_text, string default_value, out string input_value, string dialog_caption, nint owner_handle);        
    }

    /// <summary>
    /// Values match the icon flags of the Win32 MessageBox style (0x10 stop, 0x20 question, 0x30
    /// exclamation, 0x40 information). DefaultIcon -1 lies outside that set, so it must be handled
    /// separately and not passed through as a flag.
    /// </summary>
    public enum CustomMessageBoxIcons {
        DefaultIcon = -1,
        CriticalIcon = 0x10,
        QuestionIcon = 0x20,
        ExclamationIcon = 0x30,
        InformationIcon = 0x40,
    }
}
