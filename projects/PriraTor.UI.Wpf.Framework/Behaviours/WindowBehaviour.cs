/*
 * Attached property tying an ICommand to the Loaded event of the element it is set on, registered
 * through EventCommandTriggers.Create.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public static class WindowBehaviour
{
    public static readonly DependencyProperty WindowLoadedCommand = EventCommandTriggers.Create(FrameworkElement.LoadedEvent, nameof(WindowBehaviour.WindowLoadedCommand), typeof(WindowBehaviour));

    public static void SetWindowLoadedCommand(DependencyObject o, ICommand value) => o.SetValue(WindowLoadedCommand, value);
    /// <summary>
    /// Returns null when the stored value is not an ICommand.
    /// </summary>
    public static ICommand GetWindowLoadedCommand(DependencyObject o) => o.GetValue(WindowLoadedCommand) as ICommand;
}
