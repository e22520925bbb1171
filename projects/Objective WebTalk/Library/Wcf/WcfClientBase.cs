/*
 * Shared base for the session-bound WebTalk service clients. The constructor builds the generated
 * client for one service path from the session's URL, credentials and credential type. SendAsync
 * adds the session id header and then hands the request to the subclass's OnSendAsync. The client
 * is owned by this object and disposed with it.
 */
using PriraTor.Connectors.ObjectiveWebTalk.Utils;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalk.Library.Wcf
{
  internal abstract class WcfClientBase<TClient, TChannel, TRequest, TResponse> : IDisposable where TClient : ClientBase<TChannel>, new() where TChannel : class
  {
    private readonly ObjectiveSession _session;
    protected readonly TClient _client;
    private bool _isDisposed;

    /// <summary>
    /// Must start the actual call synchronously, because SendAsync invokes it inside the header
    /// scope and awaits the returned task only after that scope ends.
    /// </summary>
    protected abstract Task<TResponse> OnSendAsync(TRequest request);

    public WcfClientBase(ObjectiveSession session, string service_suffix)
    {
      _session = session;
      _client = HttpUtil.CreateBasicHttpClient<TClient, TChannel>(_session.ServerUrl, service_suffix, _session.Credentials, _session.CredentialType);
    }

    public async Task<TResponse> SendAsync(TRequest request)
    {
      // See: https://stackoverflow.com/questions/13111721/how-to-add-a-custom-http-header-to-every-wcf-call
      Task<TResponse> send_task;
      // The task is started inside the scope so its message carries the header. It is awaited
      // after the using block because an OperationContextScope must be disposed on the thread that
      // created it, and the continuation may run on another thread.
      using (new OperationContextScope(_client.InnerChannel))
      {
        var session_id_header = MessageHeader.CreateHeader("WebTalk-Session-Id", "", _session.SessionId);
        OperationContext.Current.OutgoingMessageHeaders.Add(session_id_header);

        send_task = OnSendAsync(request);
      }

      return await send_task.ConfigureAwait(false);
    }

    /// <summary>
    /// Guarded by _isDisposed, so repeated calls do nothing. The client is disposed only on the
    /// explicit Dispose path, never from a finalizer.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
      if (!_isDisposed)
      {
        if (disposing)
        {
          (_client as IDisposable)?.Dispose();
        }

        _isDisposed = true;
      }
    }

    public void Dispose()
    {
      Dispose(disposing: true);
      GC.SuppressFinalize(this);
    }
  }
}
