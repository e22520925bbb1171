/*
 * Internal error source tags, numbered 0 to 2.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum ErrorSource
  {
    Source0,
    Source1,
    Source2
  }
}
