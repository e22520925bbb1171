/*
 * Internal page modes; only 0, 56 and 102 are named.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum PageMode
  {
    Default = 0,
    Mode56 = 56,
    Mode102 = 102,
  }
}
