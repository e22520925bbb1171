/*
 * Declares the COM interop surface of the LUILib type library. It contains one creatable class for
 * building form posts, a set of dual dispatch interfaces for pages, views, users, settings, XML
 * trees, rendering and tasks, and the integer enums their methods take. No managed state lives
 * here: every call goes through the runtime straight to the COM object, matched by DispId.
 * Collection interfaces expose DispId -4 as an enumerator so C# foreach works on them. Optional
 * parameters carry default values in their declarations, so callers may omit trailing arguments.
 */
namespace LUILib {
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Collections;

    /// <summary>
    /// Because of ComImport, `new PostFormDataClass()` creates the COM object registered under this
    /// Guid. ClassInterfaceType.None means no class interface is generated, so calls go through the
    /// implemented interfaces. The extern methods use the same DispIds (2–5) as IPostFormData, so
    /// each one maps onto the same dispatch member.
    /// </summary>
    [ComImport()]
    [Guid("425FE1C6-D293-4257-84BD-4EE1894704DD")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class PostFormDataClass : IPostFormData, PostFormData {
        
        /// <summary>
        /// An InternalCall extern has no managed body. The runtime forwards the call to the COM
        /// object, so no C# code runs between caller and server.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Name and Data are required. FileName, ContentType and EncodingType default to empty
        /// BSTRs and bMain defaults to false, so a call with two arguments sends ("name", "data",
        /// "", "", "", false).
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void AddPart([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), MarshalAs(UnmanagedType.BStr)] string Data, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string FileName, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string ContentType, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string EncodingType, [In(), Optional()] [DefaultParameterValue(false)] bool bMain);
        
        /// <summary>
        /// The header text comes back as a BSTR that the marshaler turns into a managed string and
        /// then frees. The caller gets an ordinary string with nothing to release.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void GetPostHeaders([MarshalAs(UnmanagedType.BStr)] out string Headers);
        
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT. The runtime type of Data
        /// depends on what the server puts in it, so callers must test it before casting.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void GetPostData([MarshalAs(UnmanagedType.Struct)] out object Data);
    }
    
