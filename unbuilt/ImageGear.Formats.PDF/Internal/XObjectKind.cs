/*
 * XObject kind bits 1, 64 and 128; the values in between have no name.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum XObjectKind
  {
    Kind1 = 0x1,
    Kind64 = 0x40,
    Kind128 = 0x80
  }
}
