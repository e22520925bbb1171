/*
 * Internal resampling method tags, numbered 0 to 2.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum ResamplingMethod
  {
    Method0,
    Method1,
    Method2
  }
}
