/*
 * Declares the COM coclass with two extern methods that initialize a watermark specification,
 * either from a tag object or from text plus a database object. Both objects are marshalled as
 * IDispatch, so callers must supply COM automation objects.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [Guid("4D85CECB-CF4C-4109-B867-300053FE539B")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport]
  public class WatermarkSpecificationClass : IWatermarkSpecification, WatermarkSpecification {
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void InitializeFromTag([In][MarshalAs(UnmanagedType.IDispatch)] object Tag);

    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void InitializeFromGroupWatermark([In][MarshalAs(UnmanagedType.BStr)] string Text, [In][MarshalAs(UnmanagedType.IDispatch)] object Database);
  }
}
