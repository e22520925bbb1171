/*
 * Holds one registered action: the id, name and description copied from an ActionDescription, its
 * action interface type, and the factory that CreateInstance calls.
 */
using System;

namespace PriraTor.Connectors.Sdk.Service;

sealed class ActionDescriptor : IActionDescriptor
{
    readonly Func<object> _factory;

    public ActionDescriptor(ActionDescription description, Type interface_type, Func<object> factory)
    {
        Id = description.Id;
        Name = description.DisplayName;
        Description = description.Description;
        InterfaceType = interface_type;
        _factory = factory;
    }

    public string Id { get; }

    public string Name { get; }

    public string Description { get; }

    public Type InterfaceType { get; }

    /// <summary>
    /// Each call invokes the factory again, and the cast is unchecked: a T the created object
    /// doesn't implement throws InvalidCastException.
    /// </summary>
    public T CreateInstance<T>() where T : class, IActionProvider => (T)_factory();
}
