/*
 * Collects action descriptors as a connector registers them. RegisterType checks its arguments and
 * appends a descriptor tied to the TAction interface. RegsiterType first builds the description
 * from the provider's ActionDescriptorAttribute, or from the type name, then hands off to
 * RegisterType. Items exposes the list in that order, and a repeated id is simply added again.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.Sdk.Service;

/// <summary>Records the actions a connector registers, in registration order.</summary>
public class ActionDescriptorRegistrar : IConnectorActions
{
    readonly List<IActionDescriptor> _items = new List<IActionDescriptor>();

    public IReadOnlyList<IActionDescriptor> Items => _items;

    public void RegisterType<TAction, TProvider>(Func<TProvider> factory, ActionDescription description)
        where TAction : class, IActionProvider
        where TProvider : class, TAction
    {
        if (factory == null)
            throw new ArgumentNullException(nameof(factory));
        if (description == null)
            throw new ArgumentNullException(nameof(description));

        // The lambda turns Func<TProvider> into Func<object>, and factory runs only when
        // CreateInstance is called.
        _items.Add(new ActionDescriptor(description, typeof(TAction), () => factory()));
    }

    public void RegsiterType<TAction, TProvider>(Func<TProvider> factory)
        where TAction : class, IActionProvider
        where TProvider : class, TAction
    {
        // A provider without the attribute is described by its type name.
        var attribute = typeof(TProvider).GetCustomAttribute<ActionDescriptorAttribute>();
        var description = attribute != null
            ? new ActionDescription(attribute.Id, attribute.Name, attribute.Description)
            : new ActionDescription(typeof(TProvider).Name, typeof(TProvider).Name);

        RegisterType<TAction, TProvider>(factory, description);
    }
}
