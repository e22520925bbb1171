/*
 * Records one descriptor per registration call in _items, in call order with no duplicate check,
 * and exposes them through Items. RegsiterType forwards with no description, so the provider's
 * ActionDescriptorAttribute, if present, supplies id, name and description. Each descriptor keeps
 * the factory and invokes it on every CreateInstance call.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>Records the actions a connector registers, in order, and creates them through their factories.</summary>
public class ActionDescriptorRegistrar : IConnectorActions
{
    readonly List<IActionDescriptor> _items = new();

    public IReadOnlyList<IActionDescriptor> Items => _items;

    public void RegisterType<TAction, TProvider>(Func<TProvider> factory, ActionDescription description) where TProvider : TAction
    {
        // A null factory fails here, at registration, rather than later at CreateInstance.
        if (factory == null)
            throw new ArgumentNullException(nameof(factory));
        // An empty description (RegsiterType gives none) takes the provider's [ActionDescriptor].
        if (string.IsNullOrEmpty(description?.Id) && typeof(TProvider).GetCustomAttribute<ActionDescriptorAttribute>() is { } attribute)
            description = new ActionDescription(attribute.Id, attribute.Name, attribute.Description);
        // Missing values become empty strings, so a null description on a provider without the
        // attribute yields a descriptor whose id, name and description are all empty.
        _items.Add(new Descriptor(description?.Id ?? string.Empty, description?.DisplayName ?? string.Empty, description?.Description ?? string.Empty,
            typeof(TAction), () => factory()));
    }

    public void RegsiterType<TAction, TProvider>(Func<TProvider> factory) where TProvider : TAction
    {
        RegisterType<TAction, TProvider>(factory, null);
    }

    sealed class Descriptor : IActionDescriptor
    {
        readonly Func<object> _factory;

        public Descriptor(string id, string name, string description, Type interface_type, Func<object> factory)
        {
            Id = id;
            Name = name;
            Description = description;
            InterfaceType = interface_type;
            _factory = factory;
        }

        public string Id { get; }

        public string Name { get; }

        public string Description { get; }

        public Type InterfaceType { get; }

        /// <summary>
        /// The factory's result is cast to T, which throws InvalidCastException when the created
        /// object is not a T.
        /// </summary>
        public T CreateInstance<T>() where T : IActionProvider => (T)_factory();
    }
}
