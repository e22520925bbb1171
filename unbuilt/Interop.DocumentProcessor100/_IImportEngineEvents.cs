/*
 * Dispatch-only COM event interface with one callback at DispId 1. It counts documents rather than
 * pages, passing the current document, the total documents and a Cancel flag by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  [Guid("20AB92D7-1D53-4038-B42B-0570237004C0")]
  [ComImport]
  public interface _IImportEngineEvents {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void DocProcessed([In] int CurrentDoc, [In] int TotalDocs, [In] ref bool Cancel);
  }
}
