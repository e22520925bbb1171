/*
 * Supplies a property-grid row edited by a ComboBox and keeps the item's SelectedValue and the
 * box's selection in step in both directions. CreateEditor fills the box from ItemsSource and
 * pushes the current SelectedValue into it. After that, the ItemsSource and SelectedValue change
 * callbacks re-apply those values to the live box found in EditorHost, and the SelectionChanged
 * handler copies user picks back. The _updatingItemsSource flag is shared between
 * ApplyItemsSourceCore and that handler, so swapping the item list does not overwrite
 * SelectedValue.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace PriraTor.UI.Wpf.Framework.Controls;

public class ComboBoxProperty : PropertyItemBase
{
    public static readonly DependencyProperty IsEditableProperty =
        DependencyProperty.Register(
            nameof(IsEditable),
            typeof(bool),
            typeof(ComboBoxProperty),
            new PropertyMetadata(false));

    /// <summary>
    /// Changes are forwarded to an existing editor. Before the editor exists, CreateEditor reads
    /// the current value instead.
    /// </summary>
    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(
            nameof(ItemsSource),
            typeof(IEnumerable<object>),
            typeof(ComboBoxProperty),
            new FrameworkPropertyMetadata(null, OnItemsSourcePropertyChanged));

    public static readonly DependencyProperty DisplayMemberPathProperty =
        DependencyProperty.Register(
        nameof(DisplayMemberPath),
        typeof(string),
        typeof(ComboBoxProperty));

    public static readonly DependencyProperty SelectedValuePathProperty =
        DependencyProperty.Register(
            nameof(SelectedValuePath),
            typeof(string),
            typeof(ComboBoxProperty));

    /// <summary>
    /// Two-way by default so a markup binding receives the selections the user makes.
    /// </summary>
    public static readonly DependencyProperty SelectedValueProperty =
        DependencyProperty.Register(
            nameof(SelectedValue),
            typeof(object),
            typeof(ComboBoxProperty),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedValueChanged));

    /// <summary>
    /// True only while ApplyItemsSourceCore runs. SelectionChanged events raised by replacing the
    /// items are ignored during that time.
    /// </summary>
    private bool _updatingItemsSource;

    static ComboBoxProperty()
    {
        DefaultStyleKeyProperty.OverrideMetadata(typeof(ComboBoxProperty), new FrameworkPropertyMetadata(typeof(ComboBoxProperty)));
    }

    public ComboBoxProperty() : base(false)
    {
    }

    public bool IsEditable
    {
        get => (bool)GetValue(IsEditableProperty);
        set => SetValue(IsEditableProperty, value);
    }

    public IEnumerable<object> ItemsSource
    {
        get => (IEnumerable<object>)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    private static void OnItemsSourcePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // With no host, or with content that is not a ComboBox, the new value is only stored; it
        // is picked up when the editor is built.
        if (d is ComboBoxProperty p
            && p.EditorHost?.Content is ComboBox comboBox)
        {
            p.ApplyItemsSourceCore(comboBox);
        }
    }

    public string DisplayMemberPath
    {
        get => (string)GetValue(DisplayMemberPathProperty);
        set => SetValue(DisplayMemberPathProperty, value);
    }

    public string SelectedValuePath
    {
        get => (string)GetValue(SelectedValuePathProperty);
        set => SetValue(SelectedValuePathProperty, value);
    }

    private static void OnSelectedValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is ComboBoxProperty p
            && p.EditorHost?.Content is ComboBox comboBox)
        {
            p.ApplySelectedValueCore(comboBox);
        }
    }

    public object SelectedValue
    {
        get => GetValue(SelectedValueProperty);
        set => SetValue(SelectedValueProperty, value);
    }

    protected override FrameworkElement CreateEditor()
    {
        var comboBox = new ComboBox()
        {
            HorizontalAlignment = HorizontalAlignment.Stretch,
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(0),
            BorderThickness = new Thickness(0),
        };

        // The display and value paths are bound before the items and the selection are applied, so
        // the first SelectedValue lookup already uses SelectedValuePath.
        comboBox.SetBinding(ComboBox.DisplayMemberPathProperty, new Binding(nameof(DisplayMemberPath)) { Source = this, Mode = BindingMode.OneWay });
        comboBox.SetBinding(ComboBox.SelectedValuePathProperty, new Binding(nameof(SelectedValuePath)) { Source = this, Mode = BindingMode.OneWay });
        comboBox.ItemsSource = ItemsSource;
        ApplySelectedValueCore(comboBox);

        // The handler is attached after the initial selection is applied, so that first assignment
        // does not loop back into SelectedValue.
        comboBox.SelectionChanged += ComboBoxEditor_SelectionChanged;

        return comboBox;
    }

    protected override void UnhookEditor(FrameworkElement element)
    {
        if (element is ComboBox comboBox)
        {
            // Detaching the handler stops a discarded editor from writing its selection into
            // SelectedValue.
            comboBox.SelectionChanged -= ComboBoxEditor_SelectionChanged;
            comboBox.SetBinding(ComboBox.DisplayMemberPathProperty, (BindingBase)null);
            comboBox.SetBinding(ComboBox.SelectedValuePathProperty, (BindingBase)null);
            comboBox.SetBinding(ComboBox.ItemsSourceProperty, (BindingBase)null);
        }
    }

    private void ApplyItemsSourceCore(ComboBox combobox)
    {
        // Replacing ItemsSource can clear or move the box's selection and raise SelectionChanged;
        // the flag makes the handler skip that. ApplySelectedValueCore then re-applies the item's
        // SelectedValue against the new list. The finally block resets the flag even if applying
        // throws.
        _updatingItemsSource = true;

        try
        {
            combobox.ItemsSource = ItemsSource;
            ApplySelectedValueCore(combobox);
        }
        finally
        {
            _updatingItemsSource = false;
        }
    }

    private void ApplySelectedValueCore(ComboBox combobox)
    {
        // Reconciles the box with SelectedValue. If the box ends up holding a different object
        // than the one it was given (the != on object compares references), that object is written
        // back so both sides agree. For instance, if the box cannot select the value and reports
        // null, SelectedValue becomes null.
        combobox.SelectedValue = SelectedValue;

        if (combobox.SelectedValue != SelectedValue)
            SelectedValue = combobox.SelectedValue;
    }

    private void ComboBoxEditor_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A user pick copies the box's SelectedValue into the item; that value is taken through
        // SelectedValuePath when one is set.
        if (!_updatingItemsSource
            && sender is ComboBox comboBox)
        {
            SelectedValue = comboBox.SelectedValue;
        }
    }
}
