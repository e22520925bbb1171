/*
 * Text find options 0 to 4; Default has the same value as Option0.
 */
namespace ImageGear.Formats.PDF.Internal
{
  internal enum TextFindOption
  {
    Option0 = 0,
    Option1 = 1,
    Option2 = 2,
    Option3 = 3,
    Option4 = 4,
    Default = 0,
  }
}
