using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The context of the connector lifecycle calls (RegisterActions, Load, Unload, Heartbeat).</summary>
public interface IBasicContext
{
    ILogger Logger { get; }
}
