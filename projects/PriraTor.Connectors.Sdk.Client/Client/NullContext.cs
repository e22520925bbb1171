using Microsoft.Extensions.Logging.Abstractions;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A context with no window, placeholders, services or previous document references.</summary>
public sealed class NullContext : ActionContext
{
    NullContext() : base(NullLogger.Instance)
    {
    }

    public static IContext Instance { get; } = new NullContext();
}
