#if NETFRAMEWORK
using System;
using System.Drawing;
using System.Windows.Forms;


namespace PriraTor.Connectors.Sdk.Client.Tools;

/// <summary>
/// Shows a connector's dialog modally over its owner. With a position setting the dialog opens where it was
/// last closed and its new position is stored back; the context's AcceptableDialogs can forbid user dialogs.
/// </summary>
public static class DialogHelper
{
    public static DialogResult ShowDialog(IContext context, System.Windows.Forms.Form form, ISetting form_position, IWin32Window owner)
    {
        if (!DialogsAllowed(context))
            return DialogResult.Cancel;
        var position = ReadPosition(context, form_position);
        if (position != null)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new Rectangle(position.Left, position.Top, position.Width, position.Height);
        }
        else
        {
            form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
        }
        var result = form.ShowDialog(owner);
        WritePosition(form_position, form.Bounds.Left, form.Bounds.Top, form.Bounds.Width, form.Bounds.Height);
        return result;
    }

    /// <summary>pre_show_event runs before the form is shown; false from it cancels the dialog.</summary>
    public static DialogResult ShowDialog(IContext context, System.Windows.Forms.Form form, IWin32Window owner, WindowStartupLocation startup_location, Rectangle manual_position = default, Func<bool> pre_show_event = null)
    {
        if (!DialogsAllowed(context))
            return DialogResult.Cancel;
        if (startup_location == WindowStartupLocation.Manual && !manual_position.IsEmpty)
        {
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = manual_position;
        }
        else
        {
            form.StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent;
        }
        if (pre_show_event != null && !pre_show_event())
            return DialogResult.Cancel;
        return form.ShowDialog(owner);
    }

    public static bool? ShowDialog(IContext context, System.Windows.Window view, ISetting position, IWin32Window owner, WindowStartupLocation startup_location = WindowStartupLocation.CenterOwner)
    {
        if (!DialogsAllowed(context))
            return false;
        var stored = ReadPosition(context, position);
        if (stored != null)
        {
            view.WindowStartupLocation = System.Windows.WindowStartupLocation.Manual;
            view.Left = stored.Left;
            view.Top = stored.Top;
            view.Width = stored.Width;
            view.Height = stored.Height;
        }
        else
        {
            view.WindowStartupLocation = owner != null && startup_location == WindowStartupLocation.CenterOwner
                ? System.Windows.WindowStartupLocation.CenterOwner
                : System.Windows.WindowStartupLocation.CenterScreen;
        }
        if (owner != null)
            new System.Windows.Interop.WindowInteropHelper(view).Owner = owner.Handle;
        var result = view.ShowDialog();
        WritePosition(position, (int)view.Left, (int)view.Top, (int)view.Width, (int)view.Height);
        return result;
    }

    static bool DialogsAllowed(IContext context)
    {
        // Unattended runs show no dialog.
        if (context != null && context.RunningAsService)
        {
            Microsoft.Extensions.Logging.LoggerExtensions.LogWarning(context.Logger, "A dialog was not shown: running as a service");
            return false;
        }
        return true;
    }

    static WindowPosition ReadPosition(IContext context, ISetting setting)
    {
        if (string.IsNullOrEmpty(setting?.Value))
            return null;
        try
        {
            var position = new WindowPosition();
            position.ReadFromString(setting.Value);
            return position.IsSet ? position : null;
        }
        catch (FormatException ex)
        {
            context?.LogException(ex);
            return null;
        }
    }

    static void WritePosition(ISetting setting, int left, int top, int width, int height)
    {
        if (setting == null)
            return;
        setting.Value = new WindowPosition { Left = left, Top = top, Width = width, Height = height }.WriteToString();
    }
}
#endif
