/*
 * Position flags held as single bits, with values from 1 to 16.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum PositionFlag
  {
    Position1 = 1,
    Position2 = 2,
    Position4 = 4,
    Position8 = 8,
    Position16 = 16,
  }
}
