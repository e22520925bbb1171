/*
 * Declares two COM coclass wrappers whose members run no managed code; each extern InternalCall
 * member is forwarded by the runtime to an external COM object. DASSessionClass covers session
 * work such as login, queries, file transfers, local cache folders and rendition requests.
 * DWClassClass exposes a record of named fields. Because each class carries ComImport and a Guid,
 * constructing one with new asks COM to create the object registered under that CLSID. Arguments
 * cross the boundary as their MarshalAs attributes say: strings as BSTR, object as VARIANT and
 * typed parameters as interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("891CDC83-994B-4EC3-9650-5D1E7DC05963")]
    [ComSourceInterfaces("LUILib._IDASSessionEvents\0\0")]
    public partial class DASSessionClass : IDASSession, DASSession, _IDASSessionEvents_Event
    {
        /// <summary>
        /// No member here has a managed body; the runtime dispatches the call to the COM object,
        /// and a failing HRESULT comes back as a .NET exception. The returned pointer is wrapped in
        /// a runtime callable wrapper typed as DASConnection. DispId 5 is the number late-bound
        /// IDispatch callers use to reach this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(5)]
        public virtual extern DASConnection Connect();
        /// <summary>
        /// Category and QueryPath go out as BSTRs, and the result comes back as an IDASDataset
        /// interface. Default values are compiled into each call site, so changing the defaults for
        /// Sync (-1) or Flags (QueryDefault) affects only callers that are rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Query([In][MarshalAs(UnmanagedType.BStr)] string Category, [In][MarshalAs(UnmanagedType.BStr)] string QueryPath, [In] int Sync = -1, [In] QueryFlags Flags = QueryFlags.QueryDefault);
        /// <summary>
        /// Takes a dataset such as the one Query returns and passes it back as an interface
        /// pointer. It returns nothing, so any failure shows up only as the exception raised from
        /// the HRESULT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        public virtual extern void CancelQuery([In][MarshalAs(UnmanagedType.Interface)] IDASDataset ResultSet);
        /// <summary>
        /// Fills the dataset the caller supplies instead of returning a new one. Omitting Criteria,
        /// Sync or Flags sends "", -1 and QueryDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void DWQuery([In][MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In][MarshalAs(UnmanagedType.BStr)] string Criteria = "", [In] int Sync = -1, [In] QueryFlags Flags = QueryFlags.QueryDefault);
        /// <summary>
        /// Identifies the server by a DASServer interface. LoginToName below takes the server as a
        /// string instead; both send UserName and Password as plain BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void Login([In][MarshalAs(UnmanagedType.Interface)] DASServer Server, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void LoginToName([In][MarshalAs(UnmanagedType.BStr)] string Server, [In][MarshalAs(UnmanagedType.BStr)] string UserName, [In][MarshalAs(UnmanagedType.BStr)] string Password);
        /// <summary>
        /// Takes no arguments, so it acts on whatever login state the COM object holds from Login
        /// or LoginToName.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Logout();
        /// <summary>
        /// Criteria and Destination are required. When omitted, Rendition is sent as "" and Sync as
        /// -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        public virtual extern void DWDownload([In][MarshalAs(UnmanagedType.BStr)] string Criteria, [In][MarshalAs(UnmanagedType.BStr)] string Destination, [In][MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In] int Sync = -1);
        /// <summary>
        /// PostData is marshaled as a VARIANT, so its COM type depends on the runtime type of the
        /// object passed. The default for Flags is QueryNoAppendXMLToURL, not the QueryDefault that
        /// Query uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWView DWViewSearch([In][MarshalAs(UnmanagedType.BStr)] string Category, [In][MarshalAs(UnmanagedType.BStr)] string PostURL, [In][MarshalAs(UnmanagedType.Struct)] object PostData, [In] int Sync = -1, [In] QueryFlags Flags = QueryFlags.QueryNoAppendXMLToURL);
        /// <summary>
        /// Headers is Optional with no default value, so C# passes Type.Missing when it is omitted.
        /// That reaches COM as a VARIANT marked as a missing parameter, not as an empty value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        public virtual extern void DWPost([In][MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In][MarshalAs(UnmanagedType.BStr)] string UrlPath, [In][MarshalAs(UnmanagedType.Struct)] object Data, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Headers, [In] int Sync = -1, [In] QueryFlags Flags = QueryFlags.QueryNoAppendXMLToURL);
        /// <summary>
        /// Returns a DWViewList interface pointer wrapped for managed use. The method shares its
        /// name with that return type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWViewList DWViewList();
        /// <summary>
        /// Returns a folder path as a BSTR. Flags defaults to FolderCreate here and in
        /// LocalWorkCache, but to FolderDefault in LocalCacheFolder.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LocalTempCache([In] FolderFlags Flags = FolderFlags.FolderCreate);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LocalWorkCache([In] FolderFlags Flags = FolderFlags.FolderCreate);
        /// <summary>
        /// Takes only the dataset and Sync. Initialise further down also takes a category string,
        /// named sCategroy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(21)]
        public virtual extern void DWInitialise([In][MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In] int Sync = -1);
        /// <summary>
        /// Looks up a DWClass by file extension. MimeTypeDefaultClass does the same lookup by MIME
        /// type, and DWClassClass below implements that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWClass ExtensionDefaultClass([In][MarshalAs(UnmanagedType.BStr)] string Extension);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(23)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWClass MimeTypeDefaultClass([In][MarshalAs(UnmanagedType.BStr)] string MimeType);
        /// <summary>
        /// HWndOwner is a 32-bit int, so a window handle must fit in that width. hProcess is an
        /// Optional out parameter with a declared default of 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(24)]
        public virtual extern void Explore([In][MarshalAs(UnmanagedType.BStr)] string URL, [In] int HWndOwner, [Optional][DefaultParameterValue(0)] out int hProcess);
        /// <summary>
        /// FHidden only hides this member in type library browsers; managed code can still call it.
        /// Flags defaults to UploadDefault.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(25)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void DWUpload([In][MarshalAs(UnmanagedType.BStr)] string Criteria, [In][MarshalAs(UnmanagedType.BStr)] string Source, [In][MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In] int Sync = -1, [In] UploadFlags Flags = UploadFlags.UploadDefault);
        /// <summary>
        /// Both parameters are optional: Flags defaults to FolderDefault and SubDir to "". The
        /// result is a path string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(26)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string LocalCacheFolder([In] FolderFlags Flags = FolderFlags.FolderDefault, [In][MarshalAs(UnmanagedType.BStr)] string SubDir = "");
        /// <summary>
        /// Only ShortcutFile and Target are required. IconIndex is a 16-bit short, and a string
        /// comes back as the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(29)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CreateShortcut([In][MarshalAs(UnmanagedType.BStr)] string ShortcutFile, [In][MarshalAs(UnmanagedType.BStr)] string Target, [In][MarshalAs(UnmanagedType.BStr)] string Args = "", [In][MarshalAs(UnmanagedType.BStr)] string IconFile = "", [In] short IconIndex = 0, [In][MarshalAs(UnmanagedType.BStr)] string Description = "");
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(30)]
        public virtual extern void Initialise([In][MarshalAs(UnmanagedType.Interface)] IDASDataset DWDataset, [In][MarshalAs(UnmanagedType.BStr)] string sCategroy, [In] int Sync = -1);
        /// <summary>
        /// Criteria is required. When omitted, Rendition defaults to "" and Sync to -1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(31)]
        public virtual extern void DWDelete([In][MarshalAs(UnmanagedType.BStr)] string Criteria, [In][MarshalAs(UnmanagedType.BStr)] string Rendition = "", [In] int Sync = -1);
        /// <summary>
        /// Looks up a DWTask by integer TaskID and returns it as an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(32)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWTask QueryTask([In] int TaskID, [In] int Sync = -1);
        /// <summary>
        /// Reports its results through the two out ints rnSize and rnChecksum rather than a return
        /// value. In COM interop, bNotFoundOK marshals as a VARIANT_BOOL by default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(33)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void GetFileHeaderInfo([In][MarshalAs(UnmanagedType.BStr)] string sCriteria, [In][MarshalAs(UnmanagedType.BStr)] string sRendition, [Out] out int rnSize, [Out] out int rnChecksum, [In] bool bNotFoundOK = false);
        /// <summary>
        /// Key is required. If Default is omitted, the string "0" is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetSetting([In][MarshalAs(UnmanagedType.BStr)] string Key, [In][MarshalAs(UnmanagedType.BStr)] string Default = "0");
        /// <summary>
        /// The bytes come back as an object marshaled from a VARIANT, so its managed type is set by
        /// what the COM side places in it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(35)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object ReadBytes([In][MarshalAs(UnmanagedType.BStr)] string FileName);
        /// <summary>
        /// Bytes is marshaled as a VARIANT from whatever object is passed. A BSTR comes back as the
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(36)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string WriteBytes([In][MarshalAs(UnmanagedType.BStr)] string FileName, [In][MarshalAs(UnmanagedType.Struct)] object Bytes);
        /// <summary>
        /// Takes no input and returns a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(38)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save();
        /// <summary>
        /// Takes a SessionId string and returns a bool. bDestroySaved is true when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(39)]
        public virtual extern bool Load([In][MarshalAs(UnmanagedType.BStr)] string SessionId, [In] bool bDestroySaved = true);
        /// <summary>
        /// All three parameters are optional: Cmd defaults to MonDefault, Param to "", and vVal
        /// arrives as a missing-parameter VARIANT. The result is an untyped VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(40)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object FileMonitor([In][Optional][DefaultParameterValue(FileMonitorCmds.MonDefault)] FileMonitorCmds Cmd, [In][MarshalAs(UnmanagedType.BStr)][Optional][DefaultParameterValue("")] string Param, [In][Optional][MarshalAs(UnmanagedType.Struct)] object vVal);
        /// <summary>
        /// Compares a local file path and a rendition name and returns a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(42)]
        public virtual extern bool CacheFilesSynced([In][MarshalAs(UnmanagedType.BStr)] string sLocalFile, [In][MarshalAs(UnmanagedType.BStr)] string sRendition);
        /// <summary>
        /// Returns a raw IUnknown as object, so callers must cast it to the interface they expect;
        /// the cast performs a QueryInterface. Every parameter has a default, including hwndParent
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(43)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object DlgSelect([In] int hwndParent = 0, [In][MarshalAs(UnmanagedType.BStr)] string Caption = "", [In] DlgFlags Flags = DlgFlags.DlgDefault, [In][MarshalAs(UnmanagedType.BStr)] string ViewFilter = "", [In][MarshalAs(UnmanagedType.BStr)] string DocsFilter = "");
        /// <summary>
        /// Sends DocIDs and Rend as strings. Priority and Flags default to RendPriorityDefault and
        /// RendDefault, and a DWRenderingRequestManager interface comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(44)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWRenderingRequestManager RequestRendition([In][MarshalAs(UnmanagedType.BStr)] string DocIDs, [In][MarshalAs(UnmanagedType.BStr)] string Rend, [In] RendServerPriority Priority = RendServerPriority.RendPriorityDefault, [In] RequestRenditionFlags Flags = RequestRenditionFlags.RendDefault);
        /// <summary>
        /// Takes an integer RenditionID and returns the same DWRenderingRequestManager interface
        /// type as RequestRendition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(45)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DWRenderingRequestManager RequestRenditionStatus([In] int RenditionID);
        /// <summary>
        /// Cmd is required and Params defaults to "".
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(47)]
        public virtual extern void DASClientCommand([In] DASClientCmdType Cmd, [In][MarshalAs(UnmanagedType.BStr)] string Params = "");
        /// <summary>
        /// Has no MarshalAs, so PrintTaskStatus crosses the boundary under that type's default
        /// marshaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(48)]
        public virtual extern PrintTaskStatus GetPrintStatus([In] int TaskID);
    }

    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("96325479-06B5-46D9-ACDB-5D28E8FA2D0F")]
    public partial class DWClassClass : IDWClass, DWClass, IDASRecord
    {
        /// <summary>
        /// The custom marshaler turns the COM enumerator into a System.Collections.IEnumerator.
        /// This lets foreach run over a DWClassClass, with each element typed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        /// <summary>
        /// SpecialName marks this as a property setter accessor. Index is a VARIANT, so the COM
        /// side decides which index types it accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_Field([In][MarshalAs(UnmanagedType.Struct)] object Index, [In][MarshalAs(UnmanagedType.Interface)] DASField ppItem);
        /// <summary>
        /// Reads a field by name as an untyped VARIANT. The typed getters that follow return int,
        /// string, bool or DateTime for the same name.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_FieldValue([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Writes a field by name, with pVal converted to a VARIANT from its runtime type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern void set_FieldValue([In][MarshalAs(UnmanagedType.BStr)] string Name, [In][MarshalAs(UnmanagedType.Struct)] object pVal);
        /// <summary>
        /// Returns the named field as a 32-bit int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern int get_FieldValueLong([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Returns the named field as a BSTR converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_FieldValueString([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Returns the named field as a bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern bool get_FieldValueBool([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// Returns the named field as a DateTime, which COM interop converts from an OLE DATE by
        /// default.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        public virtual extern DateTime get_FieldValueDate([In][MarshalAs(UnmanagedType.BStr)] string Name);
        /// <summary>
        /// FRestricted and FHidden only affect how type library tools present this member; it stays
        /// callable from managed code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField GetFieldFromDefinition([In][MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);
        /// <summary>
        /// sName and Field go to the COM object; nothing is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void InsertField([In][MarshalAs(UnmanagedType.BStr)] string sName, [In][MarshalAs(UnmanagedType.Interface)] DASField Field);
        /// <summary>
        /// Property getter indexed by an int rather than a name, returning a DASField interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASField get_DisplayField([In] int Index);
        /// <summary>
        /// Both counts are unsigned 32-bit values. RemoveChildRef below takes the same pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        /// <summary>
        /// bDoTopLevel is declared as uint, not bool, so callers pass a number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);
        /// <summary>
        /// Takes no arguments and returns nothing. It is restricted and hidden like GetRef below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void ReleaseNoDelete();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void GetRef();
        /// <summary>
        /// Returns an IDASRecord interface, wrapped for managed use, from the COM object's copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Copy();
    }
}
