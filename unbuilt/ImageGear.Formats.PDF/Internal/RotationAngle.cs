/*
 * Rotation angles whose values are the degrees themselves: 0, 90, 180 and 270.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum RotationAngle
  {
    Angle0 = 0,
    Angle90 = 90,
    Angle180 = 180,
    Angle270 = 270,
  }
}
