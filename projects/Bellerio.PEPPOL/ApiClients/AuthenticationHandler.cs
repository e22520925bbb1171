using System;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Bellerio.PEPPOL.ApiClients;

/// <summary>
/// Carries the HTTP status code and reason phrase so callers can branch on the status rather than
/// parse the message.
/// </summary>
public class ApiException(System.Net.HttpStatusCode status_code, string reason_phrase) : Exception
{
    public System.Net.HttpStatusCode StatusCode { get; } = status_code;

    public string ReasonPhrase { get; } = reason_phrase;

    public override string Message
    {
        get
        {
            // The status is cast to int so the message shows the number, for example 401, not the
            // enum name.
            return string.Format("Server returned HTTP status {0}. Error = {1}.", (int)StatusCode, ReasonPhrase);
        }
    }
}

/// <summary>
/// Base for handlers that prepare a request and inspect its response; a true result from either
/// hook asks for one retry.
/// </summary>
public abstract class AuthenticationHandler : IDisposable
{
    #region P U B L I C   P R O P E R T I E S   &   M E T H O D S

    public AuthenticationHandler(Microsoft.Extensions.Logging.ILogger logger)
    {
        Logger = logger ?? throw new System.ArgumentNullException(nameof(logger));
    }

    public Microsoft.Extensions.Logging.ILogger Logger { get; }

    /// <summary>
    /// Send an HTTP Client request, first processing the request by the authentication handler,
    /// then sending and then processing the response.
    /// </summary>
    /// <param name="http_client">The HTTP client in which to send the request.</param>
    /// <param name="request">The HTTP request to send.</param>
    /// <param name="cancellation_token">Cancellation token.</param>
    public async System.Threading.Tasks.Task<System.Net.Http.HttpResponseMessage> SendAsync(
        System.Net.Http.HttpClient http_client,
        System.Net.Http.HttpRequestMessage request,
        System.Threading.CancellationToken cancellation_token)
    {
        // Declared outside the try so it can be returned after the finally block has disposed the
        // request.
        System.Net.Http.HttpResponseMessage? response = null;

        try
        {
            (response, bool result) = await SendCoreAsync(http_client, request, cancellation_token).ConfigureAwait(false);

            // A true result on the first pass means a retry is wanted; the first response is
            // disposed before sending again, and a copy of the request is sent (HttpClient sends a
            // request message only once).
            if (result)
            {
                response?.Dispose();

                var retry_request = new System.Net.Http.HttpRequestMessage(request.Method, request.RequestUri) { Content = request.Content };
                foreach (var header in request.Headers)
                    retry_request.Headers.TryAddWithoutValidation(header.Key, header.Value);
                request = retry_request;

                (response, result) = await SendCoreAsync(http_client, request, cancellation_token).ConfigureAwait(false);
            }

           // After the single retry a second true result is not retried again and is raised as an
           // ApiException; when the request hook asked for it, nothing was sent, so it is raised as
           // unauthorised.
           if (result)
            {                   
                throw new ApiException(response?.StatusCode ?? System.Net.HttpStatusCode.Unauthorized, response?.ReasonPhrase);
            }                                                          
        }
        finally
        {
            // The request is always disposed here, whether the send succeeded or threw, so callers
            // must not reuse it.
            request?.Dispose();
        }

        return response;
    }

    /// <summary>
    /// Returns the response along with a flag telling the caller whether authentication asked for a
    /// retry.
    /// </summary>
    private async Task< (System.Net.Http.HttpResponseMessage? httpRsponseMessage, bool retryAuthenticationHandler) >
        SendCoreAsync(System.Net.Http.HttpClient http_client,
                      System.Net.Http.HttpRequestMessage request,
                      System.Threading.CancellationToken cancellation_token)
    {
        bool result = await ProcessRequest(request, cancellation_token)
                              .ConfigureAwait(false);

        cancellation_token.ThrowIfCancellationRequested();

        // When ProcessRequest asks for a retry nothing is sent and the response is null.
        if (result)
        {
            return (null, result);
        }

        var response = await http_client.SendAsync(request, cancellation_token)
                                        .ConfigureAwait(false);

        result = await ProcessResponse(request, response, cancellation_token)
                             .ConfigureAwait(false);

        return (response, result);
    }

    protected abstract System.Threading.Tasks.Task<bool> ProcessRequest(System.Net.Http.HttpRequestMessage request,
                                                                        System.Threading.CancellationToken cancellation_token);

    protected abstract System.Threading.Tasks.Task<bool> ProcessResponse(System.Net.Http.HttpRequestMessage request,
                                                                         System.Net.Http.HttpResponseMessage response,
                                                                         System.Threading.CancellationToken cancellationToken);


    /// <summary>
    /// Only records that disposal happened; derived classes override this to release their own
    /// resources.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        if (!IsDisposed)
        {
            IsDisposed = true;
        }
    }

    public void Dispose()
    {
        Dispose(true);
    }

    public bool IsDisposed { get; private set; }

    #endregion P U B L I C   P R O P E R T I E S   &   M E T H O D S
}
