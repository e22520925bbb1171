/*
 * Keeps a PasswordBox's Password and the bindable SecureString property in step in both
 * directions; Password itself is not a dependency property. A flag set around the box-to-property
 * copy stops that copy from being written straight back into the box.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class PasswordBoxBehaviour : Behavior<PasswordBox>
{
    /// <summary>
    /// Binds two-way by default and starts as an empty string. Its change callback pushes the new
    /// value into the box.
    /// </summary>
    public static readonly DependencyProperty SecureStringProperty = DependencyProperty.Register(nameof(SecureString), typeof(string), typeof(PasswordBoxBehaviour), new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, delegate (DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((PasswordBoxBehaviour)d).UpdatePassword();
    }));

    private bool _updateLoopPrevention;

    public string SecureString
    {
        get => (string)GetValue(SecureStringProperty);
        set => SetValue(SecureStringProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        base.AssociatedObject.PasswordChanged += OnAssociatedObjectPasswordChanged;
        UpdatePassword();
    }

    protected override void OnDetaching()
    {
        base.AssociatedObject.PasswordChanged -= OnAssociatedObjectPasswordChanged;
        base.OnDetaching();
    }

    private void OnAssociatedObjectPasswordChanged(object sender, RoutedEventArgs e)
    {
        _updateLoopPrevention = true;
        // SetCurrentValue changes the value without replacing a binding on SecureString, so the
        // two-way binding still carries it to the source.
        base.SetCurrentValue(SecureStringProperty, base.AssociatedObject.Password);
        _updateLoopPrevention = false;
    }

    private void UpdatePassword()
    {
        if (base.AssociatedObject != null && !_updateLoopPrevention)
        {
            base.AssociatedObject.Password = SecureString;
        }
    }
}
