/*
 * Declares managed bindings for COM objects that represent a batch split and a collection of
 * splits, so .NET code can call the native implementation directly. Interfaces marked with CoClass
 * let code write new CBatchSplit() or new CBatchSplits() and receive an instance of the matching
 * class. That class's extern InternalCall members have no managed bodies; the runtime forwards
 * each call to the COM object. The collection hands out CBatchSplit items through Add and Item,
 * and foreach walks it through the DISPID_NEWENUM enumerator. No state is kept on the managed
 * side, so dirty flags, field values and membership all live in the COM object.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltelix.PIA.RE7.BBInterfaces;
using Eltelix.PIA.RE7.IObjectSafety;

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// Shares its GUID with CBatchSplitClass and names it as CoClass, so constructing this
    /// interface creates that class. It declares no members of its own and only gathers the split's
    /// interfaces into one type.
    /// </summary>
    [ComImport, CoClass(typeof(CBatchSplitClass)), Guid("A3464CE4-C74E-11D2-9017-00C04F6489AF")]
    public interface CBatchSplit : _CBatchSplit, IBBDataObject, IBBMetaField, IBBSpecificRule, IBBDeletionRule, IBBParentFieldMap, IObjectSafety
    {
    }

    /// <summary>
    /// IUnknown-based interface, so callers reach its members by vtable slot order, not by DispId.
    /// Reordering or inserting members here would make calls land on the wrong native methods.
    /// </summary>
    [ComImport, Guid("5ACD2318-565F-11D5-A2E5-0000E82F4F5A"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface _CBatchSplit
    {
        /// <summary>
        /// Each of these three returns an IDispatch pointer typed as object, so callers reach its
        /// members through late binding or by casting to a known interface.
        /// </summary>
        [DispId(0x6003002b)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Fund();
        [DispId(0x6003002c)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Campaign();
        [DispId(0x6003002d)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Appeal();
        /// <summary>
        /// bNonModal defaults to false, so a plain QuickView() call passes false to the COM object.
        /// </summary>
        void QuickView([In] bool bNonModal = false);
    }

    /// <summary>
    /// Wrapper class for the collection. ClassInterface None means no class interface is generated,
    /// so only the listed interfaces are exposed. Every extern member is dispatched into the COM
    /// object.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), ComImport, Guid("A3464CE8-C74E-11D2-9017-00C04F6489AF")]
    public class CBatchSplitsClass : _CBatchSplits, CBatchSplits, IBBUICollection, IEnumerable
    {
        /// <summary>
        /// Returns the new split as an interface pointer typed CBatchSplit, ready for use without a
        /// cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000a)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CBatchSplit Add();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003000d)]
        public virtual extern int Count();
        /// <summary>
        /// Passes an int id and returns the COM object's bool answer; no lookup happens on the
        /// managed side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030010)]
        public virtual extern bool IsMember([In] int lBatchSplitId);
        /// <summary>
        /// DispId 0 makes Item the default member, matching DefaultMember on CBatchSplits, so
        /// late-bound callers reach it without naming it. The index is passed as a VARIANT, so an
        /// int, a string or another boxed value is accepted, and the COM object decides how to read
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CBatchSplit Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the native enumerator as an
        /// IEnumerator, which lets foreach walk the collection through IEnumerable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030013)]
        public virtual extern void Validate();
        /// <summary>
        /// Like Item, this takes its argument as a VARIANT, so both a split object and a key value
        /// can be passed; the COM object decides which one it received.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030014)]
        public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vBatchSplitOrKey);
        /// <summary>
        /// Takes the same VARIANT index as Item but returns the result typed as the generic
        /// IBBDataObject instead of CBatchSplit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBBDataObject get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Count();
        /// <summary>
        /// Explicit implementation, so IBBUICollection's enumerator slot is bound apart from the
        /// public GetEnumerator. It uses the same custom marshaler to turn the native enumerator
        /// into an IEnumerator.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        extern IEnumerator IBBUICollection.GetEnumerator();
        /// <summary>
        /// Because this is an explicit implementation, MetaField can only be read after casting the
        /// object to IBBUICollection.
        /// </summary>
        extern IBBMetaField IBBUICollection.MetaField { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// DefaultMember("Item") marks Item as the default for callers that honor default members.
    /// CoClass maps new CBatchSplits() to CBatchSplitsClass.
    /// </summary>
    [ComImport, Guid("A3464CEE-C74E-11D2-9017-00C04F6489AF"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), CoClass(typeof(CBatchSplitsClass)), DefaultMember("Item")]
    public interface CBatchSplits : _CBatchSplits, IBBUICollection, IEnumerable
    {
    }

    /// <summary>
    /// Vtable interface whose member order defines the native slots. Its DispIds match those on
    /// CBatchSplitsClass, so dispatch and vtable callers reach the same methods.
    /// </summary>
    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5ACD231E-565F-11D5-A2E5-0000E82F4F5A"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden)]
    public interface _CBatchSplits
    {
        [DispId(0x6003000a)]
        CBatchSplit Add();
        [DispId(0x6003000d)]
        int Count();
        [DispId(0x60030010)]
        bool IsMember([In] int lBatchSplitId);
        /// <summary>
        /// The default member, DispId 0, with a VARIANT index as on the class.
        /// </summary>
        [DispId(0)]
        CBatchSplit Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
        /// <summary>
        /// Hidden from type browsers but still callable. DispId -4 lets COM clients find the
        /// enumerator.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FHidden), DispId(-4)]
        IEnumerator GetEnumerator();
        [DispId(0x60030013)]
        void Validate();
        [DispId(0x60030014)]
        void Remove([In, MarshalAs(UnmanagedType.Struct)] object vBatchSplitOrKey);
    }

    /// <summary>
    /// Wrapper class for a single split, and every member forwards to the COM object. Many
    /// accessors take an int lFieldConstant that selects the field to read or write, so one getter
    /// or setter pair covers every field.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("A3464CE4-C74E-11D2-9017-00C04F6489AF"), ComImport]
    public class CBatchSplitClass : _CBatchSplit, CBatchSplit, IBBDataObject, IBBMetaField, IBBSpecificRule, IBBDeletionRule, IBBParentFieldMap, IObjectSafety
    {
        /// <summary>
        /// Returns an IDispatch pointer as object, the same as the matching member on _CBatchSplit.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002b)] [return: MarshalAs(UnmanagedType.IDispatch)] public virtual extern object Fund();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002c)] [return: MarshalAs(UnmanagedType.IDispatch)] public virtual extern object Campaign();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x6003002d)] [return: MarshalAs(UnmanagedType.IDispatch)] public virtual extern object Appeal();
        /// <summary>
        /// The default of false lets callers omit the argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void QuickView([In] bool bNonModal = false);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern IBBDeletionRule get_DeletionRules();
        /// <summary>
        /// Setter keyed by a field constant. get_FieldIsDirty reads the flag back using the same
        /// constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool __MIDL_0646);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_NotYetInDatabase([In] bool __MIDL_0649);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_FieldIsDirty([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_Initialized();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern IBBMetaField get_MetaField();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_NotYetInDatabase();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string get_OBJECTNAME();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern IBBSpecificRule get_SpecificRules();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_Tag([In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0653);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string get_Tag();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void Validate();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_Dirty();
        /// <summary>
        /// The value is sent as a VARIANT, so any boxed type is accepted at this boundary. Whether
        /// the value fits the field is left to the COM object, and get_Fields returns the stored
        /// value as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_Fields([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern object get_Fields([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void CloseDown();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void ValidateField([In] int lFieldConstant);
        /// <summary>
        /// The managed side enforces no order among Begin, Commit and Rollback; any ordering rule
        /// is kept by the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void BeginFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void CommitFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void RollbackFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_FieldsTransactionIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_Count();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string get_DBFieldName([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern object get_DefaultValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_FieldIsForeignKey([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_MaxFieldLength([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_SpecialFieldNumber([In] EBBSpecialFields SpecialField);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_TableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string get_Name([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_Required([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_UpdateIfNotDirty([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int FieldNumberFromName([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_StaticTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_UserRequired([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_UserRequired([In] int lFieldConstant, [In] bool __MIDL_0690);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_UserHidden([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_UserHidden([In] int lFieldConstant, [In] bool __MIDL_0692);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_UserLookup([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_UserLookup([In] int lFieldConstant, [In] bool __MIDL_0694);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string get_DisplayText([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void set_DisplayText([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_UserTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_UserCanEdit([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string get_DBTableName();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_ReadOnly([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string get_MetaObjectName();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_MinNumericValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_MaxNumericValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_UserCanEditProperty([In] int lFieldConstant, [In] EBBFieldProperties eFieldProperty);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_ValidForSystem([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool get_ValidForObjectState([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bbMetaObjects get_MetaObjectID();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern string Description([In] int lRuleNumber);
        /// <summary>
        /// lInvalidField is an in/out ref, so the COM object can write a value back into the
        /// caller's variable. The next overload omits it for callers that only need the bool.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool Valid([In] int lRuleNumber, [In, Out, Optional] ref int lInvalidField);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern bool Valid([In] int lRuleNumber);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern int get_ParentFieldNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);
        [MethodImpl(MethodImplOptions.InternalCall)] public virtual extern void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);

        /// <summary>
        /// These explicit implementations give IBBDeletionRule its own Count and Description
        /// entries, separate from the public methods with the same signatures. Calls made through
        /// an IBBDeletionRule reference bind here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)] extern int IBBDeletionRule.Count();
        [MethodImpl(MethodImplOptions.InternalCall)] extern string IBBDeletionRule.Description([In] int lRuleNumber);
    }
}
