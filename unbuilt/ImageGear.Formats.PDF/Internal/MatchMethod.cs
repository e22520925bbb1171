/*
 * Internal match method tags, numbered 0 to 4.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum MatchMethod
  {
    Method0,
    Method1,
    Method2,
    Method3,
    Method4
  }
}
