// Stands in for Microsoft.Xaml.Behaviors.Behavior<T> of the Microsoft.Xaml.Behaviors.Wpf package (not served).
using System;
using System.Windows;

namespace Microsoft.Xaml.Behaviors;

/// <summary>
/// Behaviour for one element of type T: Attach hands it the element and calls OnAttached; Detach calls OnDetaching and lets it go.
/// </summary>
public abstract class Behavior<T> : DependencyObject
    where T : DependencyObject
{
    protected T AssociatedObject { get; private set; }

    public void Attach(DependencyObject dependency_object)
    {
        if (dependency_object == AssociatedObject)
            return;
        if (AssociatedObject is not null)
            throw new InvalidOperationException("A behaviour can be attached to one element only.");

        AssociatedObject = dependency_object as T ?? throw new InvalidOperationException($"This behaviour attaches only to {typeof(T).Name}.");
        OnAttached();
    }

    public void Detach()
    {
        if (AssociatedObject is null)
            return;

        OnDetaching();
        AssociatedObject = null;
    }

    protected virtual void OnAttached() { }

    protected virtual void OnDetaching() { }
}
