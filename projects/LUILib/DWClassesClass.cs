/*
 * Declares a runtime-callable wrapper for a creatable COM collection object. Constructing
 * DWClassesClass asks COM to create the object registered under the Guid below, and each extern
 * InternalCall method forwards to that object through the interface it implements. Content is
 * loaded from XML text or an XMLTree, records are found, created, added, attached and removed, and
 * results are written back with Save or Update. A foreach loop walks the items through
 * GetEnumerator. Members flagged restricted and hidden are kept out of type-library browsers and
 * scripting clients.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("500BADA8-8F0D-4784-A346-6D1F381F61ED")]
	public partial class DWClassesClass : IDWClasses, DWClasses, IDASDataset, IEnumerable
	{
		/// <summary>
		/// DispId -4 is the standard COM new-enum identifier, so foreach and late-bound clients use
		/// this method; the custom marshaler wraps the returned IEnumVARIANT as a .NET IEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// This is an explicit implementation for IDASDataset, so a call made through an
		/// IDASDataset reference reaches that interface's own slot instead of the public method
		/// above. It uses the same enumerator marshalling.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern IEnumerator IDASDataset.GetEnumerator();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void LoadXMLTree([In] [MarshalAs(UnmanagedType.Interface)] XMLTree XMLTree);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDASRecord Find([In] int ID);

		/// <summary>
		/// pDWObject defaults to null, which reaches COM as a null interface pointer.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void NewLevel([In] [MarshalAs(UnmanagedType.Interface)] XMLTree pLevelTree, [In] [MarshalAs(UnmanagedType.Interface)] IDWDataObject pDWObject = null);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDASRecord New();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Remove([In] int lItem);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Load([In] [MarshalAs(UnmanagedType.BStr)] string XML);

		/// <summary>
		/// All three parameters are optional: Flags defaults to SaveFlags.SaveDefault and Item to
		/// 0. PostFormData is an in/out VARIANT that the COM side may overwrite, so read it after
		/// the call. The result comes back as a BSTR string.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Save([In] [Optional] [DefaultParameterValue(SaveFlags.SaveDefault)] SaveFlags Flags, [In] [Optional] [DefaultParameterValue(0)] int Item, [In] [Out] [Optional] [MarshalAs(UnmanagedType.Struct)] ref object PostFormData);

		/// <summary>
		/// Flags and ppPostFormData are both in/out, so the call can change the flags and replace
		/// the PostFormData pointer the caller passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string SaveXmlLevel([In] [Out] ref SaveFlags Flags, [In] [MarshalAs(UnmanagedType.BStr)] string sNewLine, [In] short nIndent, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref PostFormData ppPostFormData, [In] int Item);

		/// <summary>
		/// Every argument has a default, so Update() with no arguments sends an empty Command and
		/// PreQuery, SaveDefault flags, Item 0 and Sync -1.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Update([In] [MarshalAs(UnmanagedType.BStr)] string Command = "", [In] SaveFlags Flags = SaveFlags.SaveDefault, [In] int Item = 0, [In] int Sync = -1, [In] [MarshalAs(UnmanagedType.BStr)] string PreQuery = "");

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void PostUpdateCheck([In] [MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] int Item);

		/// <summary>
		/// Sync defaults to -1, the same default that Update uses for its Sync argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Refresh([In] int Sync = -1);

		/// <summary>
		/// pRec is in/out, so the COM object can hand back a different record through the same
		/// variable. Use the variable's value after the call, not a copy taken before it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Add([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref IDASRecord pRec);

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Reset();

		/// <summary>
		/// Both counts are unsigned 32-bit values; RemoveChildRef takes the same pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void AddChildRef([In] uint nChildren, [In] uint nRefs);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void RemoveChildRef([In] uint nChildren, [In] uint nRefs);

		/// <summary>
		/// bDoTopLevel is declared as uint rather than bool, so callers pass a number.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void Cleanup([In] uint bDoTopLevel);

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void ReleaseNoDelete();

		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void GetRef();

		/// <summary>
		/// The copy comes back as an IDASDataset interface, not as a DWClassesClass.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IDASDataset Copy();

		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Attach([In] [MarshalAs(UnmanagedType.Interface)] IDASRecord pVal);

		/// <summary>
		/// lastRecord is passed by reference in both directions, so the call can change the int the
		/// caller supplied.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
		public virtual extern void PostUpdateRecord([In] [MarshalAs(UnmanagedType.Interface)] XMLTree pXML, [In] [Out] ref int lastRecord);
	}
}
