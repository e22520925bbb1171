/*
 * Dispatch-only COM event interface with a single callback at DispId 1. It reports the page number
 * and the total page count, plus a Cancel flag passed by reference to the handler.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [Guid("33E9AF93-CC1C-4595-9BC8-6439633E16DF")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [ComImport]
  public interface _IDocumentImporterEvents {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PageImported([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);
  }
}
