using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Where a connector registers its actions.</summary>
public interface IConnectorActions
{
    /// <summary>Registers a provider of action TAction, created by factory whenever the action is used.</summary>
    void RegisterType<TAction, TProvider>(Func<TProvider> factory, ActionDescription description) where TProvider : TAction;

    /// <summary>The older registration: the description comes from TProvider's [ActionDescriptor].</summary>
    void RegsiterType<TAction, TProvider>(Func<TProvider> factory) where TProvider : TAction;
}
