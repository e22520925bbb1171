/*
 * Exposes an ImGearPDFDocument through a read-only Document property.
 */
using ImageGear.Formats.PDF;

namespace ImageGear.Formats.PDF.Internal
{
  internal interface IDocumentOwner
  {
    ImGearPDFDocument Document { get; }
  }
}
