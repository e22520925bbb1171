/*
 * Wraps a COM collection of rendering statuses so that managed code can enumerate it with foreach
 * and add items. Both extern methods forward to the COM object registered under the class GUID.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace LUILib
{
  [ComImport]
  [Guid("6B75B11B-8349-46F0-A3B9-7FF18B4584E5")]
  [ClassInterface(ClassInterfaceType.None)]
  public class DWRenderingStatusesClass : IDWRenderingStatuses, DWRenderingStatuses, System.Collections.IEnumerable
  {
    /// <summary>
    /// Dispatch ID -4 marks the standard COM enumerator, and the custom marshaler adapts the
    /// returned IEnumVARIANT to IEnumerator.
    /// </summary>
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof (EnumeratorToEnumVariantMarshaler))]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(-4)]
    public virtual extern System.Collections.IEnumerator GetEnumerator();

    /// <summary>
    /// TypeLibFunc 65 makes Add hidden and restricted, so late-bound scripting clients cannot call
    /// it.
    /// </summary>
    [TypeLibFunc((short) 65)]
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(2)]
    public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] DWRenderingStatus pItem);
  }
}
