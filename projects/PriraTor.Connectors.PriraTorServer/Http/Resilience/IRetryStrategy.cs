namespace PriraTor.Connectors.PriraTorServer.Http.Resilience;

/// <summary>
/// Decides whether a failed attempt is sent again, and after how long.
/// </summary>
interface IRetryStrategy
{
    ShouldRetryResult ShouldRetry(ShouldRetryArguments args);
}
