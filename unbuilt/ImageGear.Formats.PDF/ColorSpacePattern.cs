/*
 * Wraps native DeviceN color and pattern handles, forwarding each call to the native PDF library
 * through P/Invoke. Both classes keep their handle in the inherited _hInstance field, and a
 * pattern can either wrap an existing handle or be created from an XObject dictionary.
 */
using System;
using System.Runtime.InteropServices;
using ImageGear.Core;

namespace ImageGear.Formats.PDF
{
  internal class PDEDeviceNColors : ImGearPDEElement
  {
    [DllImport("igPDF25nu.dll")]
    private static extern Int32 CPDEDeviceNColors_GetColorValue(IntPtr hInstance, Int32 index);

    internal PDEDeviceNColors(IntPtr hInstance)
    {
      _hInstance = hInstance;
    }

    public Int32 GetColorValue(Int32 index)
    {
      return CPDEDeviceNColors_GetColorValue(_hInstance, index);
    }    
  }

  internal class PDEPattern : ImGearPDEElement
  {
    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEPattern_Create(IntPtr xObject);

    [DllImport("igPDF25nu.dll")]
    private static extern IntPtr CPDEPattern_GetCosObj(IntPtr hInstance);

    internal PDEPattern(IntPtr hInstance)
    {
      _hInstance = hInstance;
    }

    internal PDEPattern(ImGearPDFBasDict xObject)
    {
      try
      {
        // Only the dictionary's native handle goes to the native call; the wrapper keeps no
        // reference to the dictionary.
        _hInstance = CPDEPattern_Create(xObject._hInstance);
      }
      catch (Exception ex)
      {
        ConvertException(ex);
      }
    }

    public ImGearPDFBasObj GetCosObj()
    {
      // The factory wraps the returned handle, so the concrete type of the result is decided
      // there.
      return ImGearPDFBasObj.CreateFromHandle(CPDEPattern_GetCosObj(_hInstance));
    }    
  }
}
