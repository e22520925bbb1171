/*
 * Lets .NET code create a registered COM collection object and call it. No member has a managed
 * body: each is an extern runtime call that the interop layer forwards to the COM object. The same
 * object implements _CTempRecords, CTempRecords, IBBUICollection and IEnumerable. It can therefore
 * be used as a typed collection of CTempRecord and as a generic collection of IBBDataObject, each
 * with its own enumerator.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// ComImport with this Guid makes `new CTempRecordsClass()` create the COM class registered
	/// under that CLSID. ClassInterfaceType.None means no extra class interface is generated, so
	/// callers reach it only through the listed interfaces.
	/// </summary>
	[ComImport]
	[Guid("1CED8615-4D14-11D4-80B5-00B0D0119B1C")]
	[ClassInterface(ClassInterfaceType.None)]
	public class CTempRecordsClass : _CTempRecords, CTempRecords, IBBUICollection, IEnumerable
	{
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809351)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CTempRecord Add();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809353)]
		public virtual extern int Count();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809355)]
		public virtual extern bool IsMember([In] int lBatchGiftID);

		/// <summary>
		/// DispId 0 makes Item the default member, so late-bound callers can index the object
		/// directly. UnmanagedType.Struct passes vIndex as a VARIANT.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern CTempRecord Item([MarshalAs(UnmanagedType.Struct), In] object vIndex);

		/// <summary>
		/// DispId -4 is the standard new-enum id. EnumeratorToEnumVariantMarshaler turns the COM
		/// IEnumVARIANT into a managed IEnumerator, so foreach works. FHidden hides the method in
		/// type-library browsers.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler), MarshalCookie = "")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		[DispId(-4)]
		public virtual extern IEnumerator GetEnumerator();

		/// <summary>
		/// bDontSave is ref and In/Out, so the COM side can change the caller's variable. The
		/// attributes record false as its default.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809356)]
		public virtual extern bool Reload([Optional, In, Out, DefaultParameterValue(false)] ref bool bDontSave);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809358)]
		public virtual extern void Remove([In] int lTempID);

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809359)]
		public virtual extern void Save();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809364)]
		public virtual extern int LocationInCollection([In] int lPrimaryKey);

		/// <summary>
		/// The result comes back as a VARIANT mapped to object, so callers must check its runtime
		/// type before using it.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809365)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object UpdateRunningAmounts();

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[DispId(1610809366)]
		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object UpdateBatchTempWithTempRecords();

		/// <summary>
		/// This is an explicit implementation, so MetaField is reachable only through an
		/// IBBUICollection reference.
		/// </summary>
		extern IBBMetaField IBBUICollection.MetaField
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
			get;
		}

		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		public virtual extern int get_Count();

		/// <summary>
		/// This returns the generic IBBDataObject interface for IBBUICollection, where Item above
		/// returns CTempRecord.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[SpecialName]
		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern IBBDataObject get_Item([MarshalAs(UnmanagedType.Struct), In] object Index);

		/// <summary>
		/// A foreach over the class itself uses the public GetEnumerator. Code holding an
		/// IBBUICollection reference gets this one.
		/// </summary>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(EnumeratorToEnumVariantMarshaler), MarshalCookie = "")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
		[TypeLibFunc(TypeLibFuncFlags.FHidden)]
		extern IEnumerator IBBUICollection.GetEnumerator();
	}
}
