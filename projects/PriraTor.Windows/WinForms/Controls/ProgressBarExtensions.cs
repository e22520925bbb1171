/*
 * Sets a progress bar's native state by sending PBM_SETSTATE with the enum value as the message's
 * wParam.
 */
using PriraTor.Windows.Native;
using System;
using System.Windows.Forms;

namespace PriraTor.Windows.WinForms.Controls
{
    public static class ProgressBarExtensions
    {
        public static void ModifyState(this ProgressBar progress_bar, ProgressBarStates state)
        {
            UnsafeNativeMethods.SendMessage(progress_bar.Handle, NativeMethods.PBM_SETSTATE, new IntPtr((int)state), IntPtr.Zero);
        }
    }
}
