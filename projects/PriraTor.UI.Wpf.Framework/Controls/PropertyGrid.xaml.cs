/*
 * Code-behind for a two-column property grid: a name column and an editor column separated by a
 * draggable splitter, with rows held in an inner ItemsControl. SplitterDistance is the name-column
 * width the user controls, and coercion clamps it to the space available. The read-only
 * NameColumnLength and EditorColumnLength are produced purely by coercion from SplitterDistance
 * and ActualWidth. ActualWidth is not tracked as an input to these values, so Loaded and
 * SizeChanged re-run the coercions; each change to SplitterDistance also re-coerces both column
 * lengths.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;

namespace PriraTor.UI.Wpf.Framework.Controls;

[ContentProperty("Items")]
public partial class PropertyGrid
{
    /// <summary>
    /// Defaults to 200. The coerce callback clamps every assigned value, and the change callback
    /// refreshes both column lengths.
    /// </summary>
    public static readonly DependencyProperty SplitterDistanceProperty =
        DependencyProperty.Register(
            nameof(SplitterDistance),
            typeof(double),
            typeof(PropertyGrid),
            new FrameworkPropertyMetadata(
                200.0,
                FrameworkPropertyMetadataOptions.None,
                OnSplitterDistanceChanged,
                OnCoerceSplitterDistance));

    /// <summary>
    /// The key stays private. The value comes from OnCoerceNameColumnLength, which ignores the
    /// value passed in.
    /// </summary>
    private static readonly DependencyPropertyKey NameColumnLengthPropertyKey =
        DependencyProperty.RegisterReadOnly(
            nameof(NameColumnLength),
            typeof(double),
            typeof(PropertyGrid),
            new FrameworkPropertyMetadata(
                0.0,
                FrameworkPropertyMetadataOptions.None,
                null,
                OnCoerceNameColumnLength));

    public static readonly DependencyProperty NameColumnLengthProperty = NameColumnLengthPropertyKey.DependencyProperty;

    /// <summary>
    /// Derived by OnCoerceEditColumnLength from ActualWidth, SplitterDistance and SplitterWidth.
    /// </summary>
    private static readonly DependencyPropertyKey EditorColumnLengthPropertyKey =
        DependencyProperty.RegisterReadOnly(nameof(EditorColumnLength),
            typeof(double),
            typeof(PropertyGrid),
            new FrameworkPropertyMetadata(
                0.0,
                FrameworkPropertyMetadataOptions.None,
                null,
                OnCoerceEditColumnLength));

    public static readonly DependencyProperty EditorColumnLengthProperty = EditorColumnLengthPropertyKey.DependencyProperty;

    public static readonly DependencyProperty SplitterWidthProperty = DependencyProperty.Register(
        nameof(SplitterWidth),
        typeof(double),
        typeof(PropertyGrid),
        new PropertyMetadata(2.0));

    /// <summary>
    /// CategoryProperty rows read this through an ancestor binding to fill their header rectangle.
    /// </summary>
    public static readonly DependencyProperty CategoryHeaderBackgroundProperty =
        DependencyProperty.Register(
            nameof(CategoryHeaderBackground),
            typeof(Brush),
            typeof(PropertyGrid),
            new PropertyMetadata(Brushes.LightSkyBlue));

    public static readonly DependencyProperty HeaderBackgroundProperty =
        DependencyProperty.Register(
            nameof(HeaderBackground),
            typeof(Brush),
            typeof(PropertyGrid),
            new PropertyMetadata(Brushes.Azure));

    public PropertyGrid()
    {
        InitializeComponent();

        Loaded += PropertyGrid_Loaded;
        SizeChanged += PropertyGrid_SizeChanged;

        // Drags become SplitterDistance changes, so the same clamping applies to them.
        GridSplitter.DragDelta += GridSplitter_DragDelta;
    }

    private void PropertyGrid_Loaded(object sender, RoutedEventArgs e)
    {
        // Distance is coerced before the column lengths because both column coercions read it.
        CoerceValue(SplitterDistanceProperty);
        CoerceColumnLengths();
    }

    private void PropertyGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        // The explicit column coercion is still needed when the clamped distance does not change,
        // because the editor column also depends on ActualWidth.
        CoerceValue(SplitterDistanceProperty);
        CoerceColumnLengths();
    }

    private void GridSplitter_DragDelta(object sender, DragDeltaEventArgs e)
    {
        // Example: with a distance of 120, a drag of +30 assigns 150, and coercion may then clamp
        // that.
        SplitterDistance += e.HorizontalChange;
    }

    //
    // Splitter Distance
    //
    private static void OnSplitterDistanceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var grid = d as PropertyGrid;
        // Re-coerces both derived column lengths after each effective distance change.
        grid.CoerceColumnLengths();
    }

    private void CoerceColumnLengths()
    {
        CoerceValue(NameColumnLengthProperty);
        CoerceValue(EditorColumnLengthProperty);
    }

    private static object OnCoerceSplitterDistance(DependencyObject d, object value)
    {
        var grid = d as PropertyGrid;
        return grid.CoerceSplitterDistance((double)value);
    }

    /// <summary>
    /// Clamps the value to the range from the minimum name width up to the width left after the
    /// splitter and the minimum editor width. Example: ActualWidth 300, SplitterWidth 2,
    /// NameColumn.MinWidth 20 and EditorColumn.MinWidth 50 give a range of 20 to 248, so 260
    /// becomes 248 and 10 becomes 20.
    /// </summary>
    private double CoerceSplitterDistance(double value)
    {
        var minNameLength = Math.Max(NameColumn.MinWidth, 0);
        // When the control is too narrow, maxName falls back to minNameLength, so the name column
        // keeps its minimum and the editor column shrinks.
        var maxName = Math.Max(ActualWidth - (SplitterWidth + EditorColumn.MinWidth), minNameLength);

        return Math.Max(minNameLength, Math.Min(value, maxName));
    }

    public double SplitterDistance
    {
        get => (double)GetValue(SplitterDistanceProperty);
        set => SetValue(SplitterDistanceProperty, value);
    }

    //
    // Name column length
    //
    private static object OnCoerceNameColumnLength(DependencyObject d, object value)
    {
        var grid = d as PropertyGrid;
        // The name column always equals the coerced SplitterDistance.
        return grid.SplitterDistance;
    }

    public double NameColumnLength
    {
        get => (double)GetValue(NameColumnLengthProperty);
        private set => SetValue(NameColumnLengthPropertyKey, value);
    }

    //
    // Edit column length
    //
    private static object OnCoerceEditColumnLength(DependencyObject d, object value)
    {
        var grid = d as PropertyGrid;
        return grid.OnCoerceEditColumnLength((double)value);
    }

    private double OnCoerceEditColumnLength(double value)
    {
        // This is the width left after the name column and the splitter, floored at 0. With the
        // numbers above and a distance of 248, it gives 300 - 250 = 50.
        return Math.Max(0, ActualWidth - (SplitterDistance + SplitterWidth));
    }

    public double EditorColumnLength
    {
        get => (double)GetValue(EditorColumnLengthProperty);
        private set => SetValue(EditorColumnLengthPropertyKey, value);
    }

    //
    // Splitter width
    //
    public double SplitterWidth
    {
        get => (double)GetValue(SplitterWidthProperty);
        set => SetValue(SplitterWidthProperty, value);
    }

    //
    // Category header background
    //
    public Brush CategoryHeaderBackground
    {
        get => (Brush)GetValue(CategoryHeaderBackgroundProperty);
        set => SetValue(CategoryHeaderBackgroundProperty, value);
    }

    //
    // Header background
    //
    public Brush HeaderBackground
    {
        get => (Brush)GetValue(HeaderBackgroundProperty);
        set => SetValue(HeaderBackgroundProperty, value);
    }

    //
    // Items
    //

    [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Content)]
    [System.ComponentModel.Bindable(true)]
    public ItemCollection Items => ItemsControl.Items;

    protected override void AddChild(object value)
    {
        // Only PropertyItemBase values are added to Items; any other value throws
        // ArgumentException.
        if (value is PropertyItemBase item)
        {
            Items.Add(item);
        }
        else
        {
            throw new ArgumentException("Child must be of typePropertyItemBase");
        }
    }

    protected override void AddText(string text)
    {
        // Text content is never accepted as a child.
        throw new ArgumentException("Child must be of typePropertyItemBase");
    }
}
