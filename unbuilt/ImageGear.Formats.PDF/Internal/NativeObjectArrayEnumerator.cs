/*
 * Walks a NativeObjectArray by index and re-reads Count at each step. It captures the array's
 * version once, at construction. MoveNext and Reset throw InvalidOperationException if the array
 * has changed since then.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace ImageGear.Formats.PDF.Internal
{
  internal class NativeObjectArrayEnumerator<T0, T1> : IEnumerator<T0>, IDisposable, IEnumerator
    where T0 : ImageGear.Formats.PDF.ImGearPDFObject
    where T1 : ImageGear.Formats.PDF.ImGearPDFObject
  {
    private ImageGear.Formats.PDF.Forms.Internal.NativeObjectArray<T0, T1> m_array;
    private readonly int m_version;
    private int m_index = -1;

    public NativeObjectArrayEnumerator(ImageGear.Formats.PDF.Forms.Internal.NativeObjectArray<T0, T1> array)
    {
      this.m_array = array;
      this.m_version = array.GetVersion();
    }

    public T0 Current
    {
      get
      {
        // Before the first MoveNext, or past the end, this yields default instead of throwing, and
        // it never checks the version.
        if (this.m_index >= 0 && this.m_index < this.m_array.Count)
        {
          return this.m_array[this.m_index];
        }
        return default (T0);
      }
    }

    public bool MoveNext()
    {
      this.CheckVersion();
      int num;
      // The index advances first and is then compared with Count. With Count 2, successive calls
      // move to 0, 1 and 2 and return true, true and false.
      int num2 = num = this.m_index + 1;
      this.m_index = num;
      return num2 < this.m_array.Count;
    }

    public void Reset()
    {
      this.CheckVersion();
      this.m_index = -1;
    }

    public void Dispose()
    {
      if (this.m_array != null)
      {
        this.m_array = null;
      }
    }

    private void CheckVersion()
    {
      if (this.m_version != this.m_array.GetVersion())
      {
        throw new InvalidOperationException("Collection was modified; enumeration operation may not execute.");
      }
    }

    object IEnumerator.Current
    {
      get
      {
        return this.Current;
      }
    }
  }
}
