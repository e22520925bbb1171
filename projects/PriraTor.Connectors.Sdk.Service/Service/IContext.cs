using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Context of a service action call (one per request); the host implements it.</summary>
public interface IContext : IContextBase
{
}
