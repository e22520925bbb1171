/*
 * Keeps a bool attached IsFocused property in step with the element's keyboard focus. Setting the
 * property to true calls Focus on the element. Each change of the property re-registers GotFocus
 * and LostFocus handlers, and these write focus changes that come from inside the element back
 * into the property.
 */
using System.Windows;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public static class FocusBehaviour
{
    public static readonly DependencyProperty IsFocusedProperty =
        DependencyProperty.RegisterAttached("IsFocused", typeof(bool),
            typeof(FocusBehaviour), new UIPropertyMetadata(false, OnIsFocusedPropertyChanged));

    public static bool GetIsFocused(DependencyObject o)
    {
        return (bool)o.GetValue(IsFocusedProperty);
    }

    public static void SetIsFocused(DependencyObject o, bool value)
    {
        o.SetValue(IsFocusedProperty, value);
    }

    static void OnIsFocusedPropertyChanged(DependencyObject d,
        DependencyPropertyChangedEventArgs e)
    {
        var element = (UIElement)d;

        // Any earlier registration is removed first so the handlers are attached only once.
        element.RemoveHandler(UIElement.GotFocusEvent, new RoutedEventHandler(FrameworkElement_GotFocus));
        element.RemoveHandler(UIElement.LostFocusEvent, new RoutedEventHandler(FrameworkElement_LostFocus));
        {
            // The true argument makes the handlers run even when another handler has already
            // marked the event handled.
            element.AddHandler(UIElement.GotFocusEvent, new RoutedEventHandler(FrameworkElement_GotFocus), true);
            element.AddHandler(UIElement.LostFocusEvent, new RoutedEventHandler(FrameworkElement_LostFocus), true);
        }

        if ((bool)e.NewValue)
        {
            element.Focus();
        }
    }

    private static void FrameworkElement_GotFocus(object sender, RoutedEventArgs e)
    {
        // Events raised by the element itself are skipped. Only focus moving to or from a
        // descendant, where OriginalSource differs from sender, updates the property.
        if (sender == e.OriginalSource)
            return;

        if (sender is FrameworkElement frameworkElement)
        {
            SetIsFocused(frameworkElement, true);
        }
    }

    private static void FrameworkElement_LostFocus(object sender, RoutedEventArgs e)
    {
        if (sender == e.OriginalSource)
            return;
        if (sender is FrameworkElement frameworkElement)
        {
            SetIsFocused(frameworkElement, false);
        }
    }
}
