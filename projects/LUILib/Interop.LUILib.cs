#pragma warning disable 1591

namespace LUILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>DASApplicationClass CoClass</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("6F3DAE0A-9C31-44B8-AC8F-4BCFDBBE9953")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LUILib._IDASApplicationEvents\0\0")]
    [ComImport]
    public class DASApplicationClass : IDASApplication, DASApplication, _IDASApplicationEvents_Event
    {
        /// <summary>
        /// Getter half of an indexed property keyed by AppProperties. SpecialName and the DispId 3
        /// it shares with set_Property make the two methods one dispatch property. The BSTR result
        /// arrives as a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Property([In] AppProperties Prop);

        /// <summary>
        /// Setter half of the DispId 3 property. pVal is sent as a BSTR under the key Prop, and
        /// get_Property with the same key reads that property back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(3)]
        public virtual extern void set_Property([In] AppProperties Prop, [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        /// <summary>
        /// Every argument is optional; omitted ones go out as hwndParent 0, empty Caption and
        /// Session strings, and DlgFlags.DlgDefault. The DASSession result arrives as a COM
        /// interface pointer wrapped in a runtime callable wrapper.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASSession DlgLogon([In, Optional, DefaultParameterValue(0)] int hwndParent, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Caption, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Session, [In, Optional, DefaultParameterValue(DlgFlags.DlgDefault)] DlgFlags Flags);

        /// <summary>
        /// Pwd is in/out: the caller's string goes in as a BSTR, and whatever the COM object leaves
        /// there is copied back into the caller's variable after the call. The bool result is
        /// converted from a COM VARIANT_BOOL.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool DlgPassword([In, Optional, DefaultParameterValue(0)] int hwndParent, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string Pwd, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Prompt, [In, Optional, DefaultParameterValue(DlgFlags.DlgDefault)] DlgFlags Flags);

        /// <summary>
        /// Both arguments are optional and default to an empty Params string and bWait false, so
        /// RunSessionConfig() with no arguments sends exactly those.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(6)]
        public virtual extern void RunSessionConfig([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Params, [In, Optional, DefaultParameterValue(false)] bool bWait);

        /// <summary>
        /// LogText is required; Level falls back to LogLevels.LogInfo when it is omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern void WriteLog([In, MarshalAs(UnmanagedType.BStr)] string LogText, [In, Optional, DefaultParameterValue(LogLevels.LogInfo)] LogLevels Level);

        /// <summary>
        /// The 32-bit count comes straight from the COM object on each call, and nothing is cached
        /// on the managed side.
        /// </summary>
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetLockCount();

        /// <summary>
        /// The int result is passed through unchanged; the COM object decides what it means.
        /// </summary>
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int OpenHttpSession();

        /// <summary>
        /// Takes no arguments and returns nothing. A failure reported by the COM object comes back
        /// as an exception, not as a return code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(11)]
        public virtual extern void CloseHttpSession();

        /// <summary>
        /// Session, User and Pwd are all in/out BSTRs, so the COM object can rewrite any of them
        /// and the caller then sees the new values. Unlike in GetDASSession2, none of the three is
        /// optional. Flags defaults to AppSessionDefault.
        /// </summary>
        [DispId(12)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern DASSession GetDASSession([In, Out, MarshalAs(UnmanagedType.BStr)] ref string Session, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string User, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string Pwd, [In, Optional, DefaultParameterValue(AppSessionFlags.AppSessionDefault)] AppSessionFlags Flags);

        /// <summary>
        /// Has the same shape as GetDASSession, but Session, User and Pwd each cross as a VARIANT
        /// held in an object. The caller can therefore pass any VARIANT-compatible value, and
        /// whatever the COM object stores comes back after the call.
        /// </summary>
        [DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern DASSession GetDASSession2([In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object Session, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object User, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object Pwd, [In, Optional, DefaultParameterValue(AppSessionFlags.AppSessionDefault)] AppSessionFlags Flags);

        /// <summary>
        /// FHidden keeps this method out of type-library browsers, though it stays callable. All
        /// four strings are in/out and may be replaced by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern bool GetSessionInfo([In, Out, MarshalAs(UnmanagedType.BStr)] ref string pServer, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pUsername, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pPassword, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string pSessionId);

        /// <summary>
        /// Takes no arguments; the bool result is converted from the COM VARIANT_BOOL the object
        /// returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        public virtual extern bool StartDASClient();
    }
}

namespace LUILib
{
    using System.Runtime.InteropServices;

    /// <summary>Enumeration DASAuthentication </summary>
    [Guid("3690ECD6-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DASAuthentication
    {
        /// <summary>AuthDetect = 0</summary>
        AuthDetect = 0,
        /// <summary>AuthBasic = 1</summary>
        AuthBasic = 1,
        /// <summary>AuthNTLM = 2</summary>
        AuthNTLM = 2,
        /// <summary>AuthPassport = 4</summary>
        AuthPassport = 4,
        /// <summary>AuthDigest = 8</summary>
        AuthDigest = 8,
        /// <summary>AuthNegotiate = 10</summary>
        AuthNegotiate = 10
    }
}

namespace LUILib
{
    using System.Runtime.InteropServices;

    /// <summary>Enumeration DASClientCmdType </summary>
    [Guid("3690ECD6-AADF-4F8A-A6B4-53AB9E9BD9F7")]
    public enum DASClientCmdType
    {
        /// <summary>CmdDasClientFile = 0</summary>
        CmdDasClientFile = 0,
        /// <summary>CmdLogon = 1</summary>
        CmdLogon = 1,
        /// <summary>CmdLogoff = 2</summary>
        CmdLogoff = 2,
        /// <summary>CmdExecute = 3</summary>
        CmdExecute = 3,
        /// <summary>CmdHelp = 4</summary>
        CmdHelp = 4,
        /// <summary>CmdProperties = 5</summary>
        CmdProperties = 5,
        /// <summary>CmdInfoAlert = 6</summary>
        CmdInfoAlert = 6,
        /// <summary>CmdErrorAlert = 7</summary>
        CmdErrorAlert = 7,
        /// <summary>CmdMenu = 8</summary>
        CmdMenu = 8,
        /// <summary>CmdBatchPrint = 9</summary>
        CmdBatchPrint = 9,
        /// <summary>CmdPrint = 10</summary>
        CmdPrint = 10,
        /// <summary>CmdFax = 11</summary>
        CmdFax = 11,
        /// <summary>CmdKill = -1</summary>
        CmdKill = -1
    }
}

namespace LUILib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>DASConnectionClass CoClass</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("CA724F0E-08B1-41C1-A841-A8AD3812363B")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("LUILib._IDASConnectionEvents\0\0")]
    [ComImport]
    public partial class DASConnectionClass : IDASConnection, DASConnection, _IDASConnectionEvents_Event
    {
        /// <summary>
        /// Getter for dispatch property 12. With no MarshalAs, the Array is built from the
        /// SAFEARRAY the COM object returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(12)]
        public virtual extern Array get_AcceptTypes();

        /// <summary>
        /// Setter for the same DispId 12. The array is passed by reference but marked In only, so
        /// any changes the COM object makes to it are not copied back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [SpecialName]
        [DispId(12)]
        public virtual extern void set_AcceptTypes([In] ref Array pVal);

        /// <summary>
        /// Destination is handed over as a BSTR, and the method has no result; a failing HRESULT
        /// turns into an exception.
        /// </summary>
        [DispId(15)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Download([In, MarshalAs(UnmanagedType.BStr)] string Destination);

        /// <summary>
        /// Takes no arguments and returns nothing, so the COM object's own state decides what is
        /// requested.
        /// </summary>
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Get();

        /// <summary>
        /// Takes no arguments; an error from the COM object surfaces as an exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public virtual extern void Cancel();

        /// <summary>
        /// Data crosses as a VARIANT, so any VARIANT-compatible value such as a string or a byte
        /// array can be passed; Headers is a BSTR. Neither carries In, but by-value parameters are
        /// marshaled inward only.
        /// </summary>
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Post([MarshalAs(UnmanagedType.Struct)] object Data, [MarshalAs(UnmanagedType.BStr)] string Headers);

        /// <summary>
        /// File is sent as a BSTR, and the method returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        public virtual extern void Upload([In, MarshalAs(UnmanagedType.BStr)] string File);

        /// <summary>
        /// The bool result is converted from the COM VARIANT_BOOL.
        /// </summary>
        [DispId(26)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool Authorise();

        /// <summary>
        /// bGetXML defaults to true, so a bare SendRequest() call sends true.
        /// </summary>
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SendRequest([In, Optional, DefaultParameterValue(true)] bool bGetXML);

        /// <summary>
        /// Part is sent as a BSTR; the call has no result.
        /// </summary>
        [DispId(33)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UrlAppend([In, MarshalAs(UnmanagedType.BStr)] string Part);

        /// <summary>
        /// The BSTR the COM object returns is copied into a managed string, and the marshaler
        /// releases the native copy.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(34)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string CreateAuthenticationHeader();

        /// <summary>
        /// pPFD is passed as an interface pointer. Save on DASDatasetClass hands PostFormData back
        /// as a VARIANT object, so a value taken from there must be cast to PostFormData before it
        /// is passed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(35)]
        public virtual extern void UsePostFormData([MarshalAs(UnmanagedType.Interface)] PostFormData pPFD);

        /// <summary>
        /// Header is sent as a BSTR; the call has no result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(36)]
        public virtual extern void AddAuthenticationHeader([In, MarshalAs(UnmanagedType.BStr)] string Header);
    }
}

namespace LUILib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>DASDatasetClass CoClass</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FAggregatable)]
    [Guid("3E2FFFB4-D07E-4363-98CC-48035C0C2ABD")]
    [ComImport]
    public partial class DASDatasetClass : IDASDataset, DASDataset, IEnumerable
    {
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT
        /// the COM object returns as an IEnumerator, and that is what lets foreach walk this class
        /// through IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();

        /// <summary>
        /// Accepts the tree as an interface pointer, whereas Load takes the XML as a BSTR string.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);

        /// <summary>
        /// Looks up by an int ID and returns an IDASRecord interface; the COM object decides what
        /// happens when no record matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord Find([In] int ID);

        /// <summary>
        /// Hidden and restricted. pDWObject defaults to null, which is passed as a null interface
        /// pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(10)]
        public virtual extern void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);

        /// <summary>
        /// Takes no arguments and returns the new IDASRecord as an interface pointer.
        /// </summary>
        [DispId(14)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASRecord New();

        /// <summary>
        /// lItem is a plain 32-bit int passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(15)]
        public virtual extern void Remove([In] int lItem);

        /// <summary>
        /// The XML text is sent as a single BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(16)]
        public virtual extern void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);

        /// <summary>
        /// Flags defaults to SaveDefault and Item to 0. PostFormData is an in/out VARIANT, so after
        /// the call the caller's variable holds whatever the COM object placed there. The XML comes
        /// back as a BSTR string.
        /// </summary>
        [DispId(17)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);

        /// <summary>
        /// Flags is passed by reference, so the callee can change flags the caller then sees.
        /// nIndent is a 16-bit short. ppPostFormData is an in/out interface pointer that may come
        /// back replaced.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(18)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);

        /// <summary>
        /// All five arguments are optional: Command "", Flags SaveDefault, Item 0, Sync -1 and
        /// PreQuery "". The Flags and Item defaults match those of Save.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(19)]
        public virtual extern void Update([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Command, [In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Optional, DefaultParameterValue(-1)] int Sync, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string PreQuery);

        /// <summary>
        /// Hidden and restricted; pXML is an interface pointer and Item a 32-bit int.
        /// </summary>
        [DispId(20)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);

        /// <summary>
        /// Sync defaults to -1, the same default as in Update.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(22)]
        public virtual extern void Refresh([In, Optional, DefaultParameterValue(-1)] int Sync);

        /// <summary>
        /// pRec is an in/out interface reference, so after the call the caller's variable may point
        /// to a different record object than the one passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(23)]
        public virtual extern void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);

        /// <summary>
        /// Takes no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(24)]
        public virtual extern void Reset();

        /// <summary>
        /// nChildren and nRefs are unsigned 32-bit values, so a C# int has to be cast explicitly.
        /// FRestricted keeps the method from macro-language callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(25)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);

        /// <summary>
        /// Has the same two uint parameters as AddChildRef and is likewise hidden and restricted.
        /// </summary>
        [DispId(26)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);

        /// <summary>
        /// bDoTopLevel is typed as uint, not bool, so callers pass a number rather than true or
        /// false.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(27)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);

        /// <summary>
        /// Hidden and restricted; it takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(28)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void ReleaseNoDelete();

        /// <summary>
        /// Hidden and restricted; it takes no arguments and returns nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(29)]
        public virtual extern void GetRef();

        /// <summary>
        /// The copy is returned as the IDASDataset interface, not as DASDatasetClass.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(30)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IDASDataset Copy();

        /// <summary>
        /// pVal goes in only, unlike Add, which takes its record by in/out reference and can
        /// replace the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(31)]
        public virtual extern void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);

        /// <summary>
        /// lastRecord is an in/out int, so the COM object can update the caller's variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(34)]
        public virtual extern void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
    }
}

namespace LUILib
{
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>DASFieldClass CoClass</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [DefaultMember("Value")]
    [Guid("DEE96A77-617B-47C5-8F65-2DF3C0FAEEA8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public partial class DASFieldClass : IDASField, DASField
    {
        /// <summary>
        /// Has the same signature as DASDatasetClass.AddChildRef, but here the DispId is 7, not 25.
        /// Dispatch numbers belong to each class, so late-bound calls must use this class's
        /// numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [DispId(7)]
        public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);

        /// <summary>
        /// Mirrors AddChildRef with the same two unsigned parameters, under DispId 8.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(8)]
        public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);

        /// <summary>
        /// bDoTopLevel is a uint, as in DASDatasetClass.Cleanup, but this method answers to DispId
        /// 9.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(9)]
        public virtual extern void Cleanup([In] uint bDoTopLevel);

        /// <summary>
        /// Hidden and restricted; it takes no arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(10)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void ReleaseNoDelete();

        /// <summary>
        /// Hidden and restricted; it takes no arguments and returns nothing.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden | TypeLibFuncFlags.FRestricted)]
        public virtual extern void GetRef();

        /// <summary>
        /// The bool result is converted from the COM VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(12)]
        public virtual extern bool IsToken();
    }
}

namespace LUILib
{
    using System.Runtime.InteropServices;

    /// <summary>Enumeration DASFieldType </summary>
    [Guid("3690ECD7-AADF-4F8A-A5A4-53AB9E9BD9F7")]
    public enum DASFieldType
    {
        /// <summary>FieldShort = 0</summary>
        FieldShort = 0,
        /// <summary>FieldLong = 1</summary>
        FieldLong = 1,
        /// <summary>FieldText = 2</summary>
        FieldText = 2,
        /// <summary>FieldDate = 3</summary>
        FieldDate = 3,
        /// <summary>FieldBoolean = 4</summary>
        FieldBoolean = 4,
        /// <summary>FieldFloat = 5</summary>
        FieldFloat = 5,
        /// <summary>FieldDouble = 6</summary>
        FieldDouble = 6,
        /// <summary>FieldCurrency = 7</summary>
        FieldCurrency = 7,
        /// <summary>FieldBlob = 8</summary>
        FieldBlob = 8,
        /// <summary>FieldDataset = 9</summary>
        FieldDataset = 9,
        // The names the DAS client (034) uses.
        dftBinaryLargeObject = FieldBlob,
        /// <summary>
        /// Both aliases share their numbers with FieldBlob (8) and FieldDataset (9). A switch
        /// cannot list an alias and its original as separate cases, and Enum.GetName or ToString
        /// for 8 or 9 may return either name.
        /// </summary>
        dftSubRecords = FieldDataset
    }
}

namespace LUILib
{
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>DASKeyDefClass CoClass</summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("61DCBB9F-6A7C-4C53-9C12-07332D16753C")]
    [ComImport]
    public class DASKeyDefClass : IDASKeyDef, DASKeyDef, IEnumerable
    {
        [DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern IEnumerator GetEnumerator();
    }
}
