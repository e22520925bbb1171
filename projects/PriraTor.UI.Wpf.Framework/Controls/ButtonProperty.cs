/*
 * Supplies a property-grid row whose editor is a centred Button. CreateEditor builds the button
 * and binds its Command, CommandParameter and caption to this item, so values set on the item
 * (from markup or data binding) reach the button. UnhookEditor detaches the editor by clearing its
 * Command binding.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace PriraTor.UI.Wpf.Framework.Controls;

public class ButtonProperty : PropertyItemBase
{
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.Register(
            nameof(Command),
            typeof(ICommand),
            typeof(ButtonProperty),
            new PropertyMetadata(default(ICommand))
            );

    public static readonly DependencyProperty CommandParameterProperty =
        DependencyProperty.Register(
            nameof(CommandParameter),
            typeof(object),
            typeof(ButtonProperty),
            new PropertyMetadata(default(object))
            );

    public static readonly DependencyProperty LabelProperty =
        DependencyProperty.Register(
            nameof(Label),
            typeof(string),
            typeof(ButtonProperty),
            new PropertyMetadata(default(string))
            );

    static ButtonProperty()
    {
        // Points the default style key at this type, so WPF resolves the implicit style defined
        // for ButtonProperty and not the base type's style.
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ButtonProperty), new FrameworkPropertyMetadata(typeof(ButtonProperty)));
    }

    public ButtonProperty() : base(false)
    {
    }

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public string Label
    {
        get => (string)GetValue(LabelProperty);
        set => SetValue(LabelProperty, value);
    }

    protected override FrameworkElement CreateEditor()
    {
        var button = new Button
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(3),
        };

        // Each binding uses this item as Source, so the button follows the item's own dependency
        // properties and not its DataContext. A null Command leaves the button clickable but with
        // no command to run.
        button.SetBinding(ButtonBase.CommandProperty, new Binding(nameof(Command))
        {
            Source = this,
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
        });

        button.SetBinding(ButtonBase.CommandParameterProperty, new Binding(nameof(CommandParameter))
        {
            Source = this,
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
        });

        // The caption is read from DisplayName on this item, not from Label.
        button.SetBinding(ContentControl.ContentProperty, new Binding("DisplayName")
        {
            Source = this,
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
        });

        return button;
    }

    protected override void UnhookEditor(FrameworkElement element)
    {
        // Passing null removes the Command binding, which detaches the button from the item's
        // command.
        if (element is Button d)
            d.SetBinding(ButtonBase.CommandProperty, (BindingBase)null);
    }

}
