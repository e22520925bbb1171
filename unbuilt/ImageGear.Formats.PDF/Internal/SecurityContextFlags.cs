/*
 * Combinable security context bits 1, 2 and 4.
 */
using System;

namespace ImageGear.Formats.PDF.Internal
{
  [Flags]
  internal enum SecurityContextFlags
  {
    Flag1 = 1,
    Flag2 = 2,
    Flag4 = 4,
  }
}
