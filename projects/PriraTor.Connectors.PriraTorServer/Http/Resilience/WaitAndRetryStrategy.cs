/*
 * Exponential backoff: waits 2^attempt seconds, capped at 60, and allows a retry while the attempt
 * is below the maximum. With a maximum of 3, the waits are 1, 2 and 4 seconds, and at attempt 3 it
 * stops. At attempt 6, 64 is capped to 60. A maximum of 0 never retries.
 */
using System.Net.Security;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.PriraTorServer.Http.Resilience;

sealed class WaitAndRetryStrategy : IRetryStrategy
{
    private readonly int _maxRetryAttempts;

    public WaitAndRetryStrategy(int max_retry_attempts)
    {
        _maxRetryAttempts = max_retry_attempts;
    }

    public ShouldRetryResult ShouldRetry(ShouldRetryArguments args)
    {
        double delay = Math.Min(Math.Pow(2, args.RetryAttempt), 60);
        return new ShouldRetryResult
        {
            Delay = TimeSpan.FromSeconds(delay),
            Retry = args.RetryAttempt < _maxRetryAttempts
        };
    }
}
