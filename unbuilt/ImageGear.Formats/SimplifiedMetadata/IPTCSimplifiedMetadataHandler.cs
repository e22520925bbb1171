/*
 * Bridges IPTC metadata in a metadata head to the simplified handler interface: Get finds the IPTC
 * tree and returns an ImGearIPTCMetadata wrapper cached on it, while Set passes a wrapper's tree
 * back through the converter helper.
 */
using ImageGear.Core;
using ImageGear.Formats;
using ImageGear.Formats.IPTC;

namespace ImageGear.Formats.SimplifiedMetadata
{
    class IPTCSimplifiedMetadataHandler : SimplifiedMetadataHandler
    {
        public IPTCSimplifiedMetadataHandler()
        {

        }

        public ImGearFormatMetadata Get(ImGearMetadataHead head)
        {
            // A head with no child returns null without calling the helper.
            if (head.Child == null)
            {
                return null;
            }

            ImGearMetadataTree tree = ImGearSimplifiedMetadataConverterHelper.GetIPTCMetadata(head);
            if (tree != null)
            {
                // A wrapper already on the tree is reused, so repeated Get calls return the same
                // object.
                if (tree.Metadata == null || !(tree.Metadata is ImGearIPTCMetadata))
                {
                    tree.Metadata = new ImGearIPTCMetadata(tree);
                }
                return tree.Metadata as ImGearIPTCMetadata;
            }

            return null;
        }

        public void Set(ImGearMetadataHead head, ImGearFormatMetadata value)
        {
            // A null value sends a null tree to the helper.
            ImGearMetadataTree node = (value != null) ? value.Tree : null;
            ImGearSimplifiedMetadataConverterHelper.SetIPTCMetadata(head, node);
        }

        public ImGearMetadataFormats Format
        {
            get
            {
                return ImGearMetadataFormats.IPTC;
            }
        }
    }
}
