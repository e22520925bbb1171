/*
 * Supplies a property-grid row edited by a centred CheckBox whose IsChecked is bound two-way to
 * this item's IsChecked. A click updates the item, and a change to the item updates the box.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace PriraTor.UI.Wpf.Framework.Controls;

public class CheckBoxProperty : PropertyItemBase
{
    /// <summary>
    /// BindsTwoWayByDefault lets a markup binding on IsChecked push user clicks back to its source
    /// without stating Mode=TwoWay.
    /// </summary>
    public static readonly DependencyProperty IsCheckedProperty =
        DependencyProperty.Register(
            nameof(IsChecked),
            typeof(bool),
            typeof(CheckBoxProperty),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

    static CheckBoxProperty()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckBoxProperty), new FrameworkPropertyMetadata(typeof(CheckBoxProperty)));
    }

    public CheckBoxProperty() : base(false)
    {
    }

    public bool IsChecked
    {
        get => (bool)GetValue(IsCheckedProperty);
        set => SetValue(IsCheckedProperty, value);
    }

    protected override FrameworkElement CreateEditor()
    {
        var element = new CheckBox
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(3),
        };

        // The PropertyChanged trigger writes back on each toggle instead of waiting for focus
        // loss.
        element.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(IsChecked))
        {
            Source = this,
            Mode = BindingMode.TwoWay,
            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
        });

        return element;
    }

    protected override void UnhookEditor(FrameworkElement element)
    {
        if (element is CheckBox b)
            b.SetBinding(ToggleButton.IsCheckedProperty, (BindingBase)null);
    }
}
