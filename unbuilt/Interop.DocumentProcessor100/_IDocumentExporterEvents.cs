/*
 * Dispatch-only COM event interface with two callbacks, which the source fires by DispId 1 and 2.
 * PageExported reports progress as a page number and a total, and both callbacks take a Cancel
 * flag by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [Guid("833A0AB1-93F5-4C03-A4D1-494B18DC1BD2")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [ComImport]
  public interface _IDocumentExporterEvents {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PageExported([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);

    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void InvalidChecksum([In] ref bool Cancel);
  }
}
