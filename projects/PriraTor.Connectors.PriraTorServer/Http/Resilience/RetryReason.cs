/*
 * Names why a failed attempt may be retried; the enum is internal to this assembly.
 */
namespace PriraTor.Connectors.PriraTorServer.Http.Resilience;

enum RetryReason
{
    RequestTimeout,
    TooManyRequests,
    ServiceUnavailable,
    ConnectFailure,
}
