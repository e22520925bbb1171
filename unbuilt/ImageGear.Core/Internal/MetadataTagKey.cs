/*
 * Pairs a metadata format with an enum tag and an optional name. The two-argument constructor
 * leaves Name null. As a struct, it is copied on every assignment.
 */
using ImageGear.Formats;

namespace ImageGear.Internal
{
    internal struct MetadataTagKey
    {
        public ImGearMetadataFormats Format;
        public System.Enum Tag;
        public string Name;

        public MetadataTagKey(ImGearMetadataFormats format, System.Enum tag)
        {
            this.Format = format;
            this.Tag = tag;
            this.Name = null;
        }
        public MetadataTagKey(ImGearMetadataFormats format, System.Enum tag, string name)
        {
            this.Format = format;
            this.Tag = tag;
            this.Name = name;
        }
    }
}
