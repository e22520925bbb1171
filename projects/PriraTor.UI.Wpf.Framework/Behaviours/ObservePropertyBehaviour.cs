/*
 * Mirrors one named property of the attached element into the bindable Target property. On attach
 * it looks up the property descriptor by name, subscribes to its value-changed notification and
 * copies the current value at once. Each later notification copies the value again until the
 * behaviour detaches.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class ObservePropertyBehaviour : Behavior<FrameworkElement>
{
    // Dependency properties.
    public static readonly DependencyProperty PropertyNameProperty = DependencyProperty.Register("PropertyName", typeof(string), typeof(ObservePropertyBehaviour), new PropertyMetadata(null));
    public static readonly DependencyProperty TargetProperty = DependencyProperty.Register("Target", typeof(object), typeof(ObservePropertyBehaviour), new PropertyMetadata(null));

    // Local variables.
    PropertyDescriptor _propertyDescriptor;

    #region Properties

    public string PropertyName
    {
        get => (string)GetValue(PropertyNameProperty);
        set => SetValue(PropertyNameProperty, value);
    }

    public object Target
    {
        get => GetValue(TargetProperty);
        set => SetValue(TargetProperty, value);
    }

    #endregion

    #region Event handlers

    /// <summary>
    /// PropertyName must already be set and must name a property of the element when this runs. It
    /// is read only here, so a later change to PropertyName is not followed.
    /// </summary>
    protected override void OnAttached()
    {
        base.OnAttached();

        // Get reference to the dependency property by name.
        _propertyDescriptor = TypeDescriptor.GetProperties(AssociatedObject)[PropertyName];

        // Register for the value changed event.
        _propertyDescriptor.AddValueChanged(AssociatedObject, OnSourcePropertyValueChanged);

        // Update the target.
        PushValueToTarget();
    }

    protected override void OnDetaching()
    {
        // The null-conditional covers detaching when attach never stored a descriptor.
        _propertyDescriptor?.RemoveValueChanged(AssociatedObject, OnSourcePropertyValueChanged);

        base.OnDetaching();
    }

    private void OnSourcePropertyValueChanged(object sender, EventArgs e)
    {
        PushValueToTarget();
    }

    #endregion

    #region Private methods

    private void PushValueToTarget()
    {
        if (_propertyDescriptor != null)
        {
            // Writing Target lets a binding on Target, for example OneWayToSource, carry the value
            // onward.
            Target = _propertyDescriptor.GetValue(AssociatedObject);
        }
    }

    #endregion
}
