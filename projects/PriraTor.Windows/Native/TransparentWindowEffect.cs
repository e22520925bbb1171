/*
 * Makes a window layered with a chosen alpha for as long as this object lives, and on Dispose
 * strips the layered style again through Win32Window.
 */
using System;

namespace PriraTor.Windows.Native
{
    public class TransparentWindowEffect : IDisposable
    {
        private bool _disposedValue;

        public IntPtr WindowHandle { get; }

        public TransparentWindowEffect(IntPtr window_handle, byte transparency = 0)
        {
            WindowHandle = window_handle;
            // The default transparency of 0 passes alpha 0 to SetLayeredWindowAttributes, which
            // leaves the window fully invisible.
            Win32Window.SetTransparency(window_handle, transparency);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing && WindowHandle != IntPtr.Zero)
                {
                    Win32Window.ClearTransparency(WindowHandle);
                }
                _disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
