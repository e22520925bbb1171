/*
 * Declares how connector dialogs are placed and shown relative to an owner window handle. Each
 * operation has one overload for WinForms Form and one for WPF Window, and the position may be
 * given as a WindowPosition or an ISetting. ShowDialog returns DialogResult for forms and bool?
 * for WPF windows, and it takes optional callbacks to run before and after showing.
 * GetDialogPosition reads a dialog's position back as a WindowPosition. The enums below give the
 * startup placements and window states used by these calls and by IDialog.
 */
using PriraTor.Connectors.Sdk.Client;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.UI
{
    public interface IWindowManager
    {
        /// <summary>
        /// Position the specified dialog according to the HWnd of it's owner
        /// If the owner's handle is zero, then CenterOwner will default to CenterScreen
        /// </summary>
        void PositionDialog(Form form, WindowPosition position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = new Rectangle());

        /// <summary>
        /// WPF counterpart of the overload above; its manual position is a System.Windows.Rect
        /// instead of a Rectangle.
        /// </summary>
        void PositionDialog(System.Windows.Window window, WindowPosition position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = new System.Windows.Rect());

        /// <summary>
        /// Same placement, but the position comes from a stored setting.
        /// </summary>
        void PositionDialog(Form form, ISetting position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = new Rectangle());

        void PositionDialog(System.Windows.Window window, ISetting position, IntPtr owner_handle, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = new System.Windows.Rect());

        /// <summary>
        /// Here the owner handle is nullable and defaults to null, unlike PositionDialog, which
        /// requires one.
        /// </summary>
        DialogResult ShowDialog(Form form, IntPtr? owner_handle = null, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = new Rectangle(), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);

        bool? ShowDialog(System.Windows.Window window, IntPtr? owner_handle = null, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = new System.Windows.Rect(), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);

        /// <summary>
        /// Position the specified dialog according to the HWnd of it's owner
        /// </summary>
        /// <param name="fallback_startup_location">When zero handle is returned from owner, use this location</param>
        DialogResult ShowDialog(Form form, WindowPosition position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = new Rectangle(), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);

        /// <summary>
        /// fallback_startup_location applies when the owner yields a zero handle.
        /// </summary>
        bool? ShowDialog(System.Windows.Window window, WindowPosition position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = new System.Windows.Rect(), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);

        DialogResult ShowDialog(Form form, ISetting position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, Rectangle manual_position = new Rectangle(), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);

        bool? ShowDialog(System.Windows.Window window, ISetting position, IntPtr? owner_handle = null, WindowStartupLocation fallback_startup_location = WindowStartupLocation.CenterOwner, System.Windows.Rect manual_position = new System.Windows.Rect(), Func<bool> pre_show_event = null, Func<bool> post_show_event = null);

        /// <summary>
        /// Returns the position type that the position-taking overloads accept.
        /// </summary>
        WindowPosition GetDialogPosition(Form form);

        WindowPosition GetDialogPosition(System.Windows.Window window);
    }

    /// <summary>
    /// Manual is 0, so default(WindowStartupLocation) is Manual, while every parameter above
    /// defaults to CenterOwner.
    /// </summary>
    public enum WindowStartupLocation
    {
        Manual = 0,
        CenterOwner = 1,
        CenterScreen = 2,
        StaggeredParent = 3
    };

    /// <summary>
    /// Explicit values from 0 to 2 for the dialog's window state.
    /// </summary>
    public enum WindowState
    {
        Normal = 0,
        Minimized = 1,
        Maximized = 2,
    };
}
