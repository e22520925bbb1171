/*
 * Carries the reader sink value and the compression format used for writing.
 */
namespace A
{
    internal class MPD : BY
    {
        public int SinkInterface;
        public ImageGear.Formats.ImGearFormats CompressionFormat;
    }
}
