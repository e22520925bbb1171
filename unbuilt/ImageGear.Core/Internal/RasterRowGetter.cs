using ImageGear.Core;

namespace ImageGear.Internal {
    /// <summary>
    /// Returns raster row rastNum of the DIB, converted according to convInfo.
    /// </summary>
    internal delegate ImGearArrayRef RasterRowGetter(ImGearDIB dib, int rastNum, XY convInfo);
}