    /// <summary>
    /// Parameterised properties such as FileName(Type) cannot be C# properties, so they appear as
    /// get_/set_ methods taking the FileFlags argument. Omitted arguments default to FileDefault.
    /// </summary>
    [ComImport()]
    [Guid("EF365DF7-CA26-4EC0-A84A-B708FA42FFC7")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWPage {
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_FileName([In()] FileFlags Type = FileFlags.FileDefault);
        
        /// <summary>
        /// It shares DispId 6 with get_FileName: both are the get and put halves of one dispatch
        /// property. The value argument comes last, after the optional Type.
        /// </summary>
        [DispId(6)]
        void set_FileName([In(), Optional()] [DefaultParameterValue(FileFlags.FileDefault)] FileFlags Type, [In(), MarshalAs(UnmanagedType.BStr)] string pVal);
        
        [DispId(7)]
        int get_FileSize([In()] FileFlags Type = FileFlags.FileDefault);
        
        [DispId(8)]
        System.DateTime get_DateModified([In()] FileFlags Type = FileFlags.FileDefault);
        
        [DispId(9)]
        int get_CheckSum([In()] FileFlags Type = FileFlags.FileDefault);
        
        [DispId(10)]
        bool get_IsNew([In()] FileFlags Type = FileFlags.FileDefault);
        
        /// <summary>
        /// Calling with no arguments sends Path "" and Rendition "", DownloadFlags.DownloadDefault
        /// and Sync -1. The result is returned as a managed string converted from a BSTR.
        /// </summary>
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Download([In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string Path, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string Rendition, [In()] DownloadFlags Flags = DownloadFlags.DownloadDefault, [In()] int Sync = -1);
        
        /// <summary>
        /// When Type is omitted, the server receives the literal "base64".
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Encode([In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("base64")] string Type);
        
        /// <summary>
        /// Sync is a plain int that defaults to -1, the same default as Download.
        /// </summary>
        [DispId(14)]
        void Upload([In()] int Sync = -1);
        
        [DispId(18)]
        void UpdatePropertiesFromLocal([In()] bool UpdateName = false);
        
        /// <summary>
        /// Only ShortcutFile is required. IconIndex is a 16-bit short defaulting to 0, and Type is
        /// the last argument, defaulting to FileDefault.
        /// </summary>
        [DispId(19)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateShortcut([In(), MarshalAs(UnmanagedType.BStr)] string ShortcutFile, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string IconFile, [In()] [Optional()] [DefaultParameterValue(((short)(0)))] short IconIndex, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string Description, [In()] [Optional()] [DefaultParameterValue(FileFlags.FileDefault)] FileFlags Type);
        
        /// <summary>
        /// The field value arrives as a VARIANT mapped to object, so its CLR type varies with the
        /// field named by sName.
        /// </summary>
        [DispId(20)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object get_DocumentField([In(), MarshalAs(UnmanagedType.BStr)] string sName);
    }
    
    /// <summary>
    /// Items are reached only by enumeration; this interface declares no indexer or count.
    /// </summary>
    [ComImport()]
    [Guid("16DBE9F7-5758-4797-BA28-9A7CE2415069")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IXMLTrees : IEnumerable {
        
        /// <summary>
        /// DispId -4 is the standard new-enum member. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and `new` hides IEnumerable.GetEnumerator with this
        /// marshalled version so foreach yields each item as object.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// FRestricted and FHidden keep Add out of type browsers and scripting views, but the
        /// method can still be called from C# through this declaration.
        /// </summary>
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void Add([In(), MarshalAs(UnmanagedType.Interface)] XMLTree pTree);
    }
    
    /// <summary>
    /// Both members take an XMLTree interface pointer, passed by reference through the interface
    /// marshaler, and return nothing. Any output must therefore be read back from the objects
    /// involved.
    /// </summary>
    [ComImport()]
    [Guid("69DDAD4F-E1D2-45EF-B1B4-E1AE147BB949")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWRenderingRequestManager {
        
        [DispId(2)]
        void ParseXML([In(), MarshalAs(UnmanagedType.Interface)] XMLTree pXML);
        
        [DispId(4)]
        void GetDocumentStatuses([In(), MarshalAs(UnmanagedType.Interface)] XMLTree pXML);
    }
    
    [ComImport()]
    [Guid("1A68443F-75B1-4F3F-A580-DC8A94BB46FA")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWRenderingStatuses : IEnumerable {
        
        /// <summary>
        /// It uses the same enumerator marshalling as the other collections, so the items arrive as
        /// objects that must be cast to the status type.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        [DispId(2)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        void Add([In(), MarshalAs(UnmanagedType.Interface)] DWRenderingStatus pItem);
    }
    
    /// <summary>
    /// FHidden hides the interface in type browsers. PostFormDataClass reaches the same members
    /// through matching DispIds 2–5.
    /// </summary>
    [ComImport()]
    [Guid("6B12949D-5813-4393-B86F-F18B7B00E79F")]
    [TypeLibType(((short)(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IPostFormData {
        
        [DispId(2)]
        void Reset();
        
        [DispId(3)]
        void AddPart([In(), MarshalAs(UnmanagedType.BStr)] string Name, [In(), MarshalAs(UnmanagedType.BStr)] string Data, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string FileName, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string ContentType, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("")] string EncodingType, [In(), Optional()] [DefaultParameterValue(false)] bool bMain);
        
        [DispId(4)]
        void GetPostHeaders([MarshalAs(UnmanagedType.BStr)] out string Headers);
        
        [DispId(5)]
        void GetPostData([MarshalAs(UnmanagedType.Struct)] out object Data);
    }
    
    /// <summary>
    /// These values are sequential states, not bit flags, so they should be compared, not combined.
    /// TaskNotFound is -1, outside the 0–4 range of real states.
    /// </summary>
    [Guid("3690ECD6-AADF-4F8A-A6B4-53AB9EABD9F7")]
    public enum PrintTaskStatus {
        
        TaskNotFound = -1,
        
        TaskWaiting = 0,
        
        TaskPrinting = 1,
        
        TaskError = 2,
        
        TaskCancelled = 3,
        
        TaskCompleted = 4,
    }
    
    [ComImport()]
    [Guid("190ABA71-B9AA-45C2-A87B-D6ADD9536253")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWSettings : IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// The values are not contiguous (1, 2, 7, 101, 103). Casting another int to LogLevels succeeds
    /// without error and yields an unnamed member.
    /// </summary>
    [Guid("3690ECE1-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum LogLevels {
        
        LogError = 1,
        
        LogWarning = 2,
        
        LogInfo = 7,
        
        LogDebug = 101,
        
        LogDebugData = 103,
    }
    
    [ComImport()]
    [Guid("FAEA4511-FDFE-4769-B2FF-0A1CBE1B0EAC")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWUsers : IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }
    
    /// <summary>
    /// Most members are single bits and combine with OR. For example, QueryDefinitionOnly |
    /// QueryNoLimit is 5, and QueryNoAppendXMLToURL | QueryNoValidateURL is 3072. The enum has no
    /// [Flags] attribute, so ToString on a combination prints the number.
    /// </summary>
    [Guid("3690ECDD-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum QueryFlags {
        
        QueryDefault = 0,
        
        QueryDefinitionOnly = 1,
        
        /// <summary>
        /// FHidden keeps this member out of type browsers, but it can still be passed like any
        /// other bit.
        /// </summary>
        [TypeLibVar(((short)(TypeLibVarFlags.FHidden)))]
        QueryIgnoreSubLevels = 2,
        
        QueryNoLimit = 4,
        
        QueryCatNotInURL = 256,
        
        [TypeLibVar(((short)(TypeLibVarFlags.FHidden)))]
        QueryNewRecForSubLevels = 512,
        
        QueryNoAppendXMLToURL = 1024,
        
        QueryNoValidateURL = 2048,
        
        /// <summary>
        /// This is bit 24 (16777216), the same value as SaveFlags.UpdatePrivilegedMode.
        /// </summary>
        QueryPrivilegedMode = 16777216,
        
        // The names the DAS client (034) uses; this library has no per-record query flag, so dasQueryEach adds none.
        dasQueryGetDefn = QueryDefinitionOnly,
        
        /// <summary>
        /// Because several names share a value here (0 and 1 each have two), Enum.ToString or
        /// Enum.GetName on that value may return either name.
        /// </summary>
        dasQueryEach = QueryDefault,
    }
    
    /// <summary>
    /// RendWait is the only non-zero bit, so the only possible values are 0 and 1.
    /// </summary>
    [Guid("3690ECE9-AADF-4F8B-A5A4-53AB9E9BD9F7")]
    public enum RequestRenditionFlags {
        
        RendDefault = 0,
        
        RendWait = 1,
    }
    
    [ComImport()]
    [Guid("A82D4380-0751-4063-B21E-2FD033B4B29C")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWView : IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// PreQuery uses C# default syntax instead of [Optional], which compiles to the same
        /// optional metadata. A bare Update() therefore sends SaveNoSubLevels (32), -1 and "".
        /// </summary>
        [DispId(6)]
        void Update([In()] SaveFlags Flags = SaveFlags.SaveNoSubLevels, [In()] int Sync = -1, [In(), MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        
        /// <summary>
        /// It returns a new DWLevel interface pointer from the server.
        /// </summary>
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DWLevel New();
        
        /// <summary>
        /// Hidden from type browsers. It removes by integer position, not by object.
        /// </summary>
        [DispId(10)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void Remove([In()] int lItem);
    }
    
    /// <summary>
    /// This type is not enumerable. Entries are read one at a time through the int-indexed get_
    /// accessors, and Retrieve and Retrieve2 take the session object and return an int.
    /// </summary>
    [ComImport()]
    [Guid("6582B151-9978-4601-BE2B-0A0273AFA5EC")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWViewList {
        
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Name([In()] int Index);
        
        [DispId(3)]
        int Retrieve([In(), MarshalAs(UnmanagedType.Interface)] DASSession pSession);
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Display([In()] int Index);
        
        /// <summary>
        /// bAll defaults to false, so Retrieve2(session) sends false.
        /// </summary>
        [DispId(5)]
        int Retrieve2([In(), MarshalAs(UnmanagedType.Interface)] DASSession pSession, [In()] bool bAll = false);
        
        [DispId(6)]
        int get_IndexNo([In()] int Index);
        
        [DispId(7)]
        int get_ViewNo([In()] int Index);
    }
    
    /// <summary>
    /// The values are sequential selectors from 0 to 4, not flags. Each one picks a single server
    /// property.
    /// </summary>
    [Guid("3690ECE5-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum ServerProperties {
        
        ServerAppIni = 0,
        
        ServerSessionIni = 1,
        
        ServerSessionSection = 2,
        
        ServerLoginReadOnly = 3,
        
        ServerSessionNo = 4,
    }
    
    [Guid("3690ECE3-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum RefreshFlags {
        
        RefreshCurrent = 0,
        
        RefreshLatest = 1,
    }
    
    /// <summary>
    /// The values are exclusive choices, not bits. StartMonitorYes is -1, which has every bit set
    /// in two's complement, so OR-ing it with anything yields -1. Likewise 3 equals 1 | 2, so the
    /// cache-check values cannot be combined.
    /// </summary>
    [Guid("3690ECE8-AADF-4F8B-A5A4-53AB9E9BD9F7")]
    public enum StartMonitorFlags {
        
        StartMonitorNo = 0,
        
        StartMonitorYes = -1,
        
        StartMonitorNoCacheCheck = 1,
        
        StartMonitorSingleCacheCheck = 2,
        
        StartMonitorContinuousCacheCheck = 3,
    }
    
    [ComImport()]
    [Guid("B308ACBD-CD95-4726-A209-CD25313BC9D8")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IXMLTree {
        
        /// <summary>
        /// If RootLevel is omitted, the server receives the literal "*".
        /// </summary>
        [DispId(1)]
        void Load([In(), MarshalAs(UnmanagedType.BStr)] string XMLData, [In(), Optional(), MarshalAs(UnmanagedType.BStr)] [DefaultParameterValue("*")] string RootLevel);
        
        [DispId(6)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Save();
        
        /// <summary>
        /// Each call returns one attribute's name as a string and its value as a VARIANT-backed
        /// object, selected by n. AttributeCount gives the number of attributes to loop over.
        /// </summary>
        [DispId(7)]
        void Attribute([In()] int n, [MarshalAs(UnmanagedType.BStr)] out string pName, [MarshalAs(UnmanagedType.Struct)] out object pVal);
        
        [DispId(8)]
        int AttributeCount();
    }
    
    /// <summary>
    /// The numbers run opposite to the names: High is 1, Medium is 2 and Low is 3, so ascending
    /// numeric order goes from high to low priority, with Default 0 before all of them.
    /// </summary>
    [Guid("3690ECE1-AADF-4F8B-A5A4-53AB9E9BD9F7")]
    public enum RendServerPriority {
        
        RendPriorityDefault = 0,
        
        RendPriorityHigh = 1,
        
        RendPriorityMedium = 2,
        
        RendPriorityLow = 3,
    }
    
    [ComImport()]
    [Guid("6B8576CA-6588-4780-BF38-1AFCCAE342F6")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWTask {
        
        /// <summary>
        /// In COM interop, bool marshals by default as VARIANT_BOOL, so any non-zero value from the
        /// server comes back as true.
        /// </summary>
        [DispId(3)]
        bool CompleteTask();
    }
    
    [ComImport()]
    [Guid("751B1124-1320-4C48-A207-F84F75C491F9")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWViews : IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Add takes the view as an interface pointer, while Remove takes an integer position.
        /// </summary>
        [DispId(2)]
        void Add([In(), MarshalAs(UnmanagedType.Interface)] DWView DWView);
        
        [DispId(3)]
        void Remove([In()] int Item);
    }
    
    [ComImport()]
    [Guid("C01AE2EA-A90D-4396-A0B6-D9AE1B8CEBE0")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWUser {
        
        /// <summary>
        /// Both outputs are SAFEARRAYs marshalled as System.Array. Their element type and bounds
        /// come from the server, so callers should use GetLowerBound and GetUpperBound and cast
        /// each element.
        /// </summary>
        [DispId(3)]
        void MyGroups(out System.Array UserNames, out System.Array UserIDs);
    }
    
    /// <summary>
    /// The members are single bits. IsDirtyFieldData | IsDirtyChildren is 5, and IsDirtyDefault 0
    /// sets none of them.
    /// </summary>
    [Guid("3690ECDF-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum IsDirtyFlags {
        
        IsDirtyDefault = 0,
        
        IsDirtyFieldData = 1,
        
        IsDirtyFiles = 2,
        
        IsDirtyChildren = 4,
    }
    
    [ComImport()]
    [Guid("4D150F9F-FBCB-43AB-A11F-555EF3CA82CB")]
    [TypeLibType(((short)(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)))]
    public interface IDWPages : IEnumerable {
        
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
        
        /// <summary>
        /// Both New and Add return the created DWPage interface. Add takes a file path string as
        /// its only argument.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DWPage New();
        
        [DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DWPage Add([In(), MarshalAs(UnmanagedType.BStr)] string File);
        
        [DispId(5)]
        [TypeLibFunc(((short)(64)))]
        void Remove([In()] int lItem);
    }
    
    /// <summary>
    /// Most members are single bits and combine with OR. The low ones control the save output, the
    /// Update ones sit at bits 20–22 and 24, and the hidden XSaveTempSubsOnly is bit 28.
    /// </summary>
    [Guid("3690ECDE-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum SaveFlags {
        
        SaveDefault = 0,
        
        SaveDirtyOnly = 1,
        
        SaveDWFieldNames = 2,
        
        SaveVolumesWrap = 4,
        
        SaveIdsOnly = 8,
        
        SaveNoHeader = 16,
        
        /// <summary>
        /// This is the default Flags value of IDWView.Update.
        /// </summary>
        SaveNoSubLevels = 32,
        
        SaveNoVolumesWrap = 64,
        
        SaveNoOtherSubLevels = 128,
        
        SaveNoTabs = 256,
        
        SaveNoCR = 512,
        
        SaveNoLF = 1024,
        
        /// <summary>
        /// 3840 is 256 + 512 + 1024 + 2048, so this composite sets SaveNoTabs, SaveNoCR and
        /// SaveNoLF plus bit 2048, which has no name of its own in this enum.
        /// </summary>
        SaveNoWhitespace = 3840,
        
        SaveNoEmptyFields = 4096,
        
        UpdateNoDraftCheck = 1048576,
        
        UpdateNoAttachments = 2097152,
        
        UpdateLockChildrenDirectly = 4194304,
        
        /// <summary>
        /// It has the same value as QueryFlags.QueryPrivilegedMode (bit 24).
        /// </summary>
        UpdatePrivilegedMode = 16777216,
        
        [TypeLibVar(((short)(TypeLibVarFlags.FHidden)))]
        XSaveTempSubsOnly = 268435456,
        
        // The names the DAS client (034) uses; this library has no audit flag, so dasAuditNone adds none.
        dasSaveNone = SaveDefault,
        
        /// <summary>
        /// SaveDefault, dasSaveNone and dasAuditNone all equal 0, so passing any of them sends no
        /// bits.
        /// </summary>
        dasAuditNone = SaveDefault,
    }
}
