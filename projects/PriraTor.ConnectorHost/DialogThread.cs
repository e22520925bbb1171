using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriraTor.ConnectorHost;

/// <summary>
/// The thread a request's dialog runs on: one of its own (STA, as Windows Forms asks), whose context posts to a control
/// of that thread, so that a form's awaits come back to the form. Mono's WindowsFormsSynchronizationContext posts every
/// await to the thread that made the process's first control, which pumps nothing once its own request has ended.
/// </summary>
internal sealed class DialogThread : SynchronizationContext
{
    private readonly Control _control = new();

    private DialogThread() => _control.CreateControl();

    public static Task<T> Run<T>(Func<T> call)
    {
        var result = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        var thread = new Thread(() =>
        {
            try
            {
                // Else the dialog's first control puts Windows Forms' context in place of this one.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                SetSynchronizationContext(new DialogThread());
            }
            catch (TypeInitializationException)
            {
                // Windows Forms can't start (Mono with no display): no dialog can show, and the call runs as it is.
            }
            try
            {
                result.SetResult(call());
            }
            catch (Exception ex)
            {
                result.SetException(ex);
            }
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        return result.Task;
    }

    public override void Post(SendOrPostCallback d, object state) => _control.BeginInvoke(d, state);
}
