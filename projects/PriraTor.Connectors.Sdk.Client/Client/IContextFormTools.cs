#if NETFRAMEWORK
using System.Collections.Generic;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client.Tools;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The host's list and message box forms as the older IContext.FormTools offers them (owner is a window).</summary>
public interface IContextFormTools
{
    ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip = null, IWin32Window owner = null);

    ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip = null, IWin32Window owner = null);

    ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip = null, IWin32Window owner = null);

    /// <summary>Returns the index of the button pressed.</summary>
    int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IWin32Window owner = null);
}
#endif
