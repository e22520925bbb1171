/*
 * Dispatch-only COM event interface whose one callback, DispId 1, passes the completed page
 * number, the total page count and a Cancel flag by reference.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [ComImport]
  [Guid("D8DE75E6-651B-4C53-B934-AD9084F6CCE8")]
  [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  [TypeLibType(TypeLibTypeFlags.FDispatchable)]
  public interface _IOCREngineEvents {
    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    void PageCompleted([In] int PageNumber, [In] int TotalPages, [In] ref bool Cancel);
  }
}
