/*
 * Text alignment options: left is 0, centered 1 and right 2.
 */
namespace ImageGear.Formats.PDF.Forms
{
  public enum TextJustification
  {
    LEFT_JUSTIFIED,
    CENTERED,
    RIGHT_JUSTIFIED
  }
}
