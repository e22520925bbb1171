/*
 * Wraps a Windows Forms Form so that DialogHelper can place and show it through IDialog. Position,
 * window state and startup location are translated between the form's own types and IDialog's.
 * ShowDialog attaches the load and close callbacks only for the length of one modal show.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// Adapts a Windows Forms form to IDialog, as WindowDialogAdapter does a WPF window.
    /// </summary>
    internal class FormDialogAdapter : IDialog
    {
        private readonly Form _form;

        public FormDialogAdapter(Form form)
        {
            _form = form ?? throw new ArgumentNullException(nameof(form));
        }

        public Rect WindowRect
        {
            get { return new Rect(_form.Left, _form.Top, _form.Width, _form.Height); }
            set
            {
                // Coordinates are truncated to whole pixels, so 10.9 becomes 10.
                _form.Location = new System.Drawing.Point((int)value.Left, (int)value.Top);

                // A form with a fixed border keeps its own size.
                if (AllowResize)
                    _form.Size = new System.Drawing.Size((int)value.Width, (int)value.Height);
            }
        }

        public WindowState WindowState
        {
            get
            {
                // Only maximised and minimised map across; any other state reads as Normal.
                return _form.WindowState switch
                {
                    FormWindowState.Maximized => WindowState.Maximised,
                    FormWindowState.Minimized => WindowState.Minimised,
                    _ => WindowState.Normal,
                };
            }
            set
            {
                _form.WindowState = value switch
                {
                    WindowState.Maximised => FormWindowState.Maximized,
                    WindowState.Minimised => FormWindowState.Minimized,
                    _ => FormWindowState.Normal,
                };
            }
        }

        public WindowStartupLocation StartupLocation
        {
            get
            {
                // CenterParent and CenterScreen map to their own values; every other start
                // position, including the Windows default ones, reads as Manual.
                return _form.StartPosition switch
                {
                    FormStartPosition.CenterParent => WindowStartupLocation.CentreParent,
                    FormStartPosition.CenterScreen => WindowStartupLocation.CentreScreen,
                    _ => WindowStartupLocation.Manual,
                };
            }
            set
            {
                // Only the three listed locations can be set; any other value throws
                // ArgumentException.
                _form.StartPosition = value switch
                {
                    WindowStartupLocation.CentreParent => FormStartPosition.CenterParent,
                    WindowStartupLocation.CentreScreen => FormStartPosition.CenterScreen,
                    WindowStartupLocation.Manual => FormStartPosition.Manual,
                    _ => throw new ArgumentException(string.Format("Startup location '{0}' is not supported", value)),
                };
            }
        }

        public bool AllowResize => _form.FormBorderStyle == FormBorderStyle.Sizable || _form.FormBorderStyle == FormBorderStyle.SizableToolWindow;

        public Action LoadCallback { get; set; }
        public Action CloseCallback { get; set; }

        /// <summary>
        /// The callbacks are attached for one modal show only; a zero handle shows the form without an owner.
        /// </summary>
        public object ShowDialog(IntPtr owner_handle)
        {
            try
            {
                // Handlers are attached per show and removed in finally. They are removed even if
                // ShowDialog throws, and a second show does not run each callback twice.
                _form.Load += OnFormLoad;
                _form.FormClosed += OnFormClosed;

                // The boxed DialogResult returned here is what DialogHelper casts to its T.
                return owner_handle == IntPtr.Zero ? _form.ShowDialog() : _form.ShowDialog(new SimpleNativeWindow(owner_handle));
            }
            finally
            {
                _form.Load -= OnFormLoad;
                _form.FormClosed -= OnFormClosed;
            }
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            LoadCallback?.Invoke();
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // This runs after the form has closed. A form shown modally is hidden, not disposed,
            // so its bounds can still be read here.
            CloseCallback?.Invoke();
        }

        public IWin32Window AsWin32Window()
        {
            // Exposes the form as an IWin32Window, the type Windows Forms takes for an owner.
            return _form;
        }
    }
}
