/*
 * Keeps a TextBox's selection and the bindable SelectionRange value in step in both directions.
 * When SelectionRange changes, for example through its binding, which is two-way by default, the
 * property callback selects that range in the box. When the user changes the selection, the
 * handler writes the new start and length back. ApplySelection calls Select only when the range
 * differs, which stops the two updates feeding each other endlessly.
 */
using Microsoft.Xaml.Behaviors;
using System.Windows;
using System.Windows.Controls;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class TextSelectionRangeBehaviour : Behavior<TextBox>
{
    public static readonly DependencyProperty SelectionRangeProperty = DependencyProperty.Register(nameof(SelectionRange), typeof(TextSelectionRange), typeof(TextSelectionRangeBehaviour), 
        new FrameworkPropertyMetadata(TextSelectionRange.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((TextSelectionRangeBehaviour)d).ApplySelection()));

    public TextSelectionRange SelectionRange
    {
        // ReSharper disable once HeapView.BoxingAllocation
        get => (TextSelectionRange)GetValue(SelectionRangeProperty);
        set => SetValue(SelectionRangeProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();

        AssociatedObject.SelectionChanged += OnAssociatedObjectSelectionChanged;

        // Applies any range set before attachment, because the property callback does nothing
        // while AssociatedObject is still null.
        ApplySelection();
    }

    protected override void OnDetaching()
    {
        AssociatedObject.SelectionChanged -= OnAssociatedObjectSelectionChanged;

        base.OnDetaching();
    }

    void OnAssociatedObjectSelectionChanged(object sender, RoutedEventArgs e)
    {
        // SetCurrentValue keeps an existing binding on SelectionRange instead of replacing it with
        // a local value; the resulting callback finds the range already matching and skips Select.
        SetCurrentValue(SelectionRangeProperty, new TextSelectionRange(AssociatedObject.SelectionStart, AssociatedObject.SelectionLength));
    }

    void ApplySelection()
    {
        if (AssociatedObject is not null && (AssociatedObject.SelectionStart != SelectionRange.Start || AssociatedObject.SelectionLength != SelectionRange.Length))
        {
            AssociatedObject.Select(SelectionRange.Start, SelectionRange.Length);
        }
    }
}
