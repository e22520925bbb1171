/*
 * Exposes an attached SelectionChangedCommand property, built by EventCommandTriggers.Create from
 * Selector.SelectionChangedEvent, with the usual static getter and setter.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public static class SelectorBehaviour
{
    public static readonly DependencyProperty SelectionChangedCommand = EventCommandTriggers.Create(Selector.SelectionChangedEvent, "SelectionChangedCommand", typeof(SelectorBehaviour));

    public static void SetSelectionChangedCommand(DependencyObject o, ICommand value)
    {
        o.SetValue(SelectionChangedCommand, value);
    }

    /// <summary>
    /// Returns null when the stored value is not an ICommand.
    /// </summary>
    public static ICommand? GetSelectionChangedCommand(DependencyObject o)
    {
        return o.GetValue(SelectionChangedCommand) as ICommand;
    }
}
