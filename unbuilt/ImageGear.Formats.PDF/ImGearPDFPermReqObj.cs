/*
 * Permission request targets, numbered 1 through 8, with LAST at 9.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDFPermReqObj : uint
  {
    DOC = 1U,
    PAGE,
    LINK,
    BOOKMARK,
    THUMBNAIL,
    ANNOT,
    FORM,
    SIGNATURE,
    LAST,
  }
}
