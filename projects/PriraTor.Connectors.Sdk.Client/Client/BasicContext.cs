using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>The lifecycle context the host passes to a client connector.</summary>
public class BasicContext : IBasicContext
{
    public BasicContext(ILogger logger)
    {
        Logger = logger;
    }

    public ILogger Logger { get; }
}
