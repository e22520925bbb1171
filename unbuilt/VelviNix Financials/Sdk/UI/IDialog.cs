/*
 * Declares icon codes for a custom message box and the contract for a modal window. It covers
 * placement and state properties, a modal show against a native owner handle, Win32 interop, and
 * load and close callbacks.
 */
using System;
using System.Windows;

namespace PriraTor.Connectors.Sdk.UI
{
    public enum CustomMessageBoxIcons
    {
        DefaultIcon = -1,
        CriticalIcon = 0x10,
        QuestionIcon = 0x20,
        ExclamationIcon = 0x30,
        InformationIcon = 0x40
    }

    internal interface IDialog
    {
        Rect WindowRect { get; set; }

        WindowState WindowState { get; set; }

        WindowStartupLocation StartupLocation { get; set; }

        bool AllowResize { get; }

        object ShowDialog(IntPtr owner_handle);

        System.Windows.Forms.IWin32Window AsWin32Window();  

        Action LoadCallback { get; set; }
        Action CloseCallback { get; set; }        
    }
}
