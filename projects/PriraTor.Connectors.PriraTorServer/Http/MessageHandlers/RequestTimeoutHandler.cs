/*
 * Puts a fixed time limit on each request on top of the caller's token. When that limit expires,
 * it throws TimeoutException, which RetryHandler treats as a retryable request timeout.
 */
using System.Net.Http;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Http.MessageHandlers;

sealed class RequestTimeoutHandler : DelegatingHandler
{
    private readonly TimeSpan _requestTimeout;
    private readonly ILogger _logger;

    public RequestTimeoutHandler(TimeSpan request_timeout, ILogger logger)
    {
        _requestTimeout = request_timeout;
        _logger = logger;
    }
    
    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
    {
        using var timeout_cts = new CancellationTokenSource(_requestTimeout);
        CancellationToken timeout_cancellation_token = timeout_cts.Token;    
        using CancellationTokenSource linked_cts = CancellationTokenSource.CreateLinkedTokenSource(timeout_cancellation_token, cancellation_token);
        try
        {
            return await base.SendAsync(request, linked_cts.Token).ConfigureAwait(false);
        }
        catch (OperationCanceledException)
        {
            // Only expiry of this handler's own timer becomes a TimeoutException. A cancellation
            // by the caller is rethrown unchanged, so it is not retried. If both happened, the
            // timer check wins.
            if (timeout_cancellation_token.IsCancellationRequested)
            {
                _logger.LogWarning("Request timed out after {RequestTimeout:0}ms", _requestTimeout.TotalMilliseconds);
                throw new TimeoutException($"Request timed out after {_requestTimeout.TotalMilliseconds:0}ms");
            }

            throw;
        }
    }    
}
