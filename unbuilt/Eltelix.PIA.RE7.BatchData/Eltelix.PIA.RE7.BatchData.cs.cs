/*
 * Wraps a COM batch-category collection for .NET and relays a COM tree-choice callback to a
 * managed delegate. The sink helper takes TreeToUse calls and passes the eTreeToUse value by
 * reference to whatever delegate it holds, so a handler can change the value its caller sees.
 * CBatchCategoriesClass has no managed bodies: every member is extern with InternalCall, so the
 * runtime routes each call to the COM object behind the class GUID and marshals arguments as the
 * attributes describe.
 */
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// With no class interface and hidden from the type library, COM clients see this sink only
    /// through __CBatchTreeViewHandler.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __CBatchTreeViewHandler_SinkHelper : __CBatchTreeViewHandler
    {
        /// <summary>
        /// Starts at zero and nothing in this class reads it; it is public so the code that
        /// connects the sink can store a value here and read it back later.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Null means no handler. A multicast delegate runs each handler in turn with the same ref
        /// argument, so later handlers see changes made by earlier ones.
        /// </summary>
        public __CBatchTreeViewHandler_TreeToUseEventHandler m_TreeToUseDelegate;

        /// <summary>
        /// Internal, so only code in this assembly can create sinks.
        /// </summary>
        internal __CBatchTreeViewHandler_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_TreeToUseDelegate = null;
        }

        public void TreeToUse(ref eTreeToUse a)
        {
            // Without this check, calling a null delegate would throw NullReferenceException back
            // into the COM caller; returning early leaves a unchanged.
            if (this.m_TreeToUseDelegate == null)
            {
                return;
            }
            this.m_TreeToUseDelegate(ref a);
        }
    }

    /// <summary>
    /// ComImport with this Guid makes new CBatchCategoriesClass() create the COM object by that
    /// CLSID; FCanCreate marks the coclass as creatable.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("718F6788-F70D-4852-A2DA-96A411574C9B")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CBatchCategoriesClass : _CBatchCategories, CBatchCategories, IBBPermissionInfo, IBBUICollection, IBBDataCollection, IBBUIConfirmed, IEnumerable
    {
        /// <summary>
        /// Explicit interface members let callers holding IBBPermissionInfo, IBBUICollection,
        /// IBBDataCollection or IBBUIConfirmed reach the COM object; many of them repeat public
        /// virtual members declared below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IBBPermissionInfo.CanBeSaved([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IBBPermissionInfo.CanBeDeleted([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        /// <summary>
        /// The custom marshaler wraps the IEnumVARIANT returned by COM as a managed IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IBBUICollection.GetEnumerator();
        extern IBBMetaField IBBUICollection.MetaField { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        extern IBBDataObject IBBDataCollection.Add();
        extern int IBBDataCollection.Count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IBBDataCollection.IsMember([In] int lRecordID);
        /// <summary>
        /// Index is marshalled as a VARIANT, so any value type the COM side accepts can be passed.
        /// </summary>
        extern IBBDataObject IBBDataCollection.this[[In, MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IBBDataCollection.GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IBBDataCollection.Remove([In, MarshalAs(UnmanagedType.Struct)] object Index);
        extern IBBMetaField IBBDataCollection.MetaField { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        /// <summary>
        /// The Confirmed flag is reachable both as this interface property and through the
        /// set_Confirmed and get_Confirmed methods.
        /// </summary>
        extern bool IBBUIConfirmed.Confirmed { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Confirmed([In] bool __MIDL_0905);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Confirmed();
        [DispId(1610809355)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern CBatchCategory Add();
        [DispId(1610809356)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        /// <summary>
        /// Passed by ref, so the COM side may replace the session context reference seen by the
        /// caller.
        /// </summary>
        [DispId(1610809358)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, Out, MarshalAs(UnmanagedType.Interface)] ref IBBSessionContext oSessionContext);
        [DispId(1610809359)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool IsMember([In] int lID);
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        public virtual extern CBatchCategory Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        [DispId(1610809362)]
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern object Keys();
        /// <summary>
        /// DispId -4 is the standard enumerator slot, which late-bound clients use to enumerate the
        /// collection; foreach in C# uses the IEnumerator this returns.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-4)]
        public virtual extern IEnumerator GetEnumerator();
        [DispId(1610809365)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        [DispId(1610809367)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vObjectOrKey);
        [DispId(1610809369)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        /// <summary>
        /// These three transaction calls take no arguments and return nothing; any rule on how they
        /// must be paired is kept by the COM object, not by this wrapper.
        /// </summary>
        [DispId(1610809371)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginCollectionTransaction();
        [DispId(1610809372)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitCollectionTransaction();
        [DispId(1610809373)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RollbackCollectionTransaction();
        /// <summary>
        /// Both parameters are in/out and optional, so the COM side can write a reason code and a
        /// BSTR message back while callers may omit them.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809381)]
        public virtual extern bool CanBeDeleted([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809382)]
        public virtual extern bool CanBeSaved([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Count();
        /// <summary>
        /// Returns the general IBBDataObject, while Item returns the typed CBatchCategory.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IBBDataObject get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
    }
}
