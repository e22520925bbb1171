/*
 * Single entry point for positioning, showing and reading the position of modal dialogs, for both
 * WinForms forms and WPF windows. Each call wraps the window in an adapter (FormDialogAdapter or
 * WindowDialogAdapter) and builds a fresh DialogHelper with the logger and the acceptable-dialog
 * filter, then delegates to it. No dialog state is kept between calls. WinForms rectangles are
 * converted to WPF Rect values so both frameworks share one helper path. The overloads differ in
 * how the position is supplied: none (an empty WindowPosition), a WindowPosition, or an ISetting.
 */
using System;
using System.Drawing;
using Microsoft.Extensions.Logging;
using WinFormsWindow = System.Windows.Forms.Form;
using WpfWindow = System.Windows.Window;
using DialogResult = System.Windows.Forms.DialogResult;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Integrations.UI
{
    public class WindowManager : IWindowManager
    {
        private readonly ILogger _logger;
        /// <summary>
        /// Passed unchanged to every DialogHelper this manager creates.
        /// </summary>
        private readonly DialogFilter _acceptableDialogs;
        
        public WindowManager(ILogger logger, DialogFilter acceptable_dialogs)
        {
            _logger = logger;
            _acceptableDialogs = acceptable_dialogs;
        }

        /// <summary>
        /// Positions the dialog without showing it; the WinForms rectangle is converted first so
        /// the helper only deals with Rect.
        /// </summary>
        public void PositionDialog(WinFormsWindow form, WindowPosition position, IntPtr owner_handle, 
            WindowStartupLocation startup_location = WindowStartupLocation.CentreParent, 
            Rectangle manual_position = default)
        {
            CreateDialogHelper(form).PositionDialog(owner_handle, position, startup_location, 
                ConvertRectangleToRect(manual_position));
        }

        public void PositionDialog(WpfWindow window, WindowPosition position, IntPtr owner_handle, 
            WindowStartupLocation startup_location = WindowStartupLocation.CentreParent, 
            System.Windows.Rect manual_position = default)
        {
            CreateDialogHelper(window).PositionDialog(owner_handle, position, startup_location, manual_position);
        }

        public void PositionDialog(WinFormsWindow form, ISetting position, IntPtr owner_handle, 
            WindowStartupLocation startup_location = WindowStartupLocation.CentreParent, 
            Rectangle manual_position = default)
        {
            CreateDialogHelper(form).PositionDialog(owner_handle, position, startup_location, ConvertRectangleToRect(manual_position));
        }

        public void PositionDialog(WpfWindow window, ISetting position, IntPtr owner_handle, 
            WindowStartupLocation startup_location = WindowStartupLocation.CentreParent, 
            System.Windows.Rect manual_position = default)
        {
            CreateDialogHelper(window).PositionDialog(owner_handle, position, startup_location, manual_position);
        }

        /// <summary>
        /// No position is supplied, so a new empty WindowPosition is passed and placement depends
        /// on startup_location and manual_position. The last argument is typed to each framework's
        /// result: DialogResult.Abort here, false for WPF windows.
        /// </summary>
        public DialogResult ShowDialog(WinFormsWindow form, IntPtr? owner_handle = null, 
            WindowStartupLocation startup_location = WindowStartupLocation.CentreParent, 
            Rectangle manual_position = default, Func<bool>? pre_show_event = null, 
            Func<bool>? post_show_event = null)
        {
            // A null owner_handle is passed on as IntPtr.Zero.
            return CreateDialogHelper(form)
                .ShowDialog(new WindowPosition(), owner_handle ?? IntPtr.Zero, startup_location, 
                    ConvertRectangleToRect(manual_position), pre_show_event, post_show_event, DialogResult.Abort);
        }

        public bool? ShowDialog(WpfWindow window, IntPtr? owner_handle = null, 
            WindowStartupLocation startup_location = WindowStartupLocation.CentreParent, 
            System.Windows.Rect manual_position = default, Func<bool>? pre_show_event = null, 
            Func<bool>? post_show_event = null)
        {
            // The generic argument tells the helper to return the WPF window's nullable bool
            // result.
            return CreateDialogHelper(window)
                .ShowDialog<bool?>(new WindowPosition(), owner_handle ?? IntPtr.Zero, startup_location, manual_position,
                    pre_show_event, post_show_event, false);
        }

        public DialogResult ShowDialog(WinFormsWindow form, WindowPosition position, IntPtr? owner_handle = null, 
            WindowStartupLocation fallback_startup_location = WindowStartupLocation.CentreParent, 
            Rectangle manual_position = default, Func<bool>? pre_show_event = null, 
            Func<bool>? post_show_event = null)
        {
            return CreateDialogHelper(form)
                .ShowDialog(position, owner_handle ?? IntPtr.Zero, fallback_startup_location, 
                    ConvertRectangleToRect(manual_position), pre_show_event, post_show_event, DialogResult.Abort);
        }

        public bool? ShowDialog(WpfWindow window, WindowPosition position, IntPtr? owner_handle = null, 
            WindowStartupLocation fallback_startup_location = WindowStartupLocation.CentreParent, 
            System.Windows.Rect manual_position = default, Func<bool>? pre_show_event = null, 
            Func<bool>? post_show_event = null)
        {
            return CreateDialogHelper(window)
                .ShowDialog<bool?>(position, owner_handle ?? IntPtr.Zero, fallback_startup_location, manual_position,
                    pre_show_event, post_show_event, false);
        }

        public DialogResult ShowDialog(WinFormsWindow form, ISetting position, IntPtr? owner_handle = null, 
            WindowStartupLocation fallback_startup_location = WindowStartupLocation.CentreParent, 
            Rectangle manual_position = default, Func<bool>? pre_show_event = null, 
            Func<bool>? post_show_event = null)
        {
            return CreateDialogHelper(form)
                .ShowDialog(position, owner_handle ?? IntPtr.Zero, fallback_startup_location, 
                    ConvertRectangleToRect(manual_position), pre_show_event, post_show_event, DialogResult.Abort);
        }

        public bool? ShowDialog(WpfWindow window, ISetting position, IntPtr? owner_handle = null, 
            WindowStartupLocation fallback_startup_location = WindowStartupLocation.CentreParent, 
            System.Windows.Rect manual_position = default, Func<bool>? pre_show_event = null, 
            Func<bool>? post_show_event = null)
        {
            return CreateDialogHelper(window).ShowDialog<bool?>(position, owner_handle ?? IntPtr.Zero, 
                                                    fallback_startup_location, manual_position, 
                                                    pre_show_event, post_show_event, false);
        }

        /// <summary>
        /// Builds a new WindowPosition and lets the helper fill it from the form's current state.
        /// The result can be kept and passed back to a ShowDialog overload that takes a
        /// WindowPosition.
        /// </summary>
        public WindowPosition GetDialogPosition(WinFormsWindow form)
        {
            var position = new WindowPosition();
            CreateDialogHelper(form).ReadPosition(position);
            return position;
        }

        public WindowPosition GetDialogPosition(WpfWindow window)
        {
            var position = new WindowPosition();
            CreateDialogHelper(window).ReadPosition(position);
            return position;
        }

        /// <summary>
        /// A new adapter and helper are created on every call, so nothing about a window is cached
        /// here.
        /// </summary>
        private DialogHelper CreateDialogHelper(WpfWindow window) => new(_logger, new WindowDialogAdapter(window), _acceptableDialogs);
        private DialogHelper CreateDialogHelper(WinFormsWindow form) => new(_logger, new FormDialogAdapter(form), _acceptableDialogs);
        
        /// <summary>
        /// Copies the integer values into a Rect unchanged, with no DPI scaling. For example,
        /// Rectangle(10, 20, 300, 200) becomes Rect(10, 20, 300, 200), and the default Rectangle
        /// becomes Rect(0, 0, 0, 0).
        /// </summary>
        private static System.Windows.Rect ConvertRectangleToRect(Rectangle rectangle)
        {
            return new System.Windows.Rect(rectangle.Left, rectangle.Top, rectangle.Width, rectangle.Height);
        }
    }
}
