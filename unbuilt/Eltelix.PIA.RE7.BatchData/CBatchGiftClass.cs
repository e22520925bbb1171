/*
 * Declares a managed wrapper for a COM class. Constructing it activates the underlying COM object
 * by the class id in the Guid attribute. Every member is an extern InternalCall with no managed
 * body, so the runtime forwards each call to that object, where all behaviour and state live. One
 * instance implements many interfaces at once (data object, field metadata, rules, properties,
 * parent map, bind info, security and card data), and calls through any of them reach the same COM
 * object. Strings cross as BSTRs, object values as VARIANTs and interface results as COM interface
 * pointers.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport with extern members means `new CBatchGiftClass()` creates the COM class named by
    /// this Guid instead of running managed code. ClassInterfaceType.None generates no class
    /// interface, so COM clients see the object only through the listed interfaces.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("A3464CEA-C74E-11D2-9017-00C04F6489AF")]
    public class CBatchGiftClass : _CBatchGift, CBatchGift, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety, Eltelix.PIA.RE7.BBInterfaces.IBBDataObject, Eltelix.PIA.RE7.BBInterfaces.IBBMetaField, Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule, Eltelix.PIA.RE7.BBInterfaces.IBBMetaProperty, Eltelix.PIA.RE7.BBInterfaces.IBBParentFieldMap, Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule, Eltelix.PIA.RE7.BBInterfaces.IBBBindInfo, Eltelix.PIA.RE7.BBInterfaces.IBBDataSecurity, Eltelix.PIA.RE7.BBInterfaces.IBBCreditCardProvider
    {
        /// <summary>
        /// The DispId gives this public Validate a fixed dispatch id for late-bound IDispatch
        /// callers. The IBBDataObject.Validate further down is a separate explicit implementation,
        /// so a call through a class reference lands here, while a call through an IBBDataObject
        /// reference lands there.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60030036)]
        public virtual extern void Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);
        /// <summary>
        /// Optional with DefaultParameterValue(false) lets callers omit bNonModal, in which case
        /// false is passed to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([In, Optional, DefaultParameterValue(false)] bool bNonModal);
        /// <summary>
        /// The returned interface pointer is wrapped in a runtime callable wrapper. Which object
        /// stands behind it is decided on the COM side, even though this class itself also
        /// implements IBBDeletionRule.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule get_DeletionRules();
        /// <summary>
        /// The get_/set_ pairs are COM property accessors declared as plain methods, so C# callers
        /// invoke them by name. Here lFieldConstant selects which field's dirty flag is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool bIsDirty);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_NotYetInDatabase([In] bool bNotYetInDatabase);
        /// <summary>
        /// On these COM methods, bool parameters and results marshal by default as VARIANT_BOOL,
        /// where true crosses as -1 and false as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_FieldIsDirty([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Initialized();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBMetaField get_MetaField();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_NotYetInDatabase();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_OBJECTNAME();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule get_SpecificRules();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Tag([In, MarshalAs(UnmanagedType.BStr)] string sTag);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Tag();
        /// <summary>
        /// Explicit implementation, reachable only through an IBBDataObject reference. It forwards
        /// to the COM object independently of the public Validate above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void Eltelix.PIA.RE7.BBInterfaces.IBBDataObject.Validate();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Dirty();
        /// <summary>
        /// MarshalAs(UnmanagedType.Struct) sends vValue as a VARIANT, so any value the VARIANT
        /// marshaler can convert may be passed, such as a number, string, date or null. Since no
        /// managed body exists, any check of the value against the field runs in the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_Fields([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// The VARIANT result comes back as a boxed managed value whose runtime type follows the
        /// VARIANT's type. Callers must test or convert it rather than assume a fixed type per
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Fields([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([In] int lFieldConstant);
        /// <summary>
        /// BeginFieldsTransaction, CommitFieldsTransaction, RollbackFieldsTransaction and
        /// get_FieldsTransactionIsDirty all forward to the same COM object, so any pairing or
        /// ordering between them is kept there. This wrapper enforces no call order.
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
        /// get_Count and the Count method further down are separate members with separate COM
        /// calls. Merging or renaming either would change which interface member is reached.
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
        /// Enum results and arguments cross the boundary as their underlying integer values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_MaxFieldLength([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_SpecialFieldNumber([In] Eltelix.PIA.RE7.BBInterfaces.EBBSpecialFields SpecialField);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_TableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_Required([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UpdateIfNotDirty([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_StaticTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserRequired([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserRequired([In] int lFieldConstant, [In] bool bUserRequired);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserHidden([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserHidden([In] int lFieldConstant, [In] bool bUserHidden);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserLookup([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_UserLookup([In] int lFieldConstant, [In] bool bUserLookup);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayText([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_DisplayText([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.BStr)] string sDisplayText);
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
        /// Takes both a field constant and an EBBFieldProperties value, so the answer is per field
        /// and per property, not per field alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_UserCanEditProperty([In] int lFieldConstant, [In] Eltelix.PIA.RE7.BBInterfaces.EBBFieldProperties eFieldProperty);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ValidForSystem([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ValidForObjectState([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID();
        /// <summary>
        /// Count and Description are public here, while IBBDeletionRule's Count and Description are
        /// explicit implementations further down. A call through an IBBDeletionRule reference
        /// therefore reaches those members, not these.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Description([In] int lRuleNumber);
        /// <summary>
        /// One of two public Valid overloads. lInvalidField is In/Out, so whatever value the COM
        /// call leaves in it is copied back into the caller's variable after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([In] int lRuleNumber, [In, Out, Optional] ref int lInvalidField);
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
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_ParentFieldNumber([In] int lFieldConstant);
        /// <summary>
        /// Explicit IBBDeletionRule members can only be called through an IBBDeletionRule
        /// reference, never through a CBatchGiftClass-typed variable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern int Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        extern string Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Description([In] int lRuleNumber);
        /// <summary>
        /// This one-argument Valid has no invalid-field output. When a C# call passes only a rule
        /// number, overload resolution prefers this overload because it needs no omitted optional
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([In] int lRuleNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.bbBindAs get_BindAs([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_DBFieldLength([In] int lFieldConstant);
        /// <summary>
        /// The encryption and masking accessors down to get_MaskField each return a single
        /// per-field setting from the COM object. This wrapper neither combines them nor applies
        /// any mask to values.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EBBEncryptionMethods get_EncryptionMethod([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskExpression([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskCharacter([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_UnmaskedCharacterCount([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_MaskField([In] int lFieldConstant);
        /// <summary>
        /// The card accessors take no field constant. CardNumber and CardToken have both get and
        /// set methods here, while HolderName and ExpirationDate are only readable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CardNumber();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_CardNumber([In, MarshalAs(UnmanagedType.BStr)] string sCardNumber);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_CardToken();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void set_CardToken([In, MarshalAs(UnmanagedType.BStr)] string sCardToken);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_HolderName();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_ExpirationDate();
        /// <summary>
        /// These three flags report change state for card number, holder name and expiration date
        /// separately from get_Dirty and get_FieldIsDirty. How a set_CardNumber call affects any of
        /// them is decided inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_NumberIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_HolderNameIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_ExpirationDateIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int get_RecordId();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_IsOneOff();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBRecordType();
    }
}
