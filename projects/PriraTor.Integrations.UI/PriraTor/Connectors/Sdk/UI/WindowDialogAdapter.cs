/*
 * Adapts a WPF Window to the IDialog interface that WindowManager hands to DialogHelper, creating
 * a new adapter for each call. It translates position, size, window state and startup location
 * between WPF values and the SDK's own enums. It also shows the window modally under a native
 * owner handle. The Loaded and Closed handlers are attached only for the duration of ShowDialog,
 * so LoadCallback and CloseCallback fire for that showing alone.
 */
using System;
using System.Windows;
using System.Windows.Interop;

namespace PriraTor.Connectors.Sdk.UI
{
    internal class WindowDialogAdapter : IDialog
    {
        private readonly System.Windows.Window _window;
        private readonly WindowInteropHelper _interop;

        public WindowDialogAdapter(System.Windows.Window window)
        {
            _window = window ?? throw new ArgumentNullException(nameof(window));

            // WindowInteropHelper lets a native HWND become the owner and can create the window's
            // handle before it is shown.
            _interop = new WindowInteropHelper(window);
        }

        public Rect WindowRect
        {
            // Values are in WPF units, taken directly from Left, Top, Width and Height.
            get { return new Rect(_window.Left, _window.Top, _window.Width, _window.Height); }
            set
            {
                _window.Left = value.Left;
                _window.Top = value.Top;

                // A window that cannot be resized keeps its own size and only moves. For example,
                // a NoResize window given Rect(100, 50, 800, 600) moves to 100,50 and keeps its
                // current width and height.
                if (AllowResize)
                {
                    _window.Width = value.Width;
                    _window.Height = value.Height;
                }
            }
        }

        public WindowState WindowState
        {
            get
            {
                // Only Maximized and Minimized are mapped explicitly; every other WPF state reads
                // as Normal.
                return _window.WindowState switch
                {
                    System.Windows.WindowState.Maximized => WindowState.Maximised,
                    System.Windows.WindowState.Minimized => WindowState.Minimised,
                    _ => WindowState.Normal,
                };
            }
            set
            {
                // Unlike the StartupLocation setter, unknown values do not throw here; they fall
                // back to Normal.
                _window.WindowState = value switch
                {
                    WindowState.Maximised => System.Windows.WindowState.Maximized,
                    WindowState.Minimised => System.Windows.WindowState.Minimized,
                    _ => System.Windows.WindowState.Normal,
                };
            }
        }

        public WindowStartupLocation StartupLocation
        {
            get
            {
                // CenterOwner maps to CentreParent and CenterScreen to CentreScreen; anything else
                // reads as Manual.
                return _window.WindowStartupLocation switch
                {
                    System.Windows.WindowStartupLocation.CenterOwner => WindowStartupLocation.CentreParent,
                    System.Windows.WindowStartupLocation.CenterScreen => WindowStartupLocation.CentreScreen,
                    _ => WindowStartupLocation.Manual,
                };
            }
            set
            {
                // Any value other than the three listed throws ArgumentException.
                _window.WindowStartupLocation = value switch
                {
                    WindowStartupLocation.CentreParent => System.Windows.WindowStartupLocation.CenterOwner,
                    WindowStartupLocation.CentreScreen => System.Windows.WindowStartupLocation.CenterScreen,
                    WindowStartupLocation.Manual => System.Windows.WindowStartupLocation.Manual,
                    _ => throw new ArgumentException(string.Format("Startup location '{0}' is not supported", value)),
                };
            }
        }

        public bool AllowResize
        {
            get
            {
                // Only CanResize and CanResizeWithGrip count as resizable; NoResize and
                // CanMinimize report false, which also blocks size changes in WindowRect.
                switch (_window.ResizeMode)
                {
                    case ResizeMode.CanResize:
                    case ResizeMode.CanResizeWithGrip:
                        return true;
                    default:
                        return false;
                }
            }
        }

        public Action? LoadCallback { get; set; }
        public Action? CloseCallback { get; set; }
        
        /// <summary>
        /// Returns the window's nullable bool DialogResult, boxed as object.
        /// </summary>
        public object? ShowDialog(IntPtr owner_handle)
        {
            try
            {
                _window.Loaded += OnWindowLoaded;
                _window.Closed += OnWindowClosed;

                _interop.Owner = owner_handle;

                // Blocks until the window closes; the load and close callbacks run during this
                // call.
                return _window.ShowDialog();
            }
            finally
            {
                // Detaching happens in finally, even if showing throws, so a window shown again
                // through another adapter does not keep this adapter's handlers.
                _window.Loaded -= OnWindowLoaded;
                _window.Closed -= OnWindowClosed;
            }
        }

        private void OnWindowLoaded(object? sender, EventArgs e)
        {
            LoadCallback?.Invoke();
        }

        private void OnWindowClosed(object? sender, EventArgs e)
        {
            CloseCallback?.Invoke();
        }

        public System.Windows.Forms.IWin32Window AsWin32Window()
        {
            // EnsureHandle creates the native window if it does not exist yet, so a WinForms owner
            // wrapper can be made before the window is shown.
            return new SimpleNativeWindow(_interop.EnsureHandle());
        }
    }
}
