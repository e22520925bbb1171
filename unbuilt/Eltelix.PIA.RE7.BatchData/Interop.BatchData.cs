/*
 * Declares two wrappers around unmanaged COM classes, so managed code can create the components
 * and call them. Each class carries a CLSID. Each extern method forwards its call across the COM
 * boundary with the marshaling shown: BSTR strings, interface pointers and VARIANT objects. The
 * server's methods take IBBTreeView references, session contexts and batch-tree enum values. The
 * handler receives a session context, a batch header and two tree views in Init, implements
 * IBBTreeView itself and exposes an event source. Neither class declares fields, so any state
 * lives in the COM objects.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with this Guid makes `new CBatchTreeServerClass()` activate the registered COM
    /// class. ClassInterfaceType.None means no class interface is generated, so calls go through
    /// the listed interfaces _CBatchTreeServer and CBatchTreeServer.
    /// </summary>
    [ComImport, Guid("1CED862E-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class CBatchTreeServerClass : _CBatchTreeServer, CBatchTreeServer
    {
        /// <summary>
        /// Each method here is virtual extern with InternalCall and MethodCodeType.Runtime, so it
        /// has no managed body; the runtime routes the call to the COM object. The DispId fixes the
        /// identifier used for late-bound dispatch. All three parameters are ref with In and Out,
        /// so the callee may write values back into the caller's variables, including replacing the
        /// session context or tree view reference.
        /// </summary>
        [DispId(0x60030000), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSC, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView, [In, Out] ref Eltelix.PIA.RE7.BBInterfaces.EBatchTrees eTreeToLoad);
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseDown();
        /// <summary>
        /// The defaults apply only when a managed caller omits arguments: eTreeToLoad becomes the
        /// enum's zero value and both flags become true.
        /// </summary>
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool LoadBatchTree([In] Eltelix.PIA.RE7.BBInterfaces.EBatchTrees eTreeToLoad = 0, [In] bool bLoadEntireTree = true, [In] bool bAddDummyNodes = true);
        [DispId(0x60030005), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddFieldsToConstitWindowOutline([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView, [In] int lFieldType, [In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In, MarshalAs(UnmanagedType.BStr)] string sParentKey);
        /// <summary>
        /// oAttributeTypes is marshaled as an IDispatch pointer, so the object passed must be
        /// reachable through IDispatch. Because it is ref In/Out, the callee may hand back a
        /// different object. sParentKey travels as a BSTR and is input only.
        /// </summary>
        [DispId(0x60030006), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddAttributeFieldsToOutline([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView, [In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object oAttributeTypes, [In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In, MarshalAs(UnmanagedType.BStr)] string sParentKey);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConstitFieldsAllowMultiples([In] int lIndex, [In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In] int lFieldNumber);
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool BatchGiftFieldGlobalChange([In] int lFieldNumber);
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void GetDefaultItemsForTreeView([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView, [In, Out] ref Eltelix.PIA.RE7.BBInterfaces.EBatchTrees eBatchTreeToLoad);
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddGiftFieldByGroupID([In] int lFieldNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool GiftFieldIsRequired([In] int lFieldNumber);
        /// <summary>
        /// lMetaObjectID is a plain int here, unlike the bbMetaObjects enum the neighbouring
        /// methods take, so a caller holding an enum value must cast it.
        /// </summary>
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConstitFieldIsRequired([In] int lMetaObjectID, [In] int lFieldNumber);
        [DispId(0x60030010), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool ConstitBatchOneToManyField([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID);
        /// <summary>
        /// Both arguments are ref In/Out, so the callee can update lMetaObjectID and lMaxValue
        /// alongside the int it returns. Callers should expect the variables they pass to change
        /// after the call.
        /// </summary>
        [DispId(0x60030011), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetParentFieldNumber([In, Out] ref Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In, Out] ref int lMaxValue);
        /// <summary>
        /// Only bAddDummyNodes has a default, so the five arguments before it are always required.
        /// </summary>
        [DispId(0x60030012), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadConstitWindowFieldsForNode([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView, [In, MarshalAs(UnmanagedType.BStr)] string sParentKey, [In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In] Eltelix.PIA.RE7.BBInterfaces.EBatchTrees eBatchTree, [In] bool bLoadEntireTree, [In] bool bAddDummyNodes = true);
        [DispId(0x60030013), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadHeaderFieldsForNode([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView, [In, MarshalAs(UnmanagedType.BStr)] string sParentKey, [In] bool bLoadEntireTree, [In] bool bAddDummyNodes = true);
        /// <summary>
        /// The result comes back as a BSTR that the marshaler converts to a managed string.
        /// </summary>
        [DispId(0x60030014), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetGiftFieldName([In] int lFieldNumber);
        [DispId(0x60030015), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool CheckGroupIDBeforeRemove([In] int lFieldNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView);
    }

    /// <summary>
    /// This class uses the same creation model as the server class and adds ComSourceInterfaces
    /// naming __CBatchTreeViewHandler as the event source. It implements
    /// __CBatchTreeViewHandler_Event, so managed code can subscribe to the COM object's events.
    /// Because it also implements IBBTreeView, an instance can be passed to any parameter typed
    /// IBBTreeView, including those on the server class.
    /// </summary>
    [ComImport, Guid("1CED8640-4D14-11D4-80B5-00B0D0119B1C"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("Eltelix.PIA.RE7.BatchData.__CBatchTreeViewHandler\0\0"), ClassInterface(ClassInterfaceType.None)]
    public class CBatchTreeViewHandlerClass : _CBatchTreeViewHandler, CBatchTreeViewHandler, __CBatchTreeViewHandler_Event, Eltelix.PIA.RE7.BBInterfaces.IBBTreeView
    {
        /// <summary>
        /// The session context, the CBatchHeader and both tree views are interface pointers passed
        /// by ref In/Out. The left and right views are separate parameters, so a caller must supply
        /// both.
        /// </summary>
        [DispId(0x60030001), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Init([In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSC, [In, Out, MarshalAs(UnmanagedType.Interface)] ref CBatchHeader oBatchHeader, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oLeftTreeView, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oRightTreeView);
        [DispId(0x60030002), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void CloseDown();
        [DispId(0x60030003), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadTreeView([In] bool bReloadFields = false, [In] bool bLoadEntireTreeview = false, [In] bool bAddDummyNodes = true, [In] bool bLoadTreeForWeb = false);
        [DispId(0x60030007), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SaveTreeViewToBatchFields();
        /// <summary>
        /// sTag is the only pure input. The four ref parameters are In/Out, so the callee can fill
        /// them in alongside the int result. For example, a caller passes four local variables and
        /// reads five values after the call returns.
        /// </summary>
        [DispId(0x60030008), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetFieldInfoFromKey([In, MarshalAs(UnmanagedType.BStr)] string sTag, [In, Out] ref Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In, Out] ref int lFieldNumber, [In, Out] ref int lObjectID, [In, Out] ref int lObjectSequence);
        [DispId(0x60030009), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FieldIsRequired([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectID);
        [DispId(0x6003000a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FieldHasDependenciesInTree([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView);
        [DispId(0x6003000b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddDependentFieldsToTreeview([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectID, [In] int lObjectSequence, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView);
        /// <summary>
        /// The result is marshaled as a VARIANT (UnmanagedType.Struct), so its managed type depends
        /// on what the COM side puts in it. Callers must check or cast it rather than assume a
        /// type; HasRemoveDependencies below returns its result the same way.
        /// </summary>
        [DispId(0x6003000c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object HasAddDependencies([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObject, [In] int lFieldNumber);
        [DispId(0x6003000d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object HasRemoveDependencies([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObject, [In] int lFieldNumber);
        [DispId(0x6003000e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool AllowsMultiple([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID);
        /// <summary>
        /// sMsg is ref In/Out, so a message can come back alongside the bool result. sTag is
        /// optional with a declared default. sReturnTag and sKey are optional without one, and
        /// sReturnTag is also In/Out, so the callee may return a tag through it.
        /// </summary>
        [DispId(0x6003000f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool MoveBatchField([In] Eltelix.PIA.RE7.BBInterfaces.EMoveDirectionAll lMoveDirection, [In] int lIndex, [In, MarshalAs(UnmanagedType.BStr)] string sText, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sMsg, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string sTag, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sReturnTag, [In, Optional, MarshalAs(UnmanagedType.BStr)] string sKey);
        [DispId(0x6003001c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void LoadHeaderFieldsForNode([In, MarshalAs(UnmanagedType.BStr)] string sKey, [In] bool bAddDummyNodes, [In] bool bLoadTreeForWeb);
        [DispId(0x6003001d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void HandleSpecialDependencies([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectSequence, [In, Out, MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBTreeView oTreeView);
        [DispId(0x6003001e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool FieldHasSpecialDependencies([In] Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects lMetaObjectID, [In] int lFieldNumber, [In] int lObjectSeq);
        /// <summary>
        /// From here on, the methods carry no DispId attribute in this class. Here, vText and the
        /// result are VARIANTs and the trailing parameters are optional. Only lResImage and
        /// lExpandedImage are marked both In and Out; the other ref parameters are In only, so the
        /// marshaler is asked to copy back values for just those two.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object AddNodeToTree([In, MarshalAs(UnmanagedType.Struct)] ref object vText, [In, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey, [In, Optional, MarshalAs(UnmanagedType.BStr)] ref string sParentKey, [In, Optional] ref Eltelix.PIA.RE7.BBInterfaces.ETreeRelationship lRelationship, [In, Optional, MarshalAs(UnmanagedType.BStr)] ref string sTag, [In, Optional] ref int lItemData, [In, Out, Optional] ref int lResImage, [In, Out, Optional] ref int lExpandedImage);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void ClearTree();
        /// <summary>
        /// No value is cached on the managed side, so each call crosses into the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SearchTreeViewByTag([In, MarshalAs(UnmanagedType.BStr)] ref string sTag);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int SearchTreeViewByText([In, MarshalAs(UnmanagedType.BStr)] ref string sText);
        /// <summary>
        /// The index is passed as a VARIANT by ref, together with a node type; both are marked In
        /// only, and the key returns as a BSTR. Text and RemoveNode below also take the index as a
        /// VARIANT, so its accepted types are decided by the COM side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Key([In, MarshalAs(UnmanagedType.Struct)] ref object lIndex, [In] ref Eltelix.PIA.RE7.BBInterfaces.EBatchNodeType lNodeType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Tag([In, MarshalAs(UnmanagedType.BStr)] ref string sKey);
        /// <summary>
        /// Both keys are BSTR ref parameters marked In only, so neither string is meant to come
        /// back changed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void UpdateKey([In, MarshalAs(UnmanagedType.BStr)] ref string sOldKey, [In, MarshalAs(UnmanagedType.BStr)] ref string sNewKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int Index([In, MarshalAs(UnmanagedType.BStr)] ref string sKey);
        /// <summary>
        /// lMoveDirection is the EMoveDirection enum, not the EMoveDirectionAll enum that
        /// MoveBatchField takes, so values move between the two only by an explicit cast. sKey is
        /// optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void MoveField([In] ref Eltelix.PIA.RE7.BBInterfaces.EMoveDirection lMoveDirection, [In] ref int lIndex, [In, Optional, MarshalAs(UnmanagedType.BStr)] ref string sKey);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Text([In, MarshalAs(UnmanagedType.Struct)] ref object lIndex);
        /// <summary>
        /// The index VARIANT is In only and nothing is returned, so a caller learns the effect only
        /// by querying the tree again, for example through Count or Index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void RemoveNode([In, MarshalAs(UnmanagedType.Struct)] ref object lIndex);
    }
}
