/*
 * Wraps a COM class whose object holds a single field record together with the metadata, rules and
 * display text about its fields. Creating the class with new activates the COM class named by the
 * Guid attribute. Every member is an extern InternalCall stub that the runtime routes to that COM
 * object, so no logic runs in managed code. Most per-field members take an integer field constant
 * as their key. Strings cross as BSTRs and values as VARIANTs, as the MarshalAs attributes state.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;
using System.Security.Permissions;
using Eltelix.PIA.RE7.BBInterfaces;
using Eltelix.PIA.RE7.IObjectSafety;

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// ClassInterfaceType.None exposes no class interface, so callers reach the object only through
    /// the listed interfaces. Several of those interfaces declare members with the same name, such
    /// as Validate, Count and Description. The class therefore implements some of them explicitly,
    /// which gives each interface its own slot.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("1CED8624-4D14-11D4-80B5-00B0D0119B1C")]
    [ComImport]
    public class CBatchConstitFieldClass : _CBatchConstitField, CBatchConstitField, IBBDataObject, IBBMetaField, IBBSpecificRule, IBBDeletionRule, IBBMetaProperty, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety, IBBDataSecurity
    {
        /// <summary>
        /// The DispId lets late-bound callers reach this Validate by the same dispatch number the
        /// COM type uses. A call through an IBBDataObject reference goes instead to the explicit
        /// IBBDataObject.Validate further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809395)]
        public virtual extern void Validate();

        /// <summary>
        /// bNonModal defaults to false, so QuickView() with no argument passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([In] bool bNonModal = false);

        /// <summary>
        /// get_DeletionRules and get_SpecificRules return interface references to rule lists. Those
        /// lists are read with Count, Description and Valid, using rule numbers rather than field
        /// constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBBDeletionRule get_DeletionRules();

        /// <summary>
        /// COM indexed properties have no direct C# form, so they appear as get_/set_ method pairs.
        /// Here the pair takes the field constant as the index and a bool for the dirty state.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool bDirty);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_NotYetInDatabase([In] bool bNotYetInDatabase);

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
        public virtual extern void set_Tag([In] [MarshalAs(UnmanagedType.BStr)] string sTag);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Tag();

        /// <summary>
        /// This is the explicit IBBDataObject.Validate. It can only be called through an
        /// IBBDataObject reference, and it keeps that interface's slot apart from the public
        /// Validate above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void IBBDataObject.Validate();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Dirty();

        /// <summary>
        /// vValue is marshalled as a VARIANT (UnmanagedType.Struct). Any value the interop
        /// marshaller can turn into a VARIANT can be passed, and get_Fields returns the variant's
        /// content boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Fields([In] int lFieldConstant, [In] [MarshalAs(UnmanagedType.Struct)] object vValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Fields([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([In] int lFieldConstant);

        /// <summary>
        /// BeginFieldsTransaction, CommitFieldsTransaction and RollbackFieldsTransaction each
        /// forward directly to the COM object. Whether a commit or rollback without a prior begin
        /// is accepted is decided there, not in this wrapper.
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
        /// get_Count is a property accessor with no argument. It is separate from the Count()
        /// method declared further down for the rule interfaces.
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

        /// <summary>
        /// Each field-metadata getter from here on takes the same field constant and returns one
        /// fact about that field. The facts include format, length, table, name and whether the
        /// field is required.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_MaxFieldLength([In] int lFieldConstant);

        /// <summary>
        /// This getter is keyed by an EBBSpecialFields enum value rather than by a field constant,
        /// and it returns an int field number.
        /// </summary>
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
        /// Maps a name string, passed as a BSTR, to an int field number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([In] [MarshalAs(UnmanagedType.BStr)] string sName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_StaticTableNumber([In] int lFieldConstant);

        /// <summary>
        /// The User* getter/setter pairs read and set per-field required, hidden and lookup flags.
        /// Each takes the field constant as its index.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserRequired([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserRequired([In] int lFieldConstant, [In] bool bRequired);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserHidden([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserHidden([In] int lFieldConstant, [In] bool bHidden);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserLookup([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserLookup([In] int lFieldConstant, [In] bool bLookup);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayText([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayText([In] int lFieldConstant, [In] [MarshalAs(UnmanagedType.BStr)] string sDisplayText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();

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
        /// This getter is keyed by two values: the field constant and an EBBFieldProperties value.
        /// It answers for one property of one field.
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
        /// This Count() is a plain method, unlike get_Count. IBBDeletionRule's Count is implemented
        /// explicitly below, so this public one answers calls made on the class reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Description([In] int lRuleNumber);

        /// <summary>
        /// lInvalidField is passed by reference with [In] and [Out], so the COM side can write a
        /// field number back to the caller. [Optional] marks the parameter as optional to COM
        /// callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([In] int lRuleNumber, [In] [Out] [Optional] ref int lInvalidField);

        /// <summary>
        /// The explicit IBBDeletionRule.Count and Description give the deletion-rule interface its
        /// own slots, apart from the public Count and Description above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int IBBDeletionRule.Count();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string IBBDeletionRule.Description([In] int lRuleNumber);

        /// <summary>
        /// This single-argument Valid differs from the two-argument Valid by parameter count, so
        /// both overloads can be public members of the class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([In] int lRuleNumber);

        /// <summary>
        /// PropertyFieldCaption and PropertyFieldValue take a property index and return display
        /// strings. PropertyCount, further down, gives the number of such entries.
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
        /// riid is declared as int here. The supported and enabled option values are passed by
        /// reference so the callee can fill them in.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);

        /// <summary>
        /// dwOptionsSetMask and dwEnabledOptions are passed by value and only tell the COM object
        /// which options to change.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);

        /// <summary>
        /// The getters from here to the end of the class describe how a field's value is protected
        /// or masked. Each takes the field constant and returns one setting: the encryption method,
        /// mask expression, mask character, count and position of unmasked characters, or whether
        /// the field is masked at all.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern EBBEncryptionMethods get_EncryptionMethod([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskExpression([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskCharacter([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UnmaskedCharacterCount([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([In] int lFieldConstant);

        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_MaskField([In] int lFieldConstant);
    }
}
