/*
 * Resends a request after HTTP 408, 429 or 503 responses, after connection failures, and after
 * TimeoutException, asking IRetryStrategy whether to retry and how long to wait first.
 * SendAsyncCore returns null to mean "retry". The loop in SendAsync then counts the attempt, waits
 * the delay and sends the same request again. RetryContext carries the attempt count and the next
 * delay between the two methods.
 */
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Http.Resilience;

sealed class RetryHandler : DelegatingHandler
{
    private readonly ILogger _logger;
    private readonly IRetryStrategy _strategy;
        
    public RetryHandler(IRetryStrategy strategy, ILogger logger)
    {
        _logger = logger;
        _strategy = strategy;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellation_token)
    {
        // The 3-second starting delay is never used: SendAsyncCore returns null only after
        // ShouldRetry, which overwrites Delay. With WaitAndRetryStrategy, the first wait is 2^0 =
        // 1 second.
        RetryContext retry_context = new RetryContext
        {
            RetryCount = 0, 
            Delay = TimeSpan.FromSeconds(3)
        };
        HttpResponseMessage? response = await SendAsyncCore(request, retry_context, cancellation_token).ConfigureAwait(false);
        // Only a non-null response or an exception ends the loop, so the strategy alone decides
        // when to stop. If the token is cancelled during the wait, Task.Delay throws.
        while (response == null)
        {
            // The count rises only after the strategy has been asked, so the first retry is
            // decided with RetryAttempt 0, the second with 1, and so on.
            retry_context.RetryCount++;
            _logger.LogWarning("Service is unavailable. Waiting {Delay:0.##} seconds before retrying", retry_context.Delay.TotalSeconds);
            await Task.Delay(retry_context.Delay, cancellation_token).ConfigureAwait(false);
            response = await SendAsyncCore(request, retry_context, cancellation_token).ConfigureAwait(false);
        }

        return response;
    }
        
    private async Task<HttpResponseMessage?> SendAsyncCore(HttpRequestMessage request, RetryContext retry_context, CancellationToken cancellation_token)
    {
        try
        {
            HttpResponseMessage response = await base.SendAsync(request, cancellation_token).ConfigureAwait(false);
            // Only these three status codes can cause a retry. All other codes, including other
            // 5xx codes, go back to the caller unchanged.
            switch (response.StatusCode)
            {
                case HttpStatusCode.RequestTimeout:
                    if (ShouldRetry(retry_context, RetryReason.RequestTimeout))
                    {
                        // The discarded response is disposed, because it will never reach the
                        // caller.
                        response.Dispose();
                        return null;
                    }
                    // When the strategy declines, the failing response is returned as a normal
                    // result rather than thrown.
                    break;
                case (HttpStatusCode)429:
                    if (ShouldRetry(retry_context, RetryReason.TooManyRequests))
                    {
                        response.Dispose();
                        return null;
                    }
                    break;
                case HttpStatusCode.ServiceUnavailable:
                    if (ShouldRetry(retry_context, RetryReason.ServiceUnavailable))
                    {
                        response.Dispose();
                        return null;
                    }
                    break;
            }

            return response;
        }
        catch (HttpRequestException e) when(IsConnectFailure(e))
        {
            // Connect failure could mean the service is unavailable flapping.
            if (ShouldRetry(retry_context, RetryReason.ConnectFailure))
            {
                return null;
            }

            // Once the strategy declines, the original connect failure reaches the caller.
            throw;
        }
        catch (TimeoutException)
        {
            // This TimeoutException comes from RequestTimeoutHandler further down the chain.
            if (ShouldRetry(retry_context, RetryReason.RequestTimeout))
            {
                return null;
            }

            throw;
        }
    }

    private bool ShouldRetry(RetryContext retry_context, RetryReason reason)
    {
        var arguments = new ShouldRetryArguments
        {
            RetryAttempt = retry_context.RetryCount,
            Reason = reason
        };
        
        ShouldRetryResult response = _strategy.ShouldRetry(arguments);
        // The strategy's delay is stored even when Retry is false. It is used only if the loop
        // sends the request again.
        retry_context.Delay = response.Delay;
        return response.Retry;
    }

    private static bool IsConnectFailure(HttpRequestException request_exception)
    {
        // Counts as a connect failure only if the inner exception is a WebException with
        // ConnectFailure, or a SocketException for a refused connection, an unreachable host or
        // network, or a timeout. Any other HttpRequestException, such as a host-not-found error,
        // propagates without a retry.
        return request_exception.InnerException is WebException { Status: WebExceptionStatus.ConnectFailure }
            or SocketException { SocketErrorCode: SocketError.ConnectionRefused or SocketError.HostUnreachable or SocketError.NetworkUnreachable or SocketError.TimedOut };
    }

    private sealed class RetryContext
    {
        public int RetryCount { get; set; }
        public TimeSpan Delay { get; set; }
    }
}

sealed class ShouldRetryArguments
{
    /// <summary>
    /// Zero-based number of retries already made for this request.
    /// </summary>
    public required int RetryAttempt { get; init; }
    public required RetryReason Reason { get; init; }
}

sealed class ShouldRetryResult
{
    public required TimeSpan Delay { get; set; }
    public bool Retry { get; set; }
}
