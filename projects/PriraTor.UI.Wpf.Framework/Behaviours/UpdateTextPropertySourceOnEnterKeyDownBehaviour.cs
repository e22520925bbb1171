/*
 * Pushes the TextBox's Text to its binding source when Enter is pressed, on top of whatever
 * UpdateSourceTrigger the binding already uses.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class UpdateTextPropertySourceOnEnterKeyDownBehaviour : Behavior<TextBox>
{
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
        if (e.Key == Key.Enter)
        {
            // The event is not marked handled, so the TextBox still receives Enter; with no
            // binding on Text, the null-conditional makes this a no-op.
            BindingOperations.GetBindingExpression(AssociatedObject, TextBox.TextProperty)?.UpdateSource();
        }
    }
}
