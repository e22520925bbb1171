/*
 * Log levels ordered from least to most severe, Trace up to Critical.
 */
namespace PriraTor.Server.Api.Contracts.Models;

public enum LogLevel
{
    Trace,
    Debug,
    Information,
    Warning,
    Error,
    Critical
}
