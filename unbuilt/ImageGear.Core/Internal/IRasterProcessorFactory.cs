/*
 * Creates a raster processor configured for whether alpha and extra channels are used.
 */
namespace ImageGear.Internal {
    internal interface IRasterProcessorFactory {
        IRasterProcessor Create(bool useAlpha, bool useExtra);
    }
}
