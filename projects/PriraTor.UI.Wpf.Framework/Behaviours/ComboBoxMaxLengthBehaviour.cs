/*
 * Caps the text a user can type into an editable ComboBox by finding the text box in its template
 * and copying MaxLength onto it. The copy runs at once if the combo box is already loaded when the
 * behaviour attaches, and again on every Loaded event, because the template's text box only exists
 * after the template is applied.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using PriraTor.UI.Wpf.Framework.Extensions;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class ComboBoxMaxLengthBehaviour : Behavior<ComboBox>
{
    public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register("MaxLength", typeof(int), typeof(ComboBoxMaxLengthBehaviour), new PropertyMetadata(default(int)));

    public int MaxLength
    {
        get => (int)GetValue(MaxLengthProperty);
        set => SetValue(MaxLengthProperty, value);
    }

    /// <summary>
    /// Template part name, compared ignoring case against each TextBox found under the combo box.
    /// </summary>
    private const string TEXTBOX_PART_NAME = "PART_EditableTextBox";

    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.Loaded += OnComboBoxLoaded;

        if (AssociatedObject.IsLoaded)
        {
            SetEditableTextBoxMaxLength();
        }
    }

    private void OnComboBoxLoaded(object sender, RoutedEventArgs e)
    {
        SetEditableTextBoxMaxLength();
    }

    protected override void OnDetaching()
    {
        AssociatedObject.Loaded -= OnComboBoxLoaded;
        base.OnDetaching();
    }

    private void OnSourcePropertyValueChanged(object sender, EventArgs e)
    {
        SetEditableTextBoxMaxLength();
    }

    /// <summary>
    /// When no matching text box is found, nothing is set. The default MaxLength of 0 means no
    /// limit on a TextBox.
    /// </summary>
    private void SetEditableTextBoxMaxLength()
    {
        var editableTextBox = AssociatedObject.FindChildrenOfType<TextBox>().FirstOrDefault(t => string.Equals(t.Name, TEXTBOX_PART_NAME, StringComparison.InvariantCultureIgnoreCase));

        if (editableTextBox != null)
        {
            editableTextBox.SetValue(TextBox.MaxLengthProperty, MaxLength);
        }
    }
}
