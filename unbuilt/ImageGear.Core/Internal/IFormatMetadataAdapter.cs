/*
 * Converts metadata both ways between ImGearMetadataHead and ImGearFormatMetadata for the format
 * named by Format.
 */
using ImageGear.Core;
using ImageGear.Formats;

namespace ImageGear.Internal {
    internal interface IFormatMetadataAdapter {
        ImGearFormatMetadata ToFormatMetadata(ImGearMetadataHead head);
        void FromFormatMetadata(ImGearMetadataHead head, ImGearFormatMetadata metadata);
        ImGearMetadataFormats Format { get; }
    }
}
