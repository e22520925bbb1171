/*
 * Internal processing levels, numbered 0 to 4.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum ProcessingLevel
  {
    Level0,
    Level1,
    Level2,
    Level3,
    Level4
  }
}
