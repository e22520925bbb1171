/*
 * Forwards each tunnelling PreviewKeyDown on the attached element, including keys pressed in its
 * descendants, to a bindable command.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class PreviewKeyDownBehaviour : Behavior<UIElement>
{
    public static readonly DependencyProperty CommandProperty = DependencyProperty.Register("Command", typeof(IDelegateCommand), typeof(PreviewKeyDownBehaviour), new PropertyMetadata(null));

    public IDelegateCommand Command
    {
        get => (IDelegateCommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.PreviewKeyDown += AssociatedObject_PreviewKeyDown;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.PreviewKeyDown -= AssociatedObject_PreviewKeyDown;
        base.OnDetaching();
    }

    private void AssociatedObject_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        // The KeyEventArgs are the parameter of both CanExecute and Execute, so the command sees
        // the key and can set Handled. With no command bound, the event passes through untouched.
        if (Command != null && Command.CanExecute(e))
            Command.Execute(e);
    }
}
