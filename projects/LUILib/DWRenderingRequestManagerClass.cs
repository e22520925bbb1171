/*
 * Gives managed code a COM rendering-request object. Its two extern methods each pass an XMLTree
 * interface pointer to the COM implementation registered under the class GUID, and the managed
 * side keeps no state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
  [ComImport]
  [Guid("56243B03-EE3F-410F-B7AE-016493B863FB")]
  [ClassInterface(ClassInterfaceType.None)]
  public class DWRenderingRequestManagerClass : IDWRenderingRequestManager, DWRenderingRequestManager
  {
    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(2)]
    public virtual extern void ParseXML([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML);

    [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [DispId(4)]
    public virtual extern void GetDocumentStatuses([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML);
  }
}
