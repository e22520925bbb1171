/*
 * Wraps a raw window handle in IWin32Window, the type that Windows Forms calls take for a window.
 */
using System.Windows.Forms;

namespace PriraTor.Connectors.QuabeVex.ContentManager.UI.Wpf
{
    class SimpleNativeWindow : IWin32Window
    {
        public System.IntPtr Handle { get; }

        public SimpleNativeWindow(System.IntPtr handle)
        {
            Handle = handle;
        }

    }

}
