/*
 * Revision numbers 2 through 5, with each value equal to its number.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFRevision
  {
    REVISION_2 = 2,
    REVISION_3,
    REVISION_4,
    REVISION_5
  }
}
