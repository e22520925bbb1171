/*
 * Dispatch-only COM event interface that TextExtractorClass names as its event source. Its
 * callback at DispId 1 delivers the page number, the total pages and a Cancel flag by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [Guid("2D1E6142-A02E-4F69-8C83-292B5C3525A5")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [ComImport]
  public interface _ITextExtractorEvents {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PageTextExtracted([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);
  }
}
