/*
 * Exposes an ImGearPDFPage through a read-only Page property.
 */
using ImageGear.Formats.PDF;

namespace ImageGear.Formats.PDF.Internal
{
		internal interface IPageOwner
    {
      ImGearPDFPage Page { get; }
    }
}
