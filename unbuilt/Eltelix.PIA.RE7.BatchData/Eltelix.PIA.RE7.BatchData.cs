/*
 * Declares a managed proxy for a COM class whose logic lives entirely in native code: each member
 * is an extern InternalCall stub, so the runtime forwards every call to the underlying COM object.
 * One class implements many interfaces, covering save and delete permission checks, field values
 * indexed by an int field constant, field metadata, numbered rules and property captions. Most
 * field-level members take the same lFieldConstant argument, so one number selects the same field
 * across value, dirty-flag and metadata calls. Where two interfaces declare a member with the same
 * signature, the class exposes one public version and one explicit interface version, and each is
 * bound separately.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Eltelix.PIA.RE7.BBInterfaces;

    /// <summary>
    /// ComImport with this Guid makes `new CBatchCategoryClass()` create the registered COM object
    /// with that CLSID, and ClassInterfaceType.None means no class interface is generated, so COM
    /// clients reach the members only through the listed interfaces.
    /// </summary>
    [ComImport, Guid("C3D1D1FD-D482-46F9-8D8C-6AD76547B1C1"), ClassInterface(ClassInterfaceType.None), TypeLibType(2)]
    public class CBatchCategoryClass : _CBatchCategory, CBatchCategory, IBBUIConfirmed, IBBDataObject, IBBMetaField, IBBSpecificRule, IBBMetaProperty, IBBPermissionInfo, IBBDeletionRule
    {
        /// <summary>
        /// Returns whether deletion is allowed; both ref arguments are marshaled in and out, so on
        /// return they hold the reason code and the BSTR message the COM side writes. The fixed
        /// DispId keeps late-bound calls resolving to this member.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030030)]
        public virtual extern bool CanBeDeleted([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        /// <summary>
        /// Same in/out contract as CanBeDeleted, but for saving; the explicit IBBPermissionInfo
        /// versions below have identical signatures and are bound separately.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030031)]
        public virtual extern bool CanBeSaved([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030035)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030036)]
        public virtual extern void Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Confirmed();
        /// <summary>
        /// Setter paired with get_Confirmed; the single argument is the new value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Confirmed([In] bool __MIDL_0905);
        /// <summary>
        /// The default of false means a call that omits the argument passes false for bNonModal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([In] bool bNonModal = false);
        /// <summary>
        /// Returned as a COM interface pointer wrapped in a runtime callable wrapper; whether it is
        /// this same object is decided on the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBBDeletionRule get_DeletionRules();
        /// <summary>
        /// Indexed setter: the first argument picks the field, the second is the flag that
        /// get_FieldIsDirty reads back for that same field constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool __MIDL_0646);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_NotYetInDatabase([In] bool __MIDL_0649);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_FieldIsDirty([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Initialized();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBBMetaField get_MetaField();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_NotYetInDatabase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_OBJECTNAME();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBBSpecificRule get_SpecificRules();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Tag([In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0653);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Tag();
        /// <summary>
        /// Explicit implementation, so only calls made through an IBBDataObject reference land
        /// here; calls on the class type go to the public Validate with its DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IBBDataObject.Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Dirty();
        /// <summary>
        /// The value is marshaled as a VARIANT, so any boxed primitive, string or null can be
        /// passed; for example set_Fields(n, 5) sends a VARIANT holding the integer 5 for field n.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Fields([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);
        /// <summary>
        /// Returns the field's VARIANT converted to a managed object, so callers must cast to the
        /// type they expect.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Fields([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([In] int lFieldConstant);
        /// <summary>
        /// Begin, commit and rollback are three separate native calls with no managed state between
        /// them, so pairing them correctly is up to the caller; get_FieldsTransactionIsDirty
        /// reports the transaction's dirty state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RollbackFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_FieldsTransactionIsDirty();
        /// <summary>
        /// Property accessor distinct from the Count() method further down; the two are separate
        /// COM members and may return different numbers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBFieldName([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DefaultValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_FieldIsForeignKey([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_MaxFieldLength([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_SpecialFieldNumber([In] EBBSpecialFields SpecialField);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_TableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Required([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UpdateIfNotDirty([In] int lFieldConstant);
        /// <summary>
        /// Maps a field name to an int field number, giving a way to obtain an argument for the
        /// indexed accessors when only the name is known.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_StaticTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserRequired([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserRequired([In] int lFieldConstant, [In] bool __MIDL_0690);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserHidden([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserHidden([In] int lFieldConstant, [In] bool __MIDL_0692);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserLookup([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserLookup([In] int lFieldConstant, [In] bool __MIDL_0694);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayText([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayText([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);
        /// <summary>
        /// Explicit IBBMetaField version of Save, bound separately from the public Save with its
        /// DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IBBMetaField.Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UserTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserCanEdit([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBTableName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ReadOnly([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MetaObjectName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_MinNumericValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_MaxNumericValue([In] int lFieldConstant);
        /// <summary>
        /// Takes two selectors: the field constant and which property of that field is asked about.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserCanEditProperty([In] int lFieldConstant, [In] EBBFieldProperties eFieldProperty);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ValidForSystem([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ValidForObjectState([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bbMetaObjects get_MetaObjectID();
        /// <summary>
        /// Public Count method; calls through an IBBDeletionRule reference go to the explicit Count
        /// below instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Description([In] int lRuleNumber);
        /// <summary>
        /// Unlike the one-argument Valid at the end, this overload passes lInvalidField in and out,
        /// so the caller receives the field number the native code writes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([In] int lRuleNumber, [In, Out, Optional] ref int lInvalidField);
        /// <summary>
        /// Caption and value are fetched one index at a time; PropertyCount gives the number of
        /// entries to walk.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PropertyFieldCaption([In] int lPropertyField);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PropertyFieldValue([In] int lPropertyField);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PropertyTitlePrefix();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string MainPropertyCaption();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string MainPropertyValue();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PropertyCount();
        /// <summary>
        /// Explicit IBBPermissionInfo implementations; only calls through that interface reach
        /// these, while the same signatures on the class type use the public members with DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IBBPermissionInfo.CanBeSaved([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern bool IBBPermissionInfo.CanBeDeleted([In, Out, Optional] ref bbCantSaveReasons lDeniedReason, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string sDeniedMsg);
        /// <summary>
        /// Explicit IBBDeletionRule Count and Description take over calls made through that
        /// interface, so the public Count and Description serve the others.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IBBDeletionRule.Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IBBDeletionRule.Description([In] int lRuleNumber);
        /// <summary>
        /// One-argument overload of Valid that reports no invalid field; C# tells the two apart by
        /// their parameter lists.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([In] int lRuleNumber);
    }
}
