/*
 * Two opaque wrappers each hold a native pointer and hand it back only through their static
 * getCPtr method. Nothing here reads or releases the native memory.
 */
namespace Teigha.PRC {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_OdPrcMarkupTessBufPtr {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdPrcMarkupTessBufPtr(IntPtr cPtr, bool futureUse) {
    // Passing this as the HandleRef wrapper keeps the object reachable while a platform call uses
    // the pointer; futureUse is ignored.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdPrcMarkupTessBufPtr() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper yields a zero handle rather than throwing.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_OdPrcMarkupTessBufPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

public class SWIGTYPE_p_OdArrayT_OdPrcSchema__schema_type_and_token_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_OdArrayT_OdPrcSchema__schema_type_and_token_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_OdArrayT_OdPrcSchema__schema_type_and_token_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_OdArrayT_OdPrcSchema__schema_type_and_token_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
}
