/*
 * Declares COM interop bindings through which .NET code calls a native component's file,
 * application, connection, dataset, field and key-definition objects, plus two enumerations. Every
 * interface is a ComImport dual interface: calls go through the COM vtable, each string crosses as
 * a BSTR, and each DispId gives the member's IDispatch identity for late-bound callers. The
 * interfaces return one another's types, so an application object yields sessions and a dataset
 * yields records and copies of itself. No member has a managed body; the runtime forwards each
 * call to the native object.
 */
namespace LUILib
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("4E9A17F2-B11D-4032-9956-0706419D138A")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface IADIFile
    {
        /// <summary>
        /// Member order here and in every interface below must not change. With no InterfaceType
        /// attribute, the runtime treats each interface as dual and maps its methods, in the order
        /// written, to the vtable slots after IDispatch's seven. Reordering or inserting members
        /// would call the wrong native function.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string sPath);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Save([In, MarshalAs(UnmanagedType.BStr)] string sPath);
    }

    /// <summary>
    /// Unlike the other interfaces, this one lacks FNonExtensible, so its IDispatch side may answer
    /// to names beyond those declared here.
    /// </summary>
    [ComImport, Guid("FE90FACF-044A-4A55-A543-83E0F5275366"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface IDASApplication
    {
        /// <summary>
        /// This getter and the setter below share DispId 3, which makes them one COM property
        /// indexed by AppProperties. They appear as two methods because C# cannot declare a named
        /// property that takes a parameter. The getter must stay ahead of the setter to keep vtable
        /// order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string get_Property([In] AppProperties Prop);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void set_Property([In] AppProperties Prop, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
        /// <summary>
        /// With the defaults, hwndParent 0 passes a null window handle, and the empty strings and
        /// DlgDefault go to the component unchanged.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        DASSession DlgLogon([In] int hwndParent = 0, [In, MarshalAs(UnmanagedType.BStr)] string Caption = "", [In, MarshalAs(UnmanagedType.BStr)] string Session = "", [In] DlgFlags Flags = DlgFlags.DlgDefault);
        /// <summary>
        /// The optional values are given through attributes because Pwd is a ref parameter. Pwd is
        /// marshaled in both directions, so any value the component writes is copied back into the
        /// caller's variable.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool DlgPassword([In, Optional, DefaultParameterValue(0)] int hwndParent, [Optional, DefaultParameterValue(""), In, Out, MarshalAs(UnmanagedType.BStr)] ref string Pwd, [In, MarshalAs(UnmanagedType.BStr)] string Prompt = "", [In] DlgFlags Flags = DlgFlags.DlgDefault);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void RunSessionConfig([In, MarshalAs(UnmanagedType.BStr)] string Params = "", [In] bool bWait = false);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        void WriteLog([In, MarshalAs(UnmanagedType.BStr)] string LogText, [In] LogLevels Level = LogLevels.LogInfo);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        int GetLockCount();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        int OpenHttpSession();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        void CloseHttpSession();
        /// <summary>
        /// All three strings are in/out, so the caller must pass variables, and whatever the
        /// component writes into them is copied back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DASSession GetDASSession([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Session, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string User, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Pwd, [In] AppSessionFlags Flags = AppSessionFlags.AppSessionDefault);
        /// <summary>
        /// Same shape as GetDASSession, but MarshalAs Struct passes each argument as a VARIANT. A
        /// caller can therefore supply any value a VARIANT holds, or omit the argument, and still
        /// receive values written back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        DASSession GetDASSession2([In, Optional, Out, MarshalAs(UnmanagedType.Struct)] ref object Session, [In, Optional, Out, MarshalAs(UnmanagedType.Struct)] ref object User, [In, Optional, Out, MarshalAs(UnmanagedType.Struct)] ref object Pwd, [In] AppSessionFlags Flags = AppSessionFlags.AppSessionDefault);
        /// <summary>
        /// FHidden only hides this method from type browsers; it stays callable through the vtable
        /// and by DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [DispId(15)]
        bool GetSessionInfo([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pServer, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pUsername, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pPassword, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pSessionId);
        [DispId(16)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool StartDASClient();
    }

    [Guid("933082AC-1FE0-4191-AF5E-1A8E424EB1F8"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface IDASConnection
    {
        /// <summary>
        /// The getter and setter share DispId 12 as one COM property. The value crosses as a
        /// SAFEARRAY of BSTR. The setter takes the array by ref, matching the native signature.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)]
        string[] get_AcceptTypes();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void set_AcceptTypes([In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] ref string[] pVal);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Download([In, MarshalAs(UnmanagedType.BStr)] string Destination);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x15)]
        void Get();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x17)]
        void Cancel();
        /// <summary>
        /// Data carries no direction attribute, so it is marshaled in only, as a VARIANT. Any type
        /// a VARIANT can hold may be passed.
        /// </summary>
        [DispId(0x18)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Post([MarshalAs(UnmanagedType.Struct)] object Data, [MarshalAs(UnmanagedType.BStr)] string Headers);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x19)]
        void Upload([In, MarshalAs(UnmanagedType.BStr)] string File);
        [DispId(0x1a)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Authorise();
        /// <summary>
        /// Omitting the argument sends true.
        /// </summary>
        [DispId(0x1b)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SendRequest([In] bool bGetXML = true);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x21)]
        void UrlAppend([In, MarshalAs(UnmanagedType.BStr)] string Part);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x22)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string CreateAuthenticationHeader();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x23)]
        void UsePostFormData([MarshalAs(UnmanagedType.Interface)] PostFormData pPFD);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x24)]
        void AddAuthenticationHeader([In, MarshalAs(UnmanagedType.BStr)] string Header);
    }

    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport, Guid("85EDD5A1-DFEE-41E3-90B4-10CC00482866")]
    public interface IDASDataset : IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard new-enumerator ID. The custom marshaler wraps the native
        /// IEnumVARIANT as an IEnumerator, so foreach over the dataset works. The new keyword
        /// replaces IEnumerable.GetEnumerator with this marshaled version.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        new IEnumerator GetEnumerator();
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDASRecord Find([In] int ID);
        /// <summary>
        /// Members flagged FHidden and FRestricted, like this one and the reference and cleanup
        /// methods below, are hidden from browsers and not exposed to macro and scripting clients.
        /// .NET callers can still reach them through the vtable.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDASRecord New();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        void Remove([In] int lItem);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x10)]
        void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
        /// <summary>
        /// All three parameters are optional. Flags falls back to SaveDefault and Item to 0.
        /// PostFormData is an in/out VARIANT, so the component can hand an object back through it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(0x11)]
        string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
        /// <summary>
        /// The defaults give an empty Command and PreQuery, SaveDefault, Item 0 and Sync -1. The
        /// Sync default matches the one on Refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x13)]
        void Update([In, MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In, MarshalAs(UnmanagedType.BStr)] string PreQuery = "");
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
        void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x16)]
        void Refresh([In] int Sync = -1);
        /// <summary>
        /// The record is passed by ref in both directions, so after the call the caller's variable
        /// holds whatever reference the component leaves in it.
        /// </summary>
        [DispId(0x17)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x18)]
        void Reset();
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall), DispId(0x19)]
        void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [DispId(0x1a)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [DispId(0x1b)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(0x1c)]
        void ReleaseNoDelete();
        [DispId(0x1d), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        void GetRef();
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IDASDataset Copy();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(0x1f)]
        void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x22), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }

    /// <summary>
    /// DefaultMember names Value as the default member for reflection and late-bound access.
    /// </summary>
    [Guid("4766DED5-7ECB-4597-8C78-7AC4DE918F03"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible), ComImport, System.Reflection.DefaultMember("Value")]
    public interface IDASField
    {
        [DispId(7)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), MethodImpl(MethodImplOptions.InternalCall)]
        void AddChildRef([In] uint nChildren, [In] uint nRefs);
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted), DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
        void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void Cleanup([In] uint bDoTopLevel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void ReleaseNoDelete();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11), TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        void GetRef();
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IsToken();
    }

    /// <summary>
    /// Beyond what it inherits, this interface exposes only enumeration. It uses the same DispId -4
    /// marshaler as IDASDataset, so foreach works here too.
    /// </summary>
    [ComImport, Guid("E728A924-3B11-4F3A-AE5A-4993F643D790"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IDASKeyDef : IEnumerable
    {
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// The Guid gives the enum a fixed type-library identity. The enum is not marked [Flags], so
    /// callers combine values by casting.
    /// </summary>
    [Guid("3690ECE2-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum FolderFlags
    {
        /// <summary>
        /// This name and FolderNameOnly share 0. Converting 0 back to a name with ToString may
        /// yield either one.
        /// </summary>
        FolderDefault = 0,
        FolderNameOnly = 0,
        FolderCreate = 1,
        FolderDelete = 2,
        /// <summary>
        /// 3 has the same bits as FolderCreate | FolderDelete, which is 1 | 2.
        /// </summary>
        FolderDeleteContents = 3
    }

    /// <summary>
    /// The low byte selects the rendition type, and higher bits carry modifiers. For example,
    /// RendPDF | RendNew is 0x1000001, and masking it with RendTypeMask (0xff) gives 1, which is
    /// RendPDF.
    /// </summary>
    [Guid("3690ECE9-AAE0-4F8B-A5A4-53AB9E9BD9F7")]
    public enum GetRenditionFlags
    {
        RendOriginal = 0,
        [TypeLibVar(TypeLibVarFlags.FHidden)]
        RendTypeMask = 0xff,
        /// <summary>
        /// RendWorking (0x10000000) and RendNew (0x1000000) are different single bits. Both lie
        /// above the 0xff mask, so they never collide with a type value.
        /// </summary>
        RendWorking = 0x10000000,
        RendNew = 0x1000000,
        RendPDF = 1,
        RendImage = 2
    }
}
