using System;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// A window handle as a Windows Forms owner, for dialogs shown over the host's window.
    /// </summary>
    public class SimpleNativeWindow : PriraTor.Windows.SimpleNativeWindow
    {
        public SimpleNativeWindow(IntPtr window_handle) : base(window_handle)
        {
        }
    }
}
