/*
 * Value struct pairing two native pointers with an int and a reserved short.
 */
using System;

namespace ImageGear.Formats.PDF.Internal
{
  internal struct NativeEntry
  {
    public IntPtr FirstHandle;
    public IntPtr SecondHandle;
    public int Value;
    private short m_reserved;
  }
}
