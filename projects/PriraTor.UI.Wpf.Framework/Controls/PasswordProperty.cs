/*
 * Supplies a property-grid row edited by a PasswordBox. PasswordBox.Password is not a dependency
 * property and cannot be bound, so the box is seeded from Password when it is created, and
 * PasswordChanged copies each edit back. PasswordChar is bound one-way.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Controls;

public class PasswordProperty : PropertyItemBase
{
    /// <summary>
    /// Registered under the name Password, so markup and bindings use Password even though the
    /// field is called PasswordTextProperty. It is two-way by default so typed text reaches the
    /// bound source.
    /// </summary>
    public static readonly DependencyProperty PasswordTextProperty =
        DependencyProperty.Register(
            nameof(Password),
            typeof(string),
            typeof(PasswordProperty),
            new FrameworkPropertyMetadata(default(string), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault)
        );

    /// <summary>
    /// Defaults to an asterisk as the mask character.
    /// </summary>
    public static readonly DependencyProperty PasswordCharProperty =
        DependencyProperty.Register(
            nameof(PasswordChar),
            typeof(string),
            typeof(PasswordProperty),
            new PropertyMetadata("*")
        );

    static PasswordProperty()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(PasswordProperty), new FrameworkPropertyMetadata(typeof(PasswordProperty)));
    }

    public PasswordProperty() : base(false)
    {
    }

    public string Password
    {
        get => (string)GetValue(PasswordTextProperty);
        set => SetValue(PasswordTextProperty, value);
    }

    public string PasswordChar
    {
        get => (string)GetValue(PasswordCharProperty);
        set => SetValue(PasswordCharProperty, value);
    }

    protected override FrameworkElement CreateEditor()
    {
        var editor = new PasswordBox()
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0),
            BorderThickness = new Thickness(0),
        };

        editor.SetBinding(PasswordBox.PasswordCharProperty, new Binding(nameof(PasswordChar)) { Source = this, Mode = BindingMode.OneWay });
        // This is a one-time copy at creation. Nothing in this class pushes later assignments to
        // Password into an existing box.
        editor.Password = Password;

        // Attached after seeding, so the initial copy does not echo back into Password.
        editor.PasswordChanged += PasswordBox_PasswordChanged;

        return editor;
    }

    protected override void UnhookEditor(FrameworkElement element)
    {
        if (element is PasswordBox passwordBox)
        {
            // Removing the handler stops a discarded box from overwriting Password.
            passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;
        }
    }

    private void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
    {
        if (sender is PasswordBox passwordBox)
            Password = passwordBox.Password;
    }
}
