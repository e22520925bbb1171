/*
 * Swallows keyboard and mouse input on an element while its flags are set, by marking the
 * tunnelling preview key and mouse events handled. Preview events reach this element before its
 * descendants, so input aimed at any child is blocked as well. The flags are read on every event,
 * so toggling them takes effect at once.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class SuppressUserInputBehaviour : Behavior<FrameworkElement>
{
    public static readonly DependencyProperty SuppressKeyboardInputProperty = DependencyProperty.Register("SuppressKeyboardInput", typeof(bool), typeof(SuppressUserInputBehaviour), new PropertyMetadata(false));
    public static readonly DependencyProperty SuppressMouseProperty = DependencyProperty.Register("SuppressMouseInput", typeof(bool), typeof(SuppressUserInputBehaviour), new PropertyMetadata(false));

    public bool SuppressKeyboardInput
    {
        get => (bool)GetValue(SuppressKeyboardInputProperty);
        set => SetValue(SuppressKeyboardInputProperty, value);
    }

    public bool SuppressMouseInput
    {
        get => (bool)GetValue(SuppressMouseProperty);
        set => SetValue(SuppressMouseProperty, value);
    }

    /// <summary>
    /// Subscribes to key down and up and to mouse down, up and move; other input, such as the mouse
    /// wheel, is not intercepted.
    /// </summary>
    protected override void OnAttached()
    {
        AssociatedObject.PreviewKeyDown += AssociatedObject_PreviewKeyDown;
        AssociatedObject.PreviewKeyUp += AssociatedObject_PreviewKeyUp;
        AssociatedObject.PreviewMouseDown += AssociatedObject_MouseDown;
        AssociatedObject.PreviewMouseUp += AssociatedObject_PreviewMouseUp;
        AssociatedObject.PreviewMouseMove += AssociatedObject_PreviewMouseMove;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.PreviewKeyDown -= AssociatedObject_PreviewKeyDown;
        AssociatedObject.PreviewKeyUp -= AssociatedObject_PreviewKeyUp;
        AssociatedObject.PreviewMouseDown -= AssociatedObject_MouseDown;
        AssociatedObject.PreviewMouseUp -= AssociatedObject_PreviewMouseUp;
        AssociatedObject.PreviewMouseMove -= AssociatedObject_PreviewMouseMove;
    }

    private void AssociatedObject_MouseDown(object sender, MouseButtonEventArgs e)
    {
        // Setting Handled stops ordinary handlers further along the route, including the bubbling
        // MouseDown that follows; handlers added with handledEventsToo still run.
        if (SuppressMouseInput)
            e.Handled = true;
    }

    private void AssociatedObject_PreviewMouseMove(object sender, MouseEventArgs e)
    {
        if (SuppressMouseInput)
            e.Handled = true;
    }

    private void AssociatedObject_PreviewMouseUp(object sender, MouseButtonEventArgs e)
    {
        if (SuppressMouseInput)
            e.Handled = true;
    }

    /// <summary>
    /// Marking the preview key events handled likewise marks the KeyDown and KeyUp that follow as
    /// handled.
    /// </summary>
    private void AssociatedObject_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (SuppressKeyboardInput)
            e.Handled = true;
    }

    private void AssociatedObject_PreviewKeyUp(object sender, KeyEventArgs e)
    {
        if (SuppressKeyboardInput)
            e.Handled = true;
    }
}
