/*
 * Combinable internal option bits: First is 1 and Second is 2.
 */
using System;

namespace ImageGear.Formats.PDF.Internal
{
  [Flags]
  internal enum NativeOptions
  {
    First = 1,
    Second = 2
  }
}
