/*
 * Declares the runtime-callable COM class for the snapshot driver. Every method is extern with
 * InternalCall, so its body lives in the COM object and calls reach it through the DispId shown.
 * DispIds, not declaration order, identify members for late-bound calls. String parameters marked
 * BStr travel as COM BSTRs, and the two array-returning methods carry no MarshalAs, so default
 * array marshalling applies. WaitForJob and GetErrorInfo hand back their results through out
 * parameters rather than return values.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop.DocumentProcessor100 {

  [Guid("0C507DB3-0501-482E-AAD5-2920B10E681E")]
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  [ComImport]
  public class SnapshotDriverClass : ISnapshotDriver, SnapshotDriver {
    [return: MarshalAs(UnmanagedType.BStr)]
    [DispId(2)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual string GetPrinterName();

    [DispId(3)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual string[] GetLocalMachineProfiles();

    [DispId(4)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual string[] GetCurrentUserProfiles();

    [DispId(9)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void SetTemplate([In][MarshalAs(UnmanagedType.BStr)] string templatename);

    [DispId(11)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void AddTag([In][MarshalAs(UnmanagedType.BStr)] string Field);

    [DispId(1)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void AttachToPrinter([In][MarshalAs(UnmanagedType.BStr)] string printerName);

    [DispId(5)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void PrepareBatch([In][MarshalAs(UnmanagedType.Interface)] SnapshotDriverSettings newVal);

    [DispId(6)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void CompleteBatch();

    /// <summary>
    /// The timeout is passed by value, while the entry id and the output directory come back as out
    /// parameters, so callers read them after the call returns.
    /// </summary>
    [DispId(7)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void WaitForJob([In] int timeout, out int pEntryId, [MarshalAs(UnmanagedType.BStr)] out string pOutputDirectory);

    [DispId(8)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void GetErrorInfo([MarshalAs(UnmanagedType.BStr)] out string pErrorMsg, out int pErrorCode);

    /// <summary>
    /// UnmanagedType.Struct on an object parameter marshals newVal as a VARIANT, so any value the
    /// interop layer can wrap in a VARIANT can be passed.
    /// </summary>
    [DispId(10)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    public extern virtual void AddFieldValue([In][MarshalAs(UnmanagedType.BStr)] string Field, [In][MarshalAs(UnmanagedType.Struct)] object newVal);
  }
}
