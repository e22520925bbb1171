using System;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Where a connector registers its action providers.</summary>
public interface IConnectorActions
{
    void RegisterType<TAction, TProvider>(Func<TProvider> factory, ActionDescription description)
        where TAction : class, IActionProvider
        where TProvider : class, TAction;

    /// <summary>Older form: the description is read from the provider's ActionDescriptor attribute.</summary>
    void RegsiterType<TAction, TProvider>(Func<TProvider> factory)
        where TAction : class, IActionProvider
        where TProvider : class, TAction;
}
