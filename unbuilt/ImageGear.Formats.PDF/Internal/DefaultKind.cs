/*
 * Internal enum with a single member, Default, equal to 0.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum DefaultKind
  {
    Default
  }
}
