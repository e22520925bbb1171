/*
 * One bit per graphics state item; for example, a mask of 3 means both FILL_CSPACE and FILL_CVALUE
 * were set.
 */
namespace ImageGear.Formats.PDF
{
  public enum ImGearPDEGraphicStateWasSetFlags
  {
    FILL_CSPACE = 1,
    FILL_CVALUE = 2,
    STROKE_CSPACE = 4,
    STROKE_CVALUE = 8,
    DASH = 16,
    LINE_WIDTH = 32,
    MITER_LIMIT = 64,
    FLATNESS = 128,
    LINE_CAP = 256,
    LINE_JOIN = 512,
    RENDER_INTENT = 1024,
    EXT_GSTATE = 2048
  }
}
