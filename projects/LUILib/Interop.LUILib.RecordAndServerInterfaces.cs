/*
 * Declares COM interfaces, marked for import, for records, record definitions and server
 * collections, so managed code can call unmanaged objects through runtime-callable wrappers. Each
 * one is dual: early-bound calls use its vtable, which follows member declaration order, and
 * late-bound calls go through IDispatch using the DispId values. Moving, inserting or removing
 * members therefore shifts vtable slots and breaks calls into the unmanaged object. Records expose
 * field values and fields, record definitions create records and look up field definitions, and
 * the server collection adds, removes, reloads and saves servers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
	/// <summary>
	/// The FNonExtensible flag states that the dispatch surface holds only the members described
	/// here.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("A82C5DA3-062E-4DE4-9B3F-8CD428DE9BEE")]
	public interface IDASRecord : System.Collections.IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard new-enumerator ID, and the custom marshaler wraps the returned
		/// IEnumVARIANT as an IEnumerator so a foreach over a record works.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Index is marshaled as a VARIANT, so the caller may pass any value a VARIANT can hold.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_Field([In] [MarshalAs(UnmanagedType.Struct)] object Index, [In] [MarshalAs(UnmanagedType.Interface)] DASField ppItem);

		/// <summary>
		/// This getter and set_FieldValue share DispId 6, which makes them the get and put halves
		/// of one indexed FieldValue property keyed by field name.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Struct)]
		object get_FieldValue([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// The new value is passed as a VARIANT, so any boxed value that can convert to a VARIANT
		/// is accepted.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void set_FieldValue([In] [MarshalAs(UnmanagedType.BStr)] string Name, [In] [MarshalAs(UnmanagedType.Struct)] object pVal);

		/// <summary>
		/// The managed int is 32 bits wide, which matches a COM long.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		int get_FieldValueLong([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.BStr)]
		string get_FieldValueString([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// In COM interop a bool return marshals by default as a VARIANT_BOOL, so any nonzero value
		/// reads as true.
		/// </summary>
		[DispId(9)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		bool get_FieldValueBool([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// The DateTime return marshals as an OLE Automation DATE, which is a double that counts
		/// days.
		/// </summary>
		[DispId(10)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		DateTime get_FieldValueDate([In] [MarshalAs(UnmanagedType.BStr)] string Name);

		/// <summary>
		/// FRestricted and FHidden keep this member out of type browsers and out of use by
		/// late-bound scripting callers, but early-bound calls through the vtable can still reach
		/// it.
		/// </summary>
		[DispId(14)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DASField GetFieldFromDefinition([In] [MarshalAs(UnmanagedType.Interface)] DASFieldDef Definition);

		[DispId(15)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void InsertField([In] [MarshalAs(UnmanagedType.BStr)] string sName, [In] [MarshalAs(UnmanagedType.Interface)] DASField Field);

		[DispId(17)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DASField get_DisplayField([In] int Index);

		[DispId(19)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void AddChildRef([In] uint nChildren, [In] uint nRefs);

		[DispId(20)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void RemoveChildRef([In] uint nChildren, [In] uint nRefs);

		[DispId(21)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Cleanup([In] uint bDoTopLevel);

		[DispId(22)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void ReleaseNoDelete();

		[DispId(23)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void GetRef();

		/// <summary>
		/// The result is declared as the IDASRecord interface, so callers can use it directly
		/// without a cast.
		/// </summary>
		[DispId(24)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		IDASRecord Copy();
	}

	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	[Guid("612FA99F-6981-49E8-94D5-7102627181B3")]
	public partial interface IDASRecordDef : System.Collections.IEnumerable
	{
		/// <summary>
		/// Enumerating a record definition uses the same DISPID_NEWENUM and IEnumVARIANT adaptation
		/// as IDASRecord.
		/// </summary>
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new System.Collections.IEnumerator GetEnumerator();

		[DispId(2)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Load([In] [MarshalAs(UnmanagedType.BStr)] string Category, [In] [MarshalAs(UnmanagedType.Interface)] XMLTree pXML);

		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DASFieldDef ItemFromFieldname([In] [MarshalAs(UnmanagedType.BStr)] string FieldName);

		/// <summary>
		/// ppRec is passed in and out, so whatever reference the callee writes back replaces the
		/// caller's variable.
		/// </summary>
		[DispId(7)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void NewRecord([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref IDASRecord ppRec);

		[DispId(12)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DASRecordDef FindDefinitionForLevel([In] [MarshalAs(UnmanagedType.BStr)] string sLevelName);
	}

	/// <summary>
	/// This interface lacks FNonExtensible, so late-bound callers may find dispatch members that
	/// are not declared here.
	/// </summary>
	[ComImport]
	[Guid("47656BF3-1B53-40DB-AC5E-A3A51AE309C6")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
	public interface IDASServers : System.Collections.IEnumerable
	{
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
		new System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// Enumerating the collection uses the standard DISPID_NEWENUM member and the IEnumVARIANT
		/// adapter.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Add([In] [MarshalAs(UnmanagedType.Interface)] DASServer pDASServer);

		/// <summary>
		/// Index is a 32-bit position, and the call returns the DASServer it removed.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		DASServer Remove([In] int Index);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Reload();

		[DispId(4)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		void Save();
	}
}
