using System;

namespace PriraTor.Connectors.Sdk.Core;

/// <summary>What every action context (client and service) offers: the host's logger and its services.</summary>
public interface IContextBase
{
    Microsoft.Extensions.Logging.ILogger Logger { get; }

    T GetService<T>();
}
