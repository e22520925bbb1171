/*
 * A returns the tree that OZB.CB gives for the head as ImGearTIFFMetadata, or null when the head
 * has no child or there is no tree; B passes a metadata's tree, or null, to OZB.DB.
 */
using ImageGear.Core;
using ImageGear.Formats;
using ImageGear.Formats.TIF;

namespace A
{
  internal class FVC : OCB
  {
    public FVC()
    {
    }

    public ImGearFormatMetadata A(ImGearMetadataHead head)
    {
      if (head.Child == null)
        return null;
      ImGearMetadataTree tree = OZB.CB(head);
      if (tree != null)
      {
        // An F that is not already ImGearTIFFMetadata, null included, is replaced by a new
        // wrapper, so the cast below does not yield null.
        if (tree.F is ImGearTIFFMetadata == false)
          tree.F = new ImGearTIFFMetadata(tree);
        return tree.F as ImGearTIFFMetadata;
      }
      return null;
    }
    public void B(ImGearMetadataHead head, ImGearFormatMetadata metadata)
    {
      ImGearMetadataTree tB = (metadata != null) ? metadata.I : null;
      OZB.DB(head, tB);
    }

    public ImGearMetadataFormats C
    {
      get { return ImGearMetadataFormats.TIFF; }
    }
  }
}
