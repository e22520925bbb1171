/*
 * Draws a small square button with three horizontal bars in the top-right corner of the adorned
 * element, and raises Click when the left mouse button is pressed inside that square. Background
 * and Foreground are read-only brushes that OnMouseOverChanged swaps between the default and hover
 * sets on mouse enter and leave. Because those properties are registered with AffectsRender, each
 * swap repaints. A visibility change of the adorned element also forces a repaint, and OnRender
 * draws nothing while the element is hidden. The adorner has no visual children; all drawing
 * happens directly in OnRender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

namespace PriraTor.UI.Wpf.Framework.Controls
{
    /// <summary>
    /// An adorner for providing a menu to a user control.
    /// </summary>
    public class MenuAdorner : Adorner
    {
        /// <summary>
        /// The background square is drawn even with the Transparent brush, which keeps the square
        /// hit-testable so mouse enter and leave track it.
        /// </summary>
        private static readonly Brush BACKGROUND_DEFAULT = Brushes.Transparent;
        private static readonly Brush BACKGROUND_MOUSE_OVER = Brushes.LightBlue;
        /// <summary>
        /// At rest the bars are half-opaque black; on hover they switch to solid black on a light
        /// blue square.
        /// </summary>
        private static readonly Brush FOREGROUND_DEFAULT = new SolidColorBrush(Colors.Black) { Opacity = 0.5 };
        private static readonly Brush FOREGROUND_MOUSE_OVER = Brushes.Black;
        
        /// <summary>
        /// Only Top and Right of this margin are read, placing the button in from the top and right
        /// edges.
        /// </summary>
        private static readonly DependencyProperty ButtonMarginProperty;
        private static readonly DependencyProperty ButtonSizeProperty;
        /// <summary>
        /// The read-only keys let only this class set Background and Foreground; outside code can
        /// read them but not assign them.
        /// </summary>
        private static readonly DependencyPropertyKey BackgroundPropertyKey;
        public static readonly DependencyProperty BackgroundProperty;
        private static readonly DependencyPropertyKey ForegroundPropertyKey;
        public static readonly DependencyProperty ForegroundProperty;

        public event RoutedEventHandler Click;

        static MenuAdorner()
        {
            // AffectsRender on each property means changing margin, size or either brush reruns
            // OnRender.
            ButtonMarginProperty = DependencyProperty.Register("ButtonMargin", typeof(Thickness), typeof(MenuAdorner)
                                    , new FrameworkPropertyMetadata(new Thickness(3), FrameworkPropertyMetadataOptions.AffectsRender));
            ButtonSizeProperty = DependencyProperty.Register("ButtonSize", typeof(Size), typeof(MenuAdorner)
                                    , new FrameworkPropertyMetadata(new Size(24, 24), FrameworkPropertyMetadataOptions.AffectsRender));
            BackgroundPropertyKey = DependencyProperty.RegisterReadOnly("Background", typeof(Brush), typeof(MenuAdorner)
                                    , new FrameworkPropertyMetadata(BACKGROUND_DEFAULT, FrameworkPropertyMetadataOptions.AffectsRender));
            BackgroundProperty = BackgroundPropertyKey.DependencyProperty;
            ForegroundPropertyKey = DependencyProperty.RegisterReadOnly("Foreground", typeof(Brush), typeof(MenuAdorner)
                                    , new FrameworkPropertyMetadata(FOREGROUND_DEFAULT, FrameworkPropertyMetadataOptions.AffectsRender));
            ForegroundProperty = ForegroundPropertyKey.DependencyProperty;
        }

        /// <summary>
        /// Initialises a new instance of the MenuAdorner class.
        /// </summary>
        /// <param name="adorned_element">The UI element being adorned.</param>
        public MenuAdorner(UIElement adorned_element) : base(adorned_element)
        {
            // Repaint when the adorned element is shown or hidden, since OnRender checks its
            // visibility.
            this.AdornedElement.IsVisibleChanged += AdornedElement_IsVisibleChanged;
        }

        private void AdornedElement_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            InvalidateVisual();
        }

        
        public Thickness ButtonMargin
        {
            get { return (Thickness)GetValue(ButtonMarginProperty); }
            set { SetValue(ButtonMarginProperty, value); }
        }

      
        public Size ButtonSize
        {
            get { return (Size)GetValue(ButtonSizeProperty); }
            set { SetValue(ButtonSizeProperty, value); }
        }

        public Brush Background
        {
            get { return (Brush)GetValue(BackgroundProperty); }
            private set { SetValue(BackgroundPropertyKey, value); }
        }

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            private set { SetValue(ForegroundProperty, value); }
        }

        /// <summary>
        /// Computes the button square in the adorned element's coordinates. With a 200-wide
        /// element, the default 24x24 size and a margin of 3, X = 200 - (24 + 3) = 173, Y = 3, and
        /// the square is 24 by 24.
        /// </summary>
        private Rect GetAdornerBounds()
        {
            return new Rect
            {
                X = AdornedElement.RenderSize.Width - (ButtonSize.Width + ButtonMargin.Right),
                Y = ButtonMargin.Top,
                Width = ButtonSize.Width,
                Height = ButtonSize.Height
            };
        }

        /// <summary>
        /// With a 24-high button, each bar is 24 / 8 = 3 high and starts 4.5, 10.5 and 16.5 below
        /// the top of the square. Each bar is inset 2.4 from the left and is 19.2 wide, 80% of the
        /// width.
        /// </summary>
        protected override void OnRender(DrawingContext drawing_context)
        {
            if (!AdornedElement.IsVisible)
            {
                return;
            }

            Rect rect = GetAdornerBounds();
            double rectHeight = ButtonSize.Height / 8;
            double innerRectLeft = rect.X + (ButtonSize.Width * 0.10);
            double innerRectWidth = ButtonSize.Width * 0.80;

            drawing_context.DrawRectangle(Background, null, new Rect(rect.X, rect.Y, ButtonSize.Width, ButtonSize.Height));
            drawing_context.DrawRectangle(Foreground, null, new Rect(innerRectLeft, rect.Y + (rectHeight * 1.5), innerRectWidth, rectHeight));
            drawing_context.DrawRectangle(Foreground, null, new Rect(innerRectLeft, rect.Y + (rectHeight * 3.5), innerRectWidth, rectHeight));
            drawing_context.DrawRectangle(Foreground, null, new Rect(innerRectLeft, rect.Y + (rectHeight * 5.5), innerRectWidth, rectHeight));
        }

        /// <summary>
        /// Reads IsMouseOver at the moment of the call, so entering and leaving both route here and
        /// the current state picks the brush pair.
        /// </summary>
        private void OnMouseOverChanged()
        {
            if (IsMouseOver)
            {
                SetValue(BackgroundPropertyKey, BACKGROUND_MOUSE_OVER);
                SetValue(ForegroundPropertyKey, FOREGROUND_MOUSE_OVER);
            }
            else
            {
                SetValue(BackgroundPropertyKey, BACKGROUND_DEFAULT);
                SetValue(ForegroundPropertyKey, FOREGROUND_DEFAULT);
            }
        }

        /// <summary>
        /// The click point is taken relative to the adorned element, the same frame
        /// GetAdornerBounds uses, so only presses inside the square raise Click. A Click handler
        /// that sets e.Handled stops the base handling from running.
        /// </summary>
        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            Rect menuRect = GetAdornerBounds();
            Point mousePosition = e.GetPosition(AdornedElement);

            if (menuRect.Contains(mousePosition))
            {
                Click?.Invoke(this, e);
            }

            if (!e.Handled)
            {
                base.OnPreviewMouseLeftButtonDown(e);
            }
        }

        protected override void OnMouseEnter(MouseEventArgs e)
        {
            OnMouseOverChanged();
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            OnMouseOverChanged();
        }

        /// <summary>
        /// The adorner owns no child visuals; together with GetVisualChild and LogicalChildren this
        /// reports an empty tree.
        /// </summary>
        protected override int VisualChildrenCount { get { return 0; } }

        protected override Visual GetVisualChild(int index)
        {
            return null;
        }

        protected override IEnumerator LogicalChildren
        {
            get
            {
                var list = new List<object>();
                return list.GetEnumerator();
            }
        }

        /// <summary>
        /// Asks for the adorned element's desired size, so the adorner covers the same area as the
        /// element it decorates.
        /// </summary>
        protected override Size MeasureOverride(Size constraint)
        {
            return AdornedElement.DesiredSize;
        }

        protected override Size ArrangeOverride(Size final_size)
        {
            return final_size;
        }
    }
}
