/*
 * Declares one service that positions dialogs, shows them modally and reads back their position,
 * with paired overloads for WinForms forms and WPF windows. Aliases keep the WinForms and WPF type
 * names apart. Every overload takes the owner as a raw window handle. A position arrives either as
 * a WindowPosition or as an ISetting, along with a WindowStartupLocation and a manual rectangle.
 */
using System;
using System.Drawing;
using PriraTor.Connectors.Sdk.Client;
using FormsDialogResult = System.Windows.Forms.DialogResult;
using FormsForm = System.Windows.Forms.Form;
using WpfWindow = System.Windows.Window;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// Every member comes in a WinForms and a WPF variant, so a change to one variant usually needs
    /// the same change to its partner.
    /// </summary>
    public interface IWindowManager
    {
        // centralised logic for positioning dialogs
        void PositionDialog(FormsForm form, WindowPosition position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = default(Rectangle));
        /// <summary>
        /// WPF overloads take System.Windows.Rect, which uses double coordinates, where the
        /// WinForms ones take the integer System.Drawing.Rectangle. Both default to an empty
        /// rectangle.
        /// </summary>
        void PositionDialog(WpfWindow window, WindowPosition position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = default(System.Windows.Rect));
        /// <summary>
        /// These overloads take the position as a setting object instead of a WindowPosition value.
        /// </summary>
        void PositionDialog(FormsForm form, ISetting position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = default(Rectangle));
        void PositionDialog(WpfWindow window, ISetting position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = default(System.Windows.Rect));

        // centralised logic for showing dialogs
        FormsDialogResult ShowDialog(FormsForm form, IntPtr? owner_handle = null, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = default(Rectangle), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);
        /// <summary>
        /// WinForms overloads return DialogResult and WPF ones return a nullable bool, the same
        /// types that Form.ShowDialog and Window.ShowDialog return. Both hooks are Func&lt;bool&gt;
        /// and default to null.
        /// </summary>
        bool? ShowDialog(WpfWindow window, IntPtr? owner_handle = null, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = default(System.Windows.Rect), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);
        /// <summary>
        /// In overloads that take a position, the startup location parameter is named
        /// fallback_startup_location, unlike the overloads without one.
        /// </summary>
        FormsDialogResult ShowDialog(FormsForm form, WindowPosition position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = default(Rectangle), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);
        bool? ShowDialog(WpfWindow window, WindowPosition position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = default(System.Windows.Rect), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);
        FormsDialogResult ShowDialog(FormsForm form, ISetting position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = default(Rectangle), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);
        bool? ShowDialog(WpfWindow window, ISetting position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = default(System.Windows.Rect), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);

        // determining if save on close should be done as well as saving position
        WindowPosition GetDialogPosition(FormsForm form);
        /// <summary>
        /// Returns a WindowPosition for a WPF window, the same type that the position-taking
        /// ShowDialog and PositionDialog overloads accept.
        /// </summary>
        WindowPosition GetDialogPosition(WpfWindow window);
    }
}
