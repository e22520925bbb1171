/*
 * Computes scroll positions from view size, zoom and the page display.
 */
using ImageGear.Core;
using ImageGear.Display;

namespace ImageGear.Internal {
    internal interface IScrollZoomCalculator {
        /// <summary>
        /// In both Update methods, the refresh flag sits between zoomX and zoomY. Positional
        /// arguments must keep that order.
        /// </summary>
        void UpdateHorizontalScroll(IImGearScrollableView view, ImGearPageDisplay pageDisplay, IDrawingSurface surface, int viewWidth, int viewHeight, bool fixedZoom, object context, double zoomX, bool refresh, double zoomY);
        void UpdateVerticalScroll(IImGearScrollableView view, ImGearPageDisplay pageDisplay, IDrawingSurface surface, int viewWidth, int viewHeight, bool fixedZoom, object context, double zoomX, bool refresh, double zoomY);
        /// <summary>
        /// The Get methods map one ImGearDoublePoint to a single integer scroll position on one
        /// axis, using one zoom value.
        /// </summary>
        int GetHorizontalPosition(ImGearDoublePoint point, IImGearScrollableView view, ImGearPageDisplay pageDisplay, IDrawingSurface surface, int viewWidth, int viewHeight, bool fixedZoom, double zoom);
        int GetVerticalPosition(ImGearDoublePoint point, IImGearScrollableView view, ImGearPageDisplay pageDisplay, IDrawingSurface surface, int viewWidth, int viewHeight, bool fixedZoom, double zoom);
    }
}
