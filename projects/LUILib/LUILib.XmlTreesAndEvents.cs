/*
 * Declares COM interop types: two wrapper classes whose extern InternalCall members forward each
 * call to the COM object by DispId, two dispatch event interfaces with matching .NET delegates,
 * and two enums. Strings cross the boundary as BSTRs, and GetEnumerator uses a custom marshaler
 * that turns the COM enumerator into an IEnumerator, so a foreach over the collection class works.
 * Event sinks are called by DispId, so the numbers, not the member order, decide which handler
 * fires.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LUILib
{
	// COM Wrapper for LUILib.XMLTreesClass
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	[Guid("790309D0-6B9E-4B30-984B-F1EC55281E33")]
	public class XMLTreesClass : IXMLTrees, XMLTrees, System.Collections.IEnumerable
	{
		// Methods
		[DispId(-4)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		public virtual extern System.Collections.IEnumerator GetEnumerator();

		/// <summary>
		/// The tree is passed as a COM interface pointer, so any object implementing XMLTree can be
		/// added.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[TypeLibFunc(65)]
		public virtual extern void Add([In][MarshalAs(UnmanagedType.Interface)]XMLTree pTree);
	}

	// COM Wrapper for LUILib.XMLTreeClass
	[ComImport]
	[Guid("a465170b-4c78-49c6-8c6d-63e4fb593ae4")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ClassInterface(ClassInterfaceType.None)]
	public class XMLTreeClass : IXMLTree, XMLTree
	{
		// Methods
		[DispId(1)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Load([In][MarshalAs(UnmanagedType.BStr)] string XMLData, [In][MarshalAs(UnmanagedType.BStr)] string RootLevel = "*");

		/// <summary>
		/// The returned BSTR is converted to a managed string.
		/// </summary>
		[DispId(6)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Save();

		/// <summary>
		/// The value comes back as a VARIANT, so callers receive a boxed object whose type depends
		/// on the attribute.
		/// </summary>
		[DispId(7)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void Attribute([In] int n, [MarshalAs(UnmanagedType.BStr),Out] out string pName, [MarshalAs(UnmanagedType.Struct),Out] out object pVal);

		[DispId(8)]
		[MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern int AttributeCount();
	}

	/// <summary>
	/// Dispatch-only event interface for sessions; a sink implementing it is called through
	/// IDispatch using the DispIds below.
	/// </summary>
	[ComImport]
	[Guid("c768d269-d852-403e-b3c7-57c14cfac614")]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IDASSessionEvents
	{
		/// <summary>
		/// Completion delivers the resulting IDASDataset to the handler.
		/// </summary>
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnComplete([In][MarshalAs(UnmanagedType.Interface)]IDASDataset Dataset);

		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnError([In] int Number, [In][MarshalAs(UnmanagedType.BStr)] string Description);

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnProgress([In] short Percent);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnSent();
	}

	/// <summary>
	/// Each delegate mirrors one event method's signature; ComVisible(false) keeps it out of what
	/// COM sees.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IDASSessionEvents_OnCompleteEventHandler([In][MarshalAs(UnmanagedType.Interface)]IDASDataset Dataset);

	[ComVisible(false)]
	public delegate void _IDASSessionEvents_OnErrorEventHandler([In] int Number, [In][MarshalAs(UnmanagedType.BStr)] string Description);

	[ComVisible(false)]
	public delegate void _IDASSessionEvents_OnProgressEventHandler([In] short Percent);

	[ComVisible(false)]
	public delegate void _IDASSessionEvents_OnSentEventHandler();

	/// <summary>
	/// Connection events reuse the session DispIds in a different order: here 1 is OnProgress and 2
	/// is OnComplete, the reverse of the session interface.
	/// </summary>
	[ComImport]
	[TypeLibType(TypeLibTypeFlags.FDispatchable)]
	[Guid("ed6bad87-fc4e-4d7d-b8b9-6dc03b8d1392")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface _IDASConnectionEvents
	{
		[DispId(1)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnProgress([In] short Percent);

		/// <summary>
		/// Unlike the session event, connection completion carries no dataset.
		/// </summary>
		[DispId(2)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnComplete();

		[DispId(3)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnError([In] int Number, [In][MarshalAs(UnmanagedType.BStr)] string Description);

		[DispId(4)]
		[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
		void OnSent();
	}

	/// <summary>
	/// Delegates for connection events, one per method, with matching parameter types.
	/// </summary>
	[ComVisible(false)]
	public delegate void _IDASConnectionEvents_OnCompleteEventHandler();

	[ComVisible(false)]
	public delegate void _IDASConnectionEvents_OnErrorEventHandler([In] int Number, [In][MarshalAs(UnmanagedType.BStr)] string Description);

	[ComVisible(false)]
	public delegate void _IDASConnectionEvents_OnProgressEventHandler([In] short Percent);

	[ComVisible(false)]
	public delegate void _IDASConnectionEvents_OnSentEventHandler();

	/// <summary>
	/// Only 1 and 3 are named; casting any other integer gives a value with no name.
	/// </summary>
	[Guid("3690ECD9-AADF-4F8A-A5A4-53AB9E9BD9F7")]
	public enum XMLTreeElement
	{
		XMLNode = 1,
		XMLElement = 3
	}

	/// <summary>
	/// Values are implicit: UploadDefault is 0, UploadForce 1 and UploadWorkcacheIsIncacheName 2;
	/// without a Flags attribute they are distinct choices, so OR-ing the last two gives an unnamed
	/// 3.
	/// </summary>
	[Guid("3690ECE7-AADF-4F8B-A5A4-53AB9E9BD9F7")]
	public enum UploadFlags
	{
		UploadDefault,
		UploadForce,
		UploadWorkcacheIsIncacheName
	}
}
