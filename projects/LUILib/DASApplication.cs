/*
 * Declares managed views of COM interfaces for a dataset, a key definition, a field, an HTTP-style
 * connection and an application object, so .NET code can call the unmanaged component through
 * runtime-callable wrappers. No InterfaceType attribute is given, so each interface is treated as
 * dual and early-bound calls go through the vtable. Methods must therefore stay in the exact order
 * of the COM interface, and the DispId values matter only to late-bound IDispatch callers. Data
 * crosses as BSTR strings, VARIANTs and interface pointers such as XMLTree and PostFormData.
 */
using System.Runtime.InteropServices;

namespace LUILib
{

	[ComImport, Guid("85EDD5A1-DFEE-41E3-90B4-10CC00482866"), TypeLibType(0x10C0)]
	public partial interface IDASDataset : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM, and the custom marshaler wraps the returned IEnumVARIANT as
		/// an IEnumerator so foreach works. It is redeclared with new because a ComImport interface
		/// gets no vtable slots from its managed base interface.
		/// </summary>
		[DispId(-4)]
		[return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
		[DispId(2)]
		void LoadXMLTree([In, MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);
		[DispId(9)]
		[return:MarshalAs(UnmanagedType.Interface)]
		IDASRecord Find([In] int ID);
		/// <summary>
		/// TypeLibFunc 0x41 marks this member restricted and hidden in the type library. It stays
		/// declared because removing it would shift every later vtable slot. When pDWObject is
		/// omitted it is passed as null.
		/// </summary>
		[DispId(10), TypeLibFunc(0x41)]
		void NewLevel([In, MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject);
		[DispId(14)]
		[return:MarshalAs(UnmanagedType.Interface)]
		IDASRecord New();
		[DispId(15)]
		void Remove([In] int lItem);
		[DispId(16)]
		void Load([In, MarshalAs(UnmanagedType.BStr)] string XML);
		/// <summary>
		/// PostFormData is an in/out VARIANT the callee may replace, so read it back after the
		/// call. Omitted arguments become SaveDefault and item 0.
		/// </summary>
		[DispId(17)]
		[return:MarshalAs(UnmanagedType.BStr)]
		string Save([In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object PostFormData);
		[DispId(18), TypeLibFunc(0x41)]
		[return:MarshalAs(UnmanagedType.BStr)]
		string SaveXmlLevel([In, Out] ref SaveFlags Flags, [In, MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In, Out, MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);
		/// <summary>
		/// All five arguments are optional. For example, Update() sends an empty Command,
		/// SaveDefault, item 0, Sync -1 and an empty PreQuery.
		/// </summary>
		[DispId(19)]
		void Update([In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string Command, [In, Optional, DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In, Optional, DefaultParameterValue(0)] int Item, [In, Optional, DefaultParameterValue(-1)] int Sync, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string PreQuery);
		[DispId(20), TypeLibFunc(0x41)]
		void PostUpdateCheck([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);
		[DispId(22)]
		void Refresh([In, Optional, DefaultParameterValue(-1)] int Sync);
		/// <summary>
		/// The record is passed by reference, so the component may hand back a different record
		/// object in pRec.
		/// </summary>
		[DispId(23)]
		void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);
		[DispId(24)]
		void Reset();
		/// <summary>
		/// These hidden, restricted members through GetRef appear in the same sequence on
		/// IDASField, and they take unsigned 32-bit counts.
		/// </summary>
		[TypeLibFunc(0x41), DispId(25)]
		void AddChildRef([In] uint nChildren, [In] uint nRefs);
		[DispId(26), TypeLibFunc(0x41)]
		void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
		[DispId(27), TypeLibFunc(0x41)]
		void Cleanup([In] uint bDoTopLevel);
		[DispId(28), TypeLibFunc(0x41)]
		void ReleaseNoDelete();
		/// <summary>
		/// DispIds switch to hex from here on. 0x1d is 29, so the numbering continues from
		/// ReleaseNoDelete's 28.
		/// </summary>
		[DispId(0x1d), TypeLibFunc(0x41)]
		void GetRef();
		[DispId(30)]
		[return:MarshalAs(UnmanagedType.Interface)]
		IDASDataset Copy();
		[DispId(0x1f)]
		void Attach([In, MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);
		[DispId(0x22), TypeLibFunc(0x41)]
		void PostUpdateRecord([In, MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In, Out] ref int lastRecord);
	}
	[ComImport]
	[Guid("933082AC-1FE0-4191-AF5E-1A8E424EB1F8")]
	[TypeLibType(0x10C0)]
	public interface IDASConnection
	{
		/// <summary>
		/// A COM property is declared as a get_ and set_ pair sharing one DispId, occupying two
		/// vtable slots in this order. The setter receives the SAFEARRAY by reference.
		/// </summary>
		[DispId(12)]
		System.Array get_AcceptTypes();
		[DispId(12)]
		void set_AcceptTypes([In] ref System.Array pVal);

		[DispId(15)]
		void Download([In, MarshalAs(UnmanagedType.BStr)] string Destination);
		[DispId(0x15)]
		void Get();
		[DispId(0x17)]
		void Cancel();
		[DispId(0x18)]
		void Post([MarshalAs(UnmanagedType.Struct)] object Data, [MarshalAs(UnmanagedType.BStr)] string Headers);
		[DispId(0x19)]
		void Upload([In, MarshalAs(UnmanagedType.BStr)] string File);
		/// <summary>
		/// A bool in a COM interface method marshals as VARIANT_BOOL by default.
		/// </summary>
		[DispId(0x1a)]
		bool Authorise();
		/// <summary>
		/// When bGetXML is omitted, C# passes true.
		/// </summary>
		[DispId(0x1b)]
		void SendRequest([In] bool bGetXML = true);
		[DispId(0x21)]
		void UrlAppend([In, MarshalAs(UnmanagedType.BStr)] string Part);
		[return:MarshalAs(UnmanagedType.BStr)]
		[DispId(0x22)]
		string CreateAuthenticationHeader();
		[DispId(0x23)]
		void UsePostFormData([In, MarshalAs(UnmanagedType.Interface)] PostFormData pPFD);
		[DispId(0x24)]
		void AddAuthenticationHeader([In, MarshalAs(UnmanagedType.BStr)] string Header);
	}

	/// <summary>
	/// TypeLibType 0x1040 lacks the nonextensible flag that the other interfaces here carry.
	/// </summary>
	[ComImport, Guid("FE90FACF-044A-4A55-A543-83E0F5275366"), TypeLibType(0x1040)]
	public interface IDASApplication
	{
		/// <summary>
		/// This is an indexed property pair on DispId 3: Prop selects which application value is
		/// read or written as a BSTR.
		/// </summary>
		[DispId(3)]
		[return:MarshalAs(UnmanagedType.BStr)]
		string get_Property([In] AppProperties Prop);
		[DispId(3)]
		void set_Property([In] AppProperties Prop, [In, MarshalAs(UnmanagedType.BStr)] string pVal);
		/// <summary>
		/// Every argument has a default, so DlgLogon() with no arguments is a valid call.
		/// </summary>
		[DispId(4)]
		[return:MarshalAs(UnmanagedType.Interface)]
		DASSession DlgLogon([In] int hwndParent = 0, [In, MarshalAs(UnmanagedType.BStr)] string Caption = "", [In, MarshalAs(UnmanagedType.BStr)] string Session = "", [In] DlgFlags Flags = DlgFlags.DlgDefault);
		/// <summary>
		/// Pwd is in/out: a prefilled value goes in, and the callee may return a different one in
		/// the same variable.
		/// </summary>
		[DispId(5)]
		bool DlgPassword([In, Optional, DefaultParameterValue(0)] int hwndParent, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string Pwd, [In, MarshalAs(UnmanagedType.BStr)] string Prompt = "", [In] DlgFlags Flags = DlgFlags.DlgDefault);
		[DispId(6)]
		void RunSessionConfig([In, MarshalAs(UnmanagedType.BStr)] string Params = "", [In] bool bWait = false);
		[DispId(8)]
		void WriteLog([In, MarshalAs(UnmanagedType.BStr)] string LogText, [In] LogLevels Level = LogLevels.LogInfo);

		[DispId(9)]
		int GetLockCount();
		[DispId(10)]
		int OpenHttpSession();
		[DispId(11)]
		void CloseHttpSession();

		/// <summary>
		/// Session, User and Pwd are in/out BSTRs the callee may overwrite, so pass variables and
		/// read them after the call.
		/// </summary>
		[DispId(12)]
		[return:MarshalAs(UnmanagedType.Interface)]
		DASSession GetDASSession(
				[In, Out, MarshalAs(UnmanagedType.BStr)] ref string Session,
				[In, Out, MarshalAs(UnmanagedType.BStr)] ref string User,
				[In, Out, MarshalAs(UnmanagedType.BStr)] ref string Pwd,
				[In] AppSessionFlags Flags = AppSessionFlags.AppSessionDefault);
		/// <summary>
		/// This is the VARIANT form of GetDASSession. Its parameters are marked Optional, so
		/// callers may leave any of them out.
		/// </summary>
		[DispId(13)]
		[return:MarshalAs(UnmanagedType.Interface)]
		DASSession GetDASSession2(
				[In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object Session,
				[In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object User,
				[In, Out, Optional, MarshalAs(UnmanagedType.Struct)] ref object Pwd,
				[In] AppSessionFlags Flags = AppSessionFlags.AppSessionDefault);
		/// <summary>
		/// TypeLibFunc 0x40 hides this member without restricting it. All four strings are in/out
		/// and may come back changed.
		/// </summary>
		[DispId(15), TypeLibFunc(0x40)]
		bool GetSessionInfo(
				[In, Out, MarshalAs(UnmanagedType.BStr)] ref string pServer,
				[In, Out, MarshalAs(UnmanagedType.BStr)] ref string pUsername,
				[In, Out, MarshalAs(UnmanagedType.BStr)] ref string pPassword,
				[In, Out, MarshalAs(UnmanagedType.BStr)] ref string pSessionId);
		[DispId(16)]
		bool StartDASClient();
	}

	[ComImport, Guid("E728A924-3B11-4F3A-AE5A-4993F643D790"), TypeLibType(0x10C0)]
	public interface IDASKeyDef : System.Collections.IEnumerable
	{
		/// <summary>
		/// Same enumeration mapping as IDASDataset's, and it is the only member this interface
		/// declares.
		/// </summary>
		[DispId(-4)]
		[return:MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		new System.Collections.IEnumerator GetEnumerator();
	}
	[ComImport, Guid("4766DED5-7ECB-4597-8C78-7AC4DE918F03"), TypeLibType(0x10C0), System.Reflection.DefaultMember("Value")]
	public interface IDASField
	{
		/// <summary>
		/// These are the same hidden, restricted reference members as on IDASDataset, here on
		/// DispIds 7 to 11.
		/// </summary>
		[DispId(7), TypeLibFunc(0x41)]
		void AddChildRef([In] uint nChildren, [In] uint nRefs);
		[DispId(8), TypeLibFunc(0x41)]
		void RemoveChildRef([In] uint nChildren, [In] uint nRefs);
		[DispId(9), TypeLibFunc(0x41)]
		void Cleanup([In] uint bDoTopLevel);
		[DispId(10), TypeLibFunc(0x41)]
		void ReleaseNoDelete();
		[DispId(11), TypeLibFunc(0x41)]
		void GetRef();
		/// <summary>
		/// IsToken is the only member declared here without hidden or restricted flags.
		/// </summary>
		[DispId(12)]
		bool IsToken();
	}
}
