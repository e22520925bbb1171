namespace PriraTor.PluginHost.Shared.ApplicationServices.Contracts;

/// <summary>Log levels on the wire (the values of Microsoft.Extensions.Logging.LogLevel).</summary>
public enum LogLevel
{
    Trace,
    Debug,
    Information,
    Warning,
    Error,
    Critical,
    None
}
