/*
 * Lets .NET code work with document versions held by a COM server: reading a version's label,
 * numeric id and file path, downloading or uploading its file, locking it for edit, and listing
 * versions through a collection that hands out IVersion objects by VARIANT index. Nothing here has
 * a body; each member is InternalCall with runtime-supplied code, so every call crosses COM
 * interop, which marshals the arguments, wraps returned interface pointers in runtime callable
 * wrappers and turns a failing HRESULT into a COMException. Members must keep their declared
 * order, because with the default dual layout that order fixes the vtable slot each early-bound
 * call uses.
 */
namespace Interop.DOCSObjectsV6
{
    /// <summary>
    /// ComImport with this Guid makes a cast of a COM object to IVersion a QueryInterface for this
    /// IID, and TypeIdentifier marks the declaration for type equivalence by GUID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CF0DE82-8CAE-11D1-82A2-0060083F9B01")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IVersion : IOMErrInfo
    {
        /// <summary>
        /// The DispId matters only to late-bound IDispatch callers; early-bound calls use the
        /// vtable slot. The returned BSTR is copied into a managed string and freed by the
        /// marshaler, and a null BSTR arrives as null.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string VersionLabel
        {
            [System.Runtime.InteropServices.DispIdAttribute(5)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int VersionID
        {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Marshaled the same way as VersionLabel, so callers should allow for a null path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string FilePath
        {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// pNotify is optional, so C# callers may leave it out; any object passed goes to COM as an
        /// interface pointer. The int is the method's own result, while a failing HRESULT from the
        /// call throws instead of reaching the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int DownloadFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Interop.DOCSObjectsV6.DocTransferNotify pNotify);

        /// <summary>
        /// With no MarshalAs, a bool in COM interop is a VARIANT_BOOL, so zero maps to false and
        /// any nonzero value to true.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool Delete();
    }

    /// <summary>
    /// Its IID differs from IVersion's, so getting IVersion3 from a version object is its own
    /// QueryInterface, and the cast throws InvalidCastException when the object lacks it.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("16394A5A-0967-4196-967E-50426734AFB8")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IVersion3 : IVersion2
    {
        /// <summary>
        /// VersionID and FilePath appear again with the base DispIds because a ComImport
        /// interface's vtable is laid out only from the members it declares itself; calls through
        /// IVersion3 use these slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        int VersionID
        {
            [System.Runtime.InteropServices.DispIdAttribute(8)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string FilePath
        {
            [System.Runtime.InteropServices.DispIdAttribute(10)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        int UploadFile([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] Interop.DOCSObjectsV6.DocTransferNotify pNotify);

        /// <summary>
        /// sFlags crosses unchanged as a 16-bit value, and the VARIANT_BOOL result becomes a C#
        /// bool.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool LockVersionForEdit([System.Runtime.InteropServices.InAttribute()] short sFlags);

        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
        bool UnlockVersion([System.Runtime.InteropServices.InAttribute()] short sFlags);

        /// <summary>
        /// IndexerName exposes this parameterized getter to other .NET languages as LocalFile,
        /// while C# code reads it with indexer syntax; vFlags travels as a VARIANT.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerNameAttribute("LocalFile")]
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        string this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vFlags]
        {
            [System.Runtime.InteropServices.DispIdAttribute(30)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C47B9C92-9A59-11D2-A1A7-00A024746293")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface IVersions : System.Collections.IEnumerable
    {
        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member for late-bound callers. vIndex is any boxed
        /// value sent as a VARIANT, and the element comes back as a wrapped IVersion interface
        /// pointer.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        Interop.DOCSObjectsV6.IVersion this[[System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex]
        {
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(1)]
        int Count
        {
            [System.Runtime.InteropServices.DispIdAttribute(1)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall, MethodCodeType = System.Runtime.CompilerServices.MethodCodeType.Runtime)]
            get;
        }
    }
}
