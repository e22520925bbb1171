/*
 * Annotation border styles, numbered from SOLID 1 to UNDERLINE 5.
 */
namespace ImageGear.Formats.PDF
{
		public enum AnnotationBorderStyle
    {
      SOLID = 1,
      DASHED = 2,
      BEVELED = 3,
      INSET = 4,
      UNDERLINE = 5
    }
}
