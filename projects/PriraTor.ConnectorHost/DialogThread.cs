using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PriraTor.ConnectorHost;

/// <summary>
/// The thread a request's call runs on: one of its own (STA, as Windows Forms asks), ended with the call, whose context
/// posts an await to the modal form shown, whose thread pumps while it is shown, so that a form's awaits come back to
/// the form; any other await runs on the pool, as with no context, so that a call waiting on this thread (Mono's own
/// HTTP awaits under a synchronous WCF call) is not left waiting. Mono's WindowsFormsSynchronizationContext, kept off
/// here, posts every await to the thread that made the process's first control, which pumps nothing once its own
/// request has ended.
/// </summary>
internal sealed class DialogThread : SynchronizationContext
{
    public static Task<T> Run<T>(Func<Task<T>> call)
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
                result.SetResult(call().GetAwaiter().GetResult());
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

    public override void Post(SendOrPostCallback d, object state)
    {
        var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
        if (form == null)
            base.Post(d, state);
        else
            form.BeginInvoke(d, state);
    }
}
