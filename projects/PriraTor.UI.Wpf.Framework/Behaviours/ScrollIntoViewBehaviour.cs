/*
 * Scrolls a ListBox so that its newly selected item is visible each time the selection changes.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class ScrollIntoViewBehaviour : Behavior<ListBox>
{
    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.SelectionChanged += AssociatedObject_SelectionChanged;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.SelectionChanged -= AssociatedObject_SelectionChanged;
        base.OnDetaching();
    }

    private void AssociatedObject_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // SelectionChanged bubbles, so the OriginalSource check filters out events from selectors
        // nested inside items. A cleared selection, where the item is null, does not scroll.
        if (AssociatedObject == e.OriginalSource && AssociatedObject.SelectedItem != null)
            AssociatedObject.ScrollIntoView(AssociatedObject.SelectedItem);
    }
}
