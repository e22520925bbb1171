/*
 * Positions and shows one modal dialog through IDialog and keeps its placement in a WindowPosition
 * or a string setting. ShowDialog first checks the acceptable dialogs, then calls PositionDialog
 * and runs the pre-show check. It then attaches ReadPosition as the close callback, shows the
 * dialog and casts the result. The ISetting overloads parse the setting into a WindowPosition with
 * ReadSetting, follow the same path and write the position back as a string.
 */
using System;
using System.Windows;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;

namespace PriraTor.Connectors.Sdk.UI
{
    /// <summary>
    /// Places and shows one dialog (a form or a WPF window behind IDialog) for the window manager: a stored position
    /// wins over the startup location, and the position at close is read back into the caller's WindowPosition or
    /// setting. With no acceptable dialogs (an unattended run) nothing is shown and the fallback result is returned.
    /// </summary>
    internal class DialogHelper
    {
        private readonly ILogger _logger;
        private readonly IDialog _dialog;
        private readonly DialogFilter _acceptableDialogs;

        /// <summary>
        /// The logger may be null, since every use of it is null-conditional; a null dialog throws
        /// at once.
        /// </summary>
        public DialogHelper(ILogger logger, IDialog dialog, DialogFilter acceptable_dialogs)
        {
            _logger = logger;
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _acceptableDialogs = acceptable_dialogs;
        }

        public void PositionDialog(IntPtr owner_handle, WindowPosition position, WindowStartupLocation startup_location, Rect manual_position)
        {
            if (position != null && position.IsSet)
            {
                _dialog.StartupLocation = WindowStartupLocation.Manual;
                _dialog.WindowRect = new Rect(position.Left, position.Top, position.Width, position.Height);
                return;
            }

            switch (startup_location)
            {
                case WindowStartupLocation.Manual:
                    _dialog.StartupLocation = WindowStartupLocation.Manual;
                    // WPF's Rect.IsEmpty is true only for Rect.Empty. A default Rect of zeros is
                    // therefore not empty and sets a zero-sized rectangle; pass Rect.Empty to keep
                    // the dialog's own placement.
                    if (!manual_position.IsEmpty)
                        _dialog.WindowRect = manual_position;
                    break;
                case WindowStartupLocation.CenterScreen:
                    _dialog.StartupLocation = WindowStartupLocation.CenterScreen;
                    break;
                default:
                    // Centring on a zero owner handle centres on the screen instead (staggering is centred on the owner).
                    _dialog.StartupLocation = owner_handle == IntPtr.Zero ? WindowStartupLocation.CenterScreen : WindowStartupLocation.CenterOwner;
                    break;
            }
        }

        public void PositionDialog(IntPtr owner_handle, ISetting position, WindowStartupLocation startup_location, Rect manual_position)
        {
            PositionDialog(owner_handle, ReadSetting(position), startup_location, manual_position);
        }

        public T ShowDialog<T>(WindowPosition position, IntPtr owner_handle, WindowStartupLocation startup_location, Rect manual_position,
            Func<bool> pre_show_event, Func<bool> post_show_event, T fallback_result)
        {
            if (_acceptableDialogs == DialogFilter.None)
            {
                _logger?.LogWarning("A dialog was not shown: no dialogs are acceptable in this context");
                return fallback_result;
            }

            PositionDialog(owner_handle, position, startup_location, manual_position);

            // A pre-show check that returns false cancels the show: the dialog is positioned but
            // never shown, and the fallback is returned.
            if (pre_show_event != null && !pre_show_event())
                return fallback_result;

            // The placement is read while the dialog still has it, as it closes.
            if (position != null)
                _dialog.CloseCallback = () => ReadPosition(position);

            // This blocks until the dialog closes. The returned object is then cast to T, which
            // throws InvalidCastException unless T matches what the dialog returns, such as
            // DialogResult for a form.
            var result = _dialog.ShowDialog(owner_handle);
            post_show_event?.Invoke();
            return (T)result;
        }

        public T ShowDialog<T>(ISetting position, IntPtr owner_handle, WindowStartupLocation startup_location, Rect manual_position,
            Func<bool> pre_show_event, Func<bool> post_show_event, T fallback_result)
        {
            // A missing or unreadable setting still gets a fresh WindowPosition, so the close
            // callback always has somewhere to write.
            var window_position = ReadSetting(position) ?? new WindowPosition();
            var result = ShowDialog(window_position, owner_handle, startup_location, manual_position, pre_show_event, post_show_event, fallback_result);
            // The setting is rewritten only when the position read back counts as set.
            if (position != null && window_position.IsSet)
                position.Value = window_position.WriteToString();
            return result;
        }

        public void ReadPosition(WindowPosition position)
        {
            var rect = _dialog.WindowRect;
            // Casting truncates toward zero, so a left edge of 100.7 is stored as 100.
            position.Left = (int)rect.Left;
            position.Top = (int)rect.Top;
            position.Width = (int)rect.Width;
            position.Height = (int)rect.Height;
        }

        private WindowPosition ReadSetting(ISetting setting)
        {
            // A null setting, a null value and an empty string all mean there is no stored
            // position.
            if (string.IsNullOrEmpty(setting?.Value))
                return null;
            try
            {
                var position = new WindowPosition();
                position.ReadFromString(setting.Value);
                return position;
            }
            catch (FormatException ex)
            {
                _logger?.LogWarning(ex, "Stored dialog position '{Position}' ignored", setting.Value);
                return null;
            }
        }
    }
}
