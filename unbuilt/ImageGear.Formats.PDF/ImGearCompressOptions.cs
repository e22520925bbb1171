/*
 * Holds the settings for compressing a PDF: on/off switches for image downsampling, metadata
 * removal, thumbnail removal and field flattening, plus the compression levels to use when images
 * are recompressed. The class only stores these values; its code does not apply any of them.
 */
namespace ImageGear.Formats.PDF
{
    public class ImGearCompressOptions
    {
        /// <summary>
        /// A new instance turns on downsampling and thumbnail removal, and leaves metadata removal,
        /// field flattening and JPEG 2000 recompression off.
        /// </summary>
        public ImGearCompressOptions()
        {
            this.IsDownsampleImagesEnabled = true;
            this.IsRemoveImageThumbnailEnabled = true;
            this.RecompressUsingJpeg2k = false;
            this.IsRemoveMetadataEnabled = false;
            this.IsFieldFlatteningEnabled = false;
            // JBIG2 starts at a lossless level, while JPEG and JPEG 2000 start at a low lossy
            // level.
            this.RecompressImageJbig2CompressionLevel = ImGearJbig2CompressionLevel.LosslessGeneric;
            this.RecompressImageJpegCompressionLevel = ImGearJpegCompressionLevel.LossyLow;
            this.RecompressImageJpeg2kCompressionLevel = ImGearJpeg2kCompressionLevel.LossyLow;
        }

        public bool IsDownsampleImagesEnabled
        {
            get;
            set;
        }

        public bool IsRemoveMetadataEnabled
        {
            get;
            set;
        }

        public bool IsRemoveImageThumbnailEnabled
        {
            get;
            set;
        }

        public bool IsFieldFlatteningEnabled
        {
            get;
            set;
        }

        public bool RecompressUsingJpeg2k
        {
            get;
            set;
        }

        public ImGearJbig2CompressionLevel RecompressImageJbig2CompressionLevel
        {
            get;
            set;
        }

        public ImGearJpegCompressionLevel RecompressImageJpegCompressionLevel
        {
            get;
            set;
        }

        public ImGearJpeg2kCompressionLevel RecompressImageJpeg2kCompressionLevel
        {
            get;
            set;
        }
    }

}
