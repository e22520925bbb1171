/*
 * Scrolls the ScrollViewer inside an element while something is dragged near the element's edges.
 * Each PreviewDragOver, throttled to one per UpdateInterval milliseconds, checks whether the
 * pointer lies within TOLERANCE pixels of an edge. If it does, the matching offset shifts by an
 * amount that grows toward the edge.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using PriraTor.UI.Wpf.Framework.Extensions;
using Microsoft.Xaml.Behaviors;

namespace PriraTor.UI.Wpf.Framework.Behaviours;

public class ScrollOnDragOverBehaviour : Behavior<FrameworkElement>
{
    public static readonly DependencyProperty SmallChangeProperty = DependencyProperty.Register("SmallChange", typeof(double), typeof(ScrollOnDragOverBehaviour), new PropertyMetadata(5.0));
    public static readonly DependencyProperty UpdateIntervalProperty = DependencyProperty.Register("UpdateInterval", typeof(int), typeof(ScrollOnDragOverBehaviour), new PropertyMetadata(250));

    /// <summary>
    /// Width in pixels of the band along each edge that triggers scrolling.
    /// </summary>
    private const double TOLERANCE = 60.0;

    /// <summary>
    /// Starts at MinValue so the first drag-over event always passes the throttle.
    /// </summary>
    private DateTime _lastPreviewDragOverEvent = DateTime.MinValue;

    public double SmallChange
    {
        get => (double)GetValue(SmallChangeProperty);
        set => SetValue(SmallChangeProperty, value);
    }

    public int UpdateInterval
    {
        get => (int)GetValue(UpdateIntervalProperty);
        set => SetValue(UpdateIntervalProperty, value);
    }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.PreviewDragOver += OnPreviewDragOver;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.PreviewDragOver -= OnPreviewDragOver;
        base.OnDetaching();
    }

    private void OnPreviewDragOver(object sender, DragEventArgs e)
    {
        if (DateTime.Now.Subtract(_lastPreviewDragOverEvent).TotalMilliseconds < UpdateInterval)
            return;
        // The time is recorded before the other checks, so an event that ends up not scrolling
        // still starts a new interval.
        _lastPreviewDragOverEvent = DateTime.Now;

        if (sender is not FrameworkElement element)
            return;

        ScrollViewer? container = AssociatedObject.FindChild<ScrollViewer>();
        if (container == null)
            return;

        Point dragOverPoint = e.GetPosition(element);


        // The vertical and horizontal checks are independent, so a pointer in a corner scrolls on
        // both axes. When the element is under 120 pixels high, the two bands overlap and the top
        // branch wins.
        if (dragOverPoint.Y < TOLERANCE)
        {
            double verticalPos = dragOverPoint.Y;
            double offset = CalculateOffsetAmount(verticalPos);
            SmoothVerticalScroll(container, -offset);
        }
        else if (dragOverPoint.Y > element.ActualHeight - TOLERANCE)
        {
            double verticalPos = element.ActualHeight - dragOverPoint.Y;
            double offset = CalculateOffsetAmount(verticalPos);
            SmoothVerticalScroll(container, offset);
        }

        if (dragOverPoint.X < TOLERANCE)
        {
            double horizontalPos = dragOverPoint.X;
            double offset = CalculateOffsetAmount(horizontalPos);
            SmoothHorizontalScroll(container, -offset);
        }
        else if (dragOverPoint.X > element.ActualWidth - TOLERANCE)
        {
            double horizontalPos = element.ActualWidth - dragOverPoint.X;
            double offset = CalculateOffsetAmount(horizontalPos);
            SmoothHorizontalScroll(container, offset);
        }
    }

    /// <summary>
    /// Turns distance from the edge into a step. The percentage runs from 2 at the edge down to 0
    /// at the band's inner limit. With SmallChange 5, distance 0 gives 5 + 25 = 30, distance 30
    /// gives 5 + 5 = 10, and distance 60 gives 5 + 1 = 6.
    /// </summary>
    private double CalculateOffsetAmount(double distance_from_viewport_edge)
    {
        var scrollAmountPercentage = ((TOLERANCE - distance_from_viewport_edge) / TOLERANCE) * 2;

        return SmallChange + Math.Pow(SmallChange, scrollAmountPercentage);
    }

    private void SmoothVerticalScroll(ScrollViewer scrollviewer, double offset)
    {
        scrollviewer.ScrollToVerticalOffset(scrollviewer.VerticalOffset + offset);
    }

    private void SmoothHorizontalScroll(ScrollViewer scrollviewer, double offset)
    {
        scrollviewer.ScrollToHorizontalOffset(scrollviewer.HorizontalOffset + offset);
    }
}
