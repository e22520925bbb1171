/*
 * Declares managed COM interop views of four native interfaces, so .NET code can drive a session
 * object, enumerate a class collection, reach a data-object interface and lock documents. Each
 * interface is ComImport with a fixed GUID, so the runtime matches it to the native interface by
 * that identifier and routes every call through COM instead of any managed body. Three interfaces
 * are dual and carry DispIds for late-bound IDispatch callers, while IDWDataObject is
 * IUnknown-only and reached solely through its vtable. Attributes set marshaling: BStr strings
 * become BSTRs, Struct objects become VARIANTs, and interface types travel as COM interface
 * pointers.
 */
namespace LUILib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The GUID is the identity that QueryInterface checks, so changing it makes casting the native
    /// object to IDASSession fail. As a dual interface it is called through the vtable in
    /// declaration order, so members must stay in the native order and none may be inserted,
    /// removed or reordered; DispIds only matter to IDispatch callers.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("6F66C6C2-ED9A-4BCD-9C0D-E8774767FB82")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDASSession {
        
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime leaves the body to the runtime's COM stub.
        /// PreserveSig is not set, so a failing HRESULT is thrown as an exception and the returned
        /// pointer arrives as a wrapper typed DASConnection.
        /// </summary>
        [DispId(0x00000005)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DASConnection Connect();
        
        /// <summary>
        /// Sync and Flags are C# optional values baked into each call site, so Query("a", "b")
        /// sends -1 and QueryDefault; editing these defaults reaches callers only once they are
        /// recompiled.
        /// </summary>
        [DispId(0x00000006)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        IDASDataset Query([In()] [MarshalAs(UnmanagedType.BStr)] string Category, [In()] [MarshalAs(UnmanagedType.BStr)] string QueryPath, [In()] int Sync = -1, [In()] QueryFlags Flags = QueryFlags.QueryDefault);
        
        /// <summary>
        /// The dataset goes as the interface pointer behind its runtime callable wrapper.
        /// </summary>
        [DispId(0x00000008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CancelQuery([In()] [MarshalAs(UnmanagedType.Interface)] IDASDataset ResultSet);
        
        [DispId(0x00000009)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DWQuery([In()] [MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In()] [MarshalAs(UnmanagedType.BStr)] string Criteria = "", [In()] int Sync = -1, [In()] QueryFlags Flags = QueryFlags.QueryDefault);
        
        /// <summary>
        /// Server goes as an interface pointer, whereas LoginToName takes the server as a BSTR;
        /// both send the credentials as BSTRs.
        /// </summary>
        [DispId(0x0000000B)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Login([In()] [MarshalAs(UnmanagedType.Interface)] DASServer Server, [In()] [MarshalAs(UnmanagedType.BStr)] string UserName, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        [DispId(0x0000000C)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LoginToName([In()] [MarshalAs(UnmanagedType.BStr)] string Server, [In()] [MarshalAs(UnmanagedType.BStr)] string UserName, [In()] [MarshalAs(UnmanagedType.BStr)] string Password);
        
        [DispId(0x0000000D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Logout();
        
        [DispId(0x0000000F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DWDownload([In()] [MarshalAs(UnmanagedType.BStr)] string Criteria, [In()] [MarshalAs(UnmanagedType.BStr)] string Destination, [In()] [MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In()] int Sync = -1);
        
        /// <summary>
        /// PostData is marshaled as a VARIANT, so its runtime type picks the VARIANT type, for
        /// example a byte[] becoming a SAFEARRAY. Flags here defaults to QueryNoAppendXMLToURL, not
        /// QueryDefault as in Query.
        /// </summary>
        [DispId(0x00000010)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DWView DWViewSearch([In()] [MarshalAs(UnmanagedType.BStr)] string Category, [In()] [MarshalAs(UnmanagedType.BStr)] string PostURL, [In()] [MarshalAs(UnmanagedType.Struct)] object PostData, [In()] int Sync = -1, [In()] QueryFlags Flags = QueryFlags.QueryNoAppendXMLToURL);

        /// <summary>
        /// Headers is Optional with no default, so a C# caller that omits it passes Type.Missing,
        /// which COM receives as a VT_ERROR VARIANT holding DISP_E_PARAMNOTFOUND.
        /// </summary>
        [DispId(0x00000011)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DWPost([In()] [MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In()] [MarshalAs(UnmanagedType.BStr)] string UrlPath, [In()] [MarshalAs(UnmanagedType.Struct)] object Data, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object Headers, [In()] int Sync = -1, [In()] QueryFlags Flags = QueryFlags.QueryNoAppendXMLToURL);
        
        [DispId(0x00000012)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DWViewList DWViewList();
        
        /// <summary>
        /// The BSTR result is converted to a managed string. Flags defaults to FolderCreate here
        /// and in LocalWorkCache but to FolderDefault in LocalCacheFolder.
        /// </summary>
        [DispId(0x00000013)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string LocalTempCache([In()] FolderFlags Flags = FolderFlags.FolderCreate);
        
        [DispId(0x00000014)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string LocalWorkCache([In()] FolderFlags Flags = FolderFlags.FolderCreate);
        
        [DispId(0x00000015)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DWInitialise([In()] [MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In()] int Sync = -1);
        
        [DispId(0x00000016)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DWClass ExtensionDefaultClass([In()] [MarshalAs(UnmanagedType.BStr)] string Extension);
        
        [DispId(0x00000017)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DWClass MimeTypeDefaultClass([In()] [MarshalAs(UnmanagedType.BStr)] string MimeType);
        
        /// <summary>
        /// HWndOwner is declared as a 32-bit int. hProcess is an out value written back by the
        /// callee.
        /// </summary>
        [DispId(0x00000018)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Explore([In()] [MarshalAs(UnmanagedType.BStr)] string URL, [In()] int HWndOwner, [Optional()] [DefaultParameterValue(0)] out int hProcess);
        
        /// <summary>
        /// FHidden only hides the method from type-library browsers; it stays callable through this
        /// interface.
        /// </summary>
        [DispId(0x00000019)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DWUpload([In()] [MarshalAs(UnmanagedType.BStr)] string Criteria, [In()] [MarshalAs(UnmanagedType.BStr)] string Source, [In()] [MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In()] int Sync = -1, [In()] UploadFlags Flags = UploadFlags.UploadDefault);

        [DispId(0x0000001A)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string LocalCacheFolder([In()] FolderFlags Flags = FolderFlags.FolderDefault, [In()] [MarshalAs(UnmanagedType.BStr)] string SubDir = "");
        
        /// <summary>
        /// IconIndex is a 16-bit short, so values outside -32768..32767 cannot be passed.
        /// </summary>
        [DispId(0x0000001D)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string CreateShortcut([In()] [MarshalAs(UnmanagedType.BStr)] string ShortcutFile, [In()] [MarshalAs(UnmanagedType.BStr)] string Target, [In()] [MarshalAs(UnmanagedType.BStr)] string Args = "", [In()] [MarshalAs(UnmanagedType.BStr)] string IconFile = "", [In()] short IconIndex = 0, [In()] [MarshalAs(UnmanagedType.BStr)] string Description = "");
        
        [DispId(0x0000001E)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Initialise([In()] [MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In()] [MarshalAs(UnmanagedType.BStr)] string sCategroy, [In()] int Sync = -1);

        [DispId(0x0000001F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DWDelete([In()] [MarshalAs(UnmanagedType.BStr)] string Criteria, [In()] [MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In()] int Sync = -1);
        
        [DispId(0x00000020)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DWTask QueryTask([In()] int TaskID, [In()] int Sync = -1);
        
        /// <summary>
        /// rnSize and rnChecksum are filled by the callee and copied back as 32-bit ints.
        /// bNotFoundOK, like other bool parameters on these COM interfaces, is marshaled by default
        /// as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x00000021)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetFileHeaderInfo([In()] [MarshalAs(UnmanagedType.BStr)] string sCriteria, [In()] [MarshalAs(UnmanagedType.BStr)] string sRendition, out int rnSize, out int rnChecksum, [In()] bool bNotFoundOK = false);
        
        /// <summary>
        /// Default is sent as the BSTR "0" when the caller omits it.
        /// </summary>
        [DispId(0x00000022)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string GetSetting([In()] [MarshalAs(UnmanagedType.BStr)] string Key, [In()] [MarshalAs(UnmanagedType.BStr)] string Default = "0");
        
        /// <summary>
        /// The VARIANT result is unmarshaled to whatever managed type its variant type maps to, so
        /// callers must check the runtime type before casting.
        /// </summary>
        [DispId(0x00000023)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object ReadBytes([In()] [MarshalAs(UnmanagedType.BStr)] string FileName);

        [DispId(0x00000024)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string WriteBytes([In()] [MarshalAs(UnmanagedType.BStr)] string FileName, [In()] [MarshalAs(UnmanagedType.Struct)] object Bytes);
        
        [DispId(0x00000026)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        string Save();
        
        /// <summary>
        /// The bool result comes back as a VARIANT_BOOL. bDestroySaved defaults to true at every
        /// call site that omits it.
        /// </summary>
        [DispId(0x00000027)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Load([In()] [MarshalAs(UnmanagedType.BStr)] string SessionId, [In()] bool bDestroySaved = true);

        /// <summary>
        /// All three parameters are optional: Cmd and Param take their DefaultParameterValue
        /// values, and an omitted vVal is passed as Type.Missing. The result is a VARIANT
        /// unmarshaled to object.
        /// </summary>
        [DispId(0x00000028)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object FileMonitor([In()] [Optional()] [DefaultParameterValue(FileMonitorCmds.MonDefault)] FileMonitorCmds Cmd, [In()] [Optional()] [DefaultParameterValue("")] [MarshalAs(UnmanagedType.BStr)] string Param, [In()] [Optional()] [MarshalAs(UnmanagedType.Struct)] object vVal);
        
        [DispId(0x0000002A)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool CacheFilesSynced([In()] [MarshalAs(UnmanagedType.BStr)] string sLocalFile, [In()] [MarshalAs(UnmanagedType.BStr)] string sRendition);
        
        /// <summary>
        /// The result is marshaled as a bare IUnknown, so a cast to a specific interface runs
        /// QueryInterface on the native object and throws InvalidCastException if it is not
        /// supported.
        /// </summary>
        [DispId(0x0000002B)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        object DlgSelect([In()] int hwndParent = 0, [In()] [MarshalAs(UnmanagedType.BStr)] string Caption = "", [In()] DlgFlags Flags = DlgFlags.DlgDefault, [In()] [MarshalAs(UnmanagedType.BStr)] string ViewFilter = "", [In()] [MarshalAs(UnmanagedType.BStr)] string DocsFilter = "");
        
        /// <summary>
        /// DocIDs goes as a single BSTR. Priority and Flags fall back to their Default enum members
        /// when omitted.
        /// </summary>
        [DispId(0x0000002C)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DWRenderingRequestManager RequestRendition([In()] [MarshalAs(UnmanagedType.BStr)] string DocIDs, [In()] [MarshalAs(UnmanagedType.BStr)] string Rend, [In()] RendServerPriority Priority = RendServerPriority.RendPriorityDefault, [In()] RequestRenditionFlags Flags = RequestRenditionFlags.RendDefault);
        
        [DispId(0x0000002D)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        DWRenderingRequestManager RequestRenditionStatus([In()] int RenditionID);
        
        [DispId(0x0000002F)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DASClientCommand([In()] DASClientCmdType Cmd, [In()] [MarshalAs(UnmanagedType.BStr)] string Params = "");
        
        /// <summary>
        /// PrintTaskStatus has no MarshalAs, so its own type's default marshaling applies.
        /// </summary>
        [DispId(0x00000030)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        PrintTaskStatus GetPrintStatus([In()] int TaskID);
    }
    
    /// <summary>
    /// The interface extends IEnumerable and redeclares GetEnumerator with new, so foreach on an
    /// IDWClasses reference binds to the COM-backed method below.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("23D60D95-8E51-4D96-B5ED-D431E0E49C4B")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDWClasses : System.Collections.IEnumerable {
        
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the native IEnumVARIANT as an
        /// IEnumerator, converting each VARIANT element to object as it is read.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        new System.Collections.IEnumerator GetEnumerator();

    }
    
    /// <summary>
    /// Being IUnknown-only, it exposes no IDispatch, so late-bound calls such as through dynamic
    /// cannot reach these methods; vtable slot order is the only binding and must match the native
    /// interface.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("7E6AF006-3AB3-4989-AD8F-A473257E5566")]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IDWDataObject {
        
        /// <summary>
        /// Both arguments are in/out refs: the caller's current string and flags go in, and the
        /// callee's values are copied back into the same variables.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetCategory([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string psCategory, [In()] [Out()] ref QueryFlags pFlags);
        
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CheckCriteria([In()] [Out()] [MarshalAs(UnmanagedType.BStr)] ref string psCriteria, [In()] [Out()] ref QueryFlags pFlags);
        
        /// <summary>
        /// ppRec is in/out, so the caller passes an IDASRecord reference, possibly null, and the
        /// reference the callee writes back replaces it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateNewRecord([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref IDASRecord ppRec, [In()] [Out()] ref QueryFlags pFlags);
        
        /// <summary>
        /// ppNewLevel is returned through an in/out ref rather than as a result, so the caller must
        /// pass a variable to receive it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CreateChild([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref IDWDataObject ppNewLevel);
        
        /// <summary>
        /// ppDataset is received as a plain 32-bit unsigned value, not an interface, so the
        /// marshaler creates no wrapper and does no reference counting for it.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetDataset(out uint ppDataset);
        
        /// <summary>
        /// pDest goes as the interface pointer of the destination object.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CopyInternal([In()] [MarshalAs(UnmanagedType.Interface)] IDWDataObject pDest);
    }
    
    /// <summary>
    /// Another dual interface, so it is bound both by vtable order and by DispId.
    /// </summary>
    [ComImportAttribute()]
    [GuidAttribute("77626F50-9C45-4928-B1F2-4EA8FA5F14A6")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface IDWDocLock {

        /// <summary>
        /// The bool result is unmarshaled from a VARIANT_BOOL, so any nonzero value becomes true.
        /// </summary>
        [DispId(0x00000006)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool LockDoc();
        
        [DispId(0x00000007)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool UnlockDoc();
        
        [DispId(0x00000008)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ResetObject();
        
        /// <summary>
        /// GetLockInfo takes and returns nothing, so nothing it gathers comes back through this
        /// call.
        /// </summary>
        [DispId(0x0000000C)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void GetLockInfo();
        
        /// <summary>
        /// IsMyLock and IsMyMachine return VARIANT_BOOL results unmarshaled to bool.
        /// </summary>
        [DispId(0x0000000D)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsMyLock();
        
        [DispId(0x0000000E)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsMyMachine();
    }
}
