using System;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A registered action.</summary>
public interface IActionDescriptor
{
    string Id { get; }

    string Name { get; }

    string Description { get; }

    /// <summary>The action interface the provider was registered under.</summary>
    Type InterfaceType { get; }

    /// <summary>A new provider instance.</summary>
    T CreateInstance<T>() where T : IActionProvider;
}
