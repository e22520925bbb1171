/*
 * Implements the host's list chooser, message box and input box with Windows Forms, behind both
 * IFormTools and IContextFormTools. The two string overloads of ShowChooseFromListForm convert
 * items to indices and call the index overload, which alone shows ChooseFromList_Form. Both
 * message box entry points go through ShowMessageBox. The IContextFormTools members turn an
 * IWin32Window owner into its handle and forward the call. Whether any form may appear is fixed
 * once in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.PluginUtils.Common;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// The host's list, message and input forms (Windows Forms), for IFormTools and the older context.FormTools alike; the
    /// list and the message box are PluginUtils' ChooseFromList_Form and CustomMessageBox. Where the acceptable dialogs
    /// leave out user dialogs nothing is shown: a list or input box answers Cancel, a message box its cancel button.
    /// </summary>
    public class FormTools : IFormTools, IContextFormTools
    {
        /// <summary>
        /// One logger, shared by every instance, is given to each PluginSettings and each form
        /// created here.
        /// </summary>
        private static readonly PluginLogger Logger = new PluginLogger(null);
        private readonly bool _dialogsAllowed;

        public FormTools(DialogFilter acceptable_dialogs)
        {
            // Only the User flag counts; other flags in acceptable_dialogs do not allow these
            // forms.
            _dialogsAllowed = acceptable_dialogs.HasFlag(DialogFilter.User);
        }

        /// <summary>On Cancel selected_item stays the preselected item.</summary>
        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string? list_tooltip = null, IntPtr? owner_handle = null)
        {
            var items = available_items.ToList();
            // The preselected item becomes its index, or -1 when it is not in the list. IndexOf
            // takes the first of any duplicates, so with items A, B, A and preselected A the index
            // passed is 0.
            var result = ShowChooseFromListForm(form_caption, frame_caption, items, new[] { items.IndexOf(preselected_item) }, false, out var indices, list_tooltip, owner_handle);
            // On Success, the first chosen index is mapped back to its string.
            selected_item = result == ActionResult.Success ? items[indices.First()] : preselected_item;
            return result;
        }

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string>? selected_items, string? list_tooltip = null, IntPtr? owner_handle = null)
        {
            var items = available_items.ToList();
            // A null preselection stays null; each preselected string maps to the index of its
            // first match, or -1 when absent.
            var result = ShowChooseFromListForm(form_caption, frame_caption, items, preselected_items?.Select(i => items.IndexOf(i)), allow_multiselect, out var indices, list_tooltip, owner_handle);
            // On Cancel the indices are null, so selected_items is null too.
            selected_items = indices?.Select(i => items[i]).ToList();
            return result;
        }

        public ActionResult ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int>? selected_indices, string? list_tooltip = null, IntPtr? owner_handle = null)
        {
            // This is cleared first so that every Cancel path leaves selected_indices null.
            selected_indices = null;
            if (!_dialogsAllowed)
                return ActionResult.Cancel;
            // Items and preselection go in by ref; after OK, picked holds the chosen indices.
            var items = available_items.ToArray();
            var picked = preselected_indices?.ToArray();
            using (var form = new ChooseFromList_Form(new PluginSettings(null, Logger), Logger))
            {
                // A null owner becomes a zero handle, which is passed to the form as an int.
                if (form.ShowDialog(form_caption, frame_caption, ref items, allow_multiselect, "", ref picked, (owner_handle ?? IntPtr.Zero).ToInt32()) != DialogResult.OK)
                    return ActionResult.Cancel;
            }
            // This is read after the form is disposed; picked is a local array, so disposal does
            // not affect it.
            selected_indices = picked;
            return ActionResult.Success;
        }

        /// <summary>The index of the button pressed; the cancel button's when the box is closed without one.</summary>
        public int ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int default_button = -1, int cancel_button = -1, IntPtr? owner_handle = null)
        {
            return ShowMessageBox(dialog_caption, prompt_text, buttons, icon_image, cancel_button);
        }

        public ActionResult ShowInputBoxDialog(string prompt_text, string default_value, out string? input_value, string dialog_caption, IntPtr owner_handle)
        {
            input_value = null;
            if (!_dialogsAllowed)
                return ActionResult.Cancel;
            using (var form = new Form { Text = dialog_caption, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(360, 100) })
            {
                var text = new TextBox { Text = default_value, Dock = DockStyle.Top };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
                // With a right-to-left flow the first control added sits rightmost: Cancel on the
                // right, OK to its left.
                buttons.Controls.AddRange(new Control[] { cancel, ok });
                // Windows Forms docks controls in reverse order of addition. The buttons therefore
                // dock at the bottom first, then the label at the top, and the text box below the
                // label.
                form.Controls.AddRange(new Control[] { text, new Label { Text = prompt_text, Dock = DockStyle.Top, AutoSize = true, Padding = new Padding(4) }, buttons });
                // Enter presses OK and Esc presses Cancel; each button's DialogResult closes the
                // form with that result.
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                if (form.ShowDialog(owner_handle == IntPtr.Zero ? null : new SimpleNativeWindow(owner_handle)) != DialogResult.OK)
                    return ActionResult.Cancel;
                // This is read before the using block ends, while the text box is not yet
                // disposed.
                input_value = text.Text;
            }
            return ActionResult.Success;
        }

        /// <summary>
        /// A null owner passes a null handle, which the shared overloads treat as no owner.
        /// </summary>
        ActionResult IContextFormTools.ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, string preselected_item, out string selected_item, string list_tooltip, IWin32Window owner) =>
            ShowChooseFromListForm(form_caption, frame_caption, available_items, preselected_item, out selected_item, list_tooltip, owner?.Handle);

        ActionResult IContextFormTools.ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<string> preselected_items, bool allow_multiselect, out IEnumerable<string> selected_items, string list_tooltip, IWin32Window owner) =>
            ShowChooseFromListForm(form_caption, frame_caption, available_items, preselected_items, allow_multiselect, out selected_items, list_tooltip, owner?.Handle);

        ActionResult IContextFormTools.ShowChooseFromListForm(string form_caption, string frame_caption, IEnumerable<string> available_items, IEnumerable<int> preselected_indices, bool allow_multiselect, out IEnumerable<int> selected_indices, string list_tooltip, IWin32Window owner) =>
            ShowChooseFromListForm(form_caption, frame_caption, available_items, preselected_indices, allow_multiselect, out selected_indices, list_tooltip, owner?.Handle);

        /// <summary>
        /// The icon enum is cast by numeric value, so its members must line up with
        /// CustomMessageBoxIcons.
        /// </summary>
        int IContextFormTools.ShowCustomMessageBox(string dialog_caption, string prompt_text, IEnumerable<Client.Tools.CustomMessageBoxButton> buttons, Client.Tools.CustomMessageBoxIcons icon_image, int default_button, int cancel_button, IWin32Window owner) =>
            ShowMessageBox(dialog_caption, prompt_text, buttons, (CustomMessageBoxIcons)icon_image, cancel_button);

        private int ShowMessageBox(string dialog_caption, string prompt_text, IEnumerable<Client.Tools.CustomMessageBoxButton> buttons, CustomMessageBoxIcons icon_image, int cancel_button)
        {
            // When dialogs are not allowed, the caller's cancel_button comes back, or -1 when none
            // was given.
            if (!_dialogsAllowed)
                return cancel_button;
            var icon = icon_image switch
            {
                CustomMessageBoxIcons.CriticalIcon => SystemIcons.Error,
                CustomMessageBoxIcons.QuestionIcon => SystemIcons.Question,
                CustomMessageBoxIcons.ExclamationIcon => SystemIcons.Warning,
                CustomMessageBoxIcons.InformationIcon => SystemIcons.Information,
                _ => null
            };
            using (var box = new CustomMessageBox(new PluginSettings(null, Logger), Logger))
            {
                var pressed = box.Show(prompt_text, dialog_caption, buttons.Select(b => b.Caption).ToArray(), icon);
                // Any negative result becomes cancel_button: with buttons Yes, No, Cancel and
                // cancel_button 2, a negative result returns 2.
                return pressed < 0 ? cancel_button : pressed;
            }
        }
    }
}
