using System;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>A registered action: its description, the action interface and its factory.</summary>
public interface IActionDescriptor
{
    string Id { get; }

    string Name { get; }

    string Description { get; }

    Type InterfaceType { get; }

    /// <summary>A new provider from the registered factory.</summary>
    T CreateInstance<T>() where T : class, IActionProvider;
}
