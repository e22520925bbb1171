using System;
using System.Windows;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public static class EventCommandTriggers
{
    /// <summary>
    /// Registers an attached ICommand property: while it is set on a UIElement, each time the element
    /// raises the routed event the command runs, with the event args as parameter, if CanExecute allows.
    /// </summary>
    public static DependencyProperty Create(RoutedEvent routed_event, string name, Type owner_type)
    {
        DependencyProperty property = null;

        RoutedEventHandler handler = (sender, e) =>
        {
            if (((DependencyObject)sender).GetValue(property) is ICommand command && command.CanExecute(e))
                command.Execute(e);
        };

        property = DependencyProperty.RegisterAttached(name, typeof(ICommand), owner_type, new PropertyMetadata(null, (d, e) =>
        {
            if (d is not UIElement element)
                return;

            // Removed first, so setting another command never adds the handler twice.
            element.RemoveHandler(routed_event, handler);
            if (e.NewValue is ICommand)
                element.AddHandler(routed_event, handler);
        }));

        return property;
    }
}
