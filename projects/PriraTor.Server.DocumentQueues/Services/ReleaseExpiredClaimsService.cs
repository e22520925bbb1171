/*
 * Runs in the background until the host stops. Each pass opens a fresh dependency injection scope,
 * resolves the queue item service from it and asks that service to release claims older than the
 * configured age. It then waits one minute before the next pass.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace PriraTor.Server.DocumentQueues.Services;

/// <summary>
/// Once a minute, releases the claims older than DocumentQueuesConfiguration.ClaimsExpireAfter.
/// </summary>
public class ReleaseExpiredClaimsService : BackgroundService
{
    private static readonly TimeSpan Interval = TimeSpan.FromMinutes(1);

    private readonly ILogger _logger;
    private readonly IServiceScopeFactory _scopeFactory;
    private readonly DocumentQueuesConfiguration _configuration;

    public ReleaseExpiredClaimsService(ILogger<ReleaseExpiredClaimsService> logger, IServiceScopeFactory scope_factory, DocumentQueuesConfiguration configuration)
    {
        _logger = logger;
        _scopeFactory = scope_factory;
        _configuration = configuration;
    }

    protected override async Task ExecuteAsync(CancellationToken stopping_token)
    {
        while (!stopping_token.IsCancellationRequested)
        {
            try
            {
                // A new scope per pass lets this long-lived service resolve the scoped
                // QueueItemService, which is disposed again at the end of the pass.
                using var scope = _scopeFactory.CreateScope();
                await scope.ServiceProvider.GetRequiredService<QueueItemService>().ReleaseExpiredClaimsAsync(_configuration.ClaimsExpireAfter);
            }
            catch (Exception ex)
            {
                // A failed pass is only logged; the loop goes on and tries again after the next
                // delay.
                _logger.LogError("{ex}", ex);
            }

            // ContinueWith absorbs the cancellation the delay raises on shutdown, so the loop ends
            // through its condition and not through an exception.
            await Task.Delay(Interval, stopping_token).ContinueWith(_ => { });
        }
    }
}
