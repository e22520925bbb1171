/*
 * Defines a dialog that is shown against a native owner window handle and can also be passed to
 * WinForms as an IWin32Window owner. Its position, state and startup placement are read and
 * written through properties, and load and close are reported through settable callbacks.
 * AllowResize can only be read.
 */
using System;
using System.Windows;

namespace PriraTor.Connectors.Sdk.UI
{
    internal interface IDialog
    {
        #region Properties

        Rect WindowRect
        {
            get;
            set;
        }

        WindowState WindowState
        {
            get;
            set;
        }

        WindowStartupLocation StartupLocation
        {
            get;
            set;
        }

        bool AllowResize
        {
            get;
        }

        #endregion

        #region Functions

        object ShowDialog(IntPtr owner_handle);
        System.Windows.Forms.IWin32Window AsWin32Window();

        #endregion

        #region Events

        Action LoadCallback
        {
            get;
            set;
        }

        Action CloseCallback
        {
            get;
            set;
        }

        #endregion
    }
}
