/*
 * Wraps a native COM collection whose items are CPreTransReportInfo objects. As in the item class,
 * every member is an extern runtime stub forwarding to the native object, so storage, lookup and
 * transaction behavior live on the native side. Init receives the session context, and Add and
 * Item return items. Remove and Item take VARIANT arguments, and GetEnumerator makes the
 * collection usable with foreach.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// FCanCreate marks the coclass as creatable, so new on this class activates the COM object
	/// with this CLSID.
	/// </summary>
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("1CED8649-4D14-11D4-80B5-00B0D0119B1C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	public class CPreTransReportInfosClass : _CPreTransReportInfos, CPreTransReportInfos, IBBUICollection, IEnumerable
	{
		[DispId(1610809349)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CPreTransReportInfo Add();
		
		[DispId(1610809350)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int Count();
		
		/// <summary>
		/// oSessionContext is passed by reference in both directions, so the native side can
		/// replace the caller's reference.
		/// </summary>
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBSessionContext oSessionContext);
		
		[DispId(1610809353)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern bool IsMember([In] int lEFTGenerateReportInfoId);
		
		/// <summary>
		/// vIndex is marshaled as a VARIANT, so one method accepts different index types. get_Item
		/// below takes the same VARIANT form but returns IBBDataObject.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1610809354)]
		public virtual extern CPreTransReportInfo Item([In][MarshalAs(UnmanagedType.Struct)] object vIndex);
		
		/// <summary>
		/// DispId -4 is DISPID_NEWENUM. The custom marshaler turns the native IEnumVARIANT into a
		/// managed IEnumerator, which is what lets foreach walk this collection.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern IEnumerator GetEnumerator();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809355)]
		public virtual extern void Remove([In][MarshalAs(UnmanagedType.Struct)] object vEFTGenenerateReportInfoOrKey);
		
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CloseDown();
		
		/// <summary>
		/// The three CollectionTransaction calls are independent COM calls. This class tracks no
		/// state between them and checks no call order.
		/// </summary>
		[DispId(1610809357)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void BeginCollectionTransaction();
		
		[DispId(1610809358)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern void CommitCollectionTransaction();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809359)]
		public virtual extern void RollbackCollectionTransaction();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		public virtual extern int get_Count();
		
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBBDataObject get_Item([In][MarshalAs(UnmanagedType.Struct)] object Index);
		
		/// <summary>
		/// Explicit IBBUICollection implementation, reachable only through an IBBUICollection
		/// reference. FHidden hides it from type-library browsers, and it uses the same enumerator
		/// marshaling as the public GetEnumerator.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		extern IEnumerator IBBUICollection.GetEnumerator();
		
		/// <summary>
		/// Read-only property reachable only through an IBBUICollection reference. Its getter
		/// returns a COM interface pointer wrapped as IBBMetaField.
		/// </summary>
		extern IBBMetaField IBBUICollection.MetaField
		{
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
