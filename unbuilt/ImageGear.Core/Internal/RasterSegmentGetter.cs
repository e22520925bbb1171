using ImageGear.Core;

namespace ImageGear.Internal {
    /// <summary>
    /// Returns Count pixels from raster rastNum, starting at xStart and using convInfo.
    /// </summary>
    internal delegate ImGearArrayRef RasterSegmentGetter(ImGearDIB dib, int rastNum, int xStart, int Count, XY convInfo);
}
