/*
 * Flag bits named by their position. Bits 0 to 2 and 12 to 26 are defined, bits 3 to 11 have no
 * name, and Bit25Alias has the same value as Bit25.
 */
using System;

namespace ImageGear.Formats.PDF.Internal
{
  [Flags]
  internal enum PageFlags
  {
    Bit0 = 0x1,
    Bit1 = 0x2,
    Bit2 = 0x4,
    Bit12 = 0x1000,
    Bit13 = 0x2000,
    Bit14 = 0x4000,
    Bit15 = 0x8000,
    Bit16 = 0x10000,
    Bit17 = 0x20000,
    Bit18 = 0x40000,
    Bit19 = 0x80000,
    Bit20 = 0x100000,
    Bit21 = 0x200000,
    Bit22 = 0x400000,
    Bit23 = 0x800000,
    Bit24 = 0x1000000,
    Bit25 = 0x2000000,
    Bit25Alias = 0x2000000,
    Bit26 = 0x4000000
  }
}
