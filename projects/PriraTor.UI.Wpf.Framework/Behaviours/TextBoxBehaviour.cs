/*
 * Exposes an attached PreviewKeyDownCommand property, built by EventCommandTriggers.Create from
 * UIElement.PreviewKeyDownEvent, so a key command can be set in XAML. The getter returns null for
 * values that are not an ICommand.
 */
using System.Windows;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public static class TextBoxBehaviour
{
	public static readonly DependencyProperty PreviewKeyDownCommand = EventCommandTriggers.Create(UIElement.PreviewKeyDownEvent, "PreviewKeyDownCommand", typeof(TextBoxBehaviour));

	public static void SetPreviewKeyDownCommand(DependencyObject o, ICommand value)
	{
		o.SetValue(PreviewKeyDownCommand, value);
	}

	public static ICommand? GetPreviewKeyDownCommand(DependencyObject o)
	{
		return o.GetValue(PreviewKeyDownCommand) as ICommand;
	}
}
