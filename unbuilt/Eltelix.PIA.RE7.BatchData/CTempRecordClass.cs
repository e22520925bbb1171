/*
 * Declares a managed wrapper for a COM class with a fixed GUID. Every member is an extern call
 * with no managed body, so the runtime passes each property read, property write or method call to
 * the COM object. The class implements a record interface pair plus object-safety, data-object,
 * meta-field, meta-property, temp-record, data-security and credit-card-provider interfaces, and
 * one COM object answers calls made through any of them. Many per-field members take an int field
 * constant that selects the field being read or written. Strings cross as BSTRs, variant values as
 * VARIANTs, and object results come back as COM interface pointers.
 */
using Eltelix.PIA.RE7.IObjectSafety;
using Eltelix.PIA.RE7.BBInterfaces;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// ComImport with this Guid makes `new CTempRecordClass()` create the COM object registered
    /// under that class ID. ClassInterfaceType.None means no class interface is generated, so
    /// callers reach the members through the listed interfaces.
    /// </summary>
    [ComImport, Guid("1CED8613-4D14-11D4-80B5-00B0D0119B1C"), ClassInterface(ClassInterfaceType.None)]
    public class CTempRecordClass : _CTempRecord, CTempRecord, IObjectSafety.IObjectSafety, BBInterfaces.IBBDataObject, BBInterfaces.IBBMetaField, BBInterfaces.IBBMetaProperty, BBInterfaces.IBBTempRecord, BBInterfaces.IBBDataSecurity, BBInterfaces.IBBCreditCardProvider
    {
        /// <summary>
        /// The DataObject setter and getter share one dispatch ID, which is the usual pairing of a
        /// COM property's put and get. The setter passes its value by reference as an IDispatch
        /// pointer, and [In, Out] lets the COM side write a changed reference back into the
        /// caller's variable.
        /// </summary>
        [DispId(0x68030032), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DataObject([In, Out, MarshalAs(UnmanagedType.IDispatch)] ref object p0);
        /// <summary>
        /// The result arrives as an IBBDataObject interface pointer, which the runtime wraps in a
        /// runtime callable wrapper.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x68030032)]
        public virtual extern IBBDataObject get_DataObject();
        /// <summary>
        /// Each of these indexed getters takes the field constant by value and returns what the COM
        /// object reports for that field.
        /// </summary>
        [DispId(0x68030030), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_ObjectSequenceID([In] int lFieldConstant);
        [DispId(0x6803002f), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bbMetaObjects get_FieldNumber([In] int lFieldConstant);
        /// <summary>
        /// The attribute element comes back as a CFieldAttribElement interface pointer for the
        /// chosen field constant.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x6803002e), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern CFieldAttribElement get_FieldAttrib([In] int lFieldConstant);
        [DispId(0x6803002d), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bbMetaObjects get_MetaObjectID([In] int lFieldConstant);
        /// <summary>
        /// Returns the meta object for one field as an IBBMetaField pointer, alongside the
        /// parameterless get_MetaField further down.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName, DispId(0x6803002c)]
        public virtual extern IBBMetaField get_MetaObject([In] int lFieldConstant);
        /// <summary>
        /// This Fields pair passes both the field constant and the string by reference with [In,
        /// Out], so the COM side may change the caller's int and string. It is told apart from the
        /// int/VARIANT Fields pair further down only by these signatures.
        /// </summary>
        [DispId(0x6803002b), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Fields([In, Out] ref int lFieldConstant, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string p1);
        /// <summary>
        /// Getter of the by-reference Fields pair, returning the field value as a BSTR string.
        /// Because lFieldConstant is ref, the caller must pass a variable, not a literal.
        /// </summary>
        [DispId(0x6803002b), SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Fields([In, Out] ref int lFieldConstant);
        /// <summary>
        /// This overload of get_SpecialFieldNumber looks the number up by a field name string. The
        /// other overload further down takes an EBBSpecialFields value.
        /// </summary>
        [DispId(0x68030003), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_SpecialFieldNumber([In, MarshalAs(UnmanagedType.BStr)] string sFieldName);
        /// <summary>
        /// The IsSplit getter and setter share a dispatch ID. The setter takes the flag by ref, so
        /// the COM side may write it back.
        /// </summary>
        [DispId(0x68030002), SpecialName]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool get_IsSplit();
        [DispId(0x68030002), MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_IsSplit([In, Out] ref bool p0);
        /// <summary>
        /// The interface selector is passed as an int, and the two option values are passed by
        /// reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);
        /// <summary>
        /// The companion setter takes the selector, the mask and the enabled options all by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);
        /// <summary>
        /// bNonModal defaults to false, so a call with no argument passes false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([In] bool bNonModal = false);
        /// <summary>
        /// The deletion rules object, and the specific rules object further down, come back as
        /// interface pointers from the COM object.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern IBBDeletionRule get_DeletionRules();
        /// <summary>
        /// Unlike the ref setters above, set_FieldIsDirty takes the field constant and the flag by
        /// value, so nothing is written back to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool __MIDL_0646);
        /// <summary>
        /// NotYetInDatabase has a by-value setter here and its getter further down.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_NotYetInDatabase([In] bool __MIDL_0649);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldIsDirty([In] int lFieldConstant);
        /// <summary>
        /// Initialized has only a getter, so callers cannot set it through this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_Initialized();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern IBBMetaField get_MetaField();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_NotYetInDatabase();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_OBJECTNAME();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBBSpecificRule get_SpecificRules();
        /// <summary>
        /// The Tag setter and getter move the value as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Tag([In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0653);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Tag();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_Dirty();
        /// <summary>
        /// This Fields pair moves values as VARIANTs (UnmanagedType.Struct), so the object may hold
        /// any automation-compatible value, such as a string, number or date. It overloads the
        /// string pair above by taking the field constant by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Fields([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);
        /// <summary>
        /// Returns the field value boxed from a VARIANT, so callers must check or cast its runtime
        /// type.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern object get_Fields([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([In] int lFieldConstant);
        /// <summary>
        /// The begin, commit and rollback calls take no arguments, so any state that links them is
        /// held inside the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RollbackFieldsTransaction();
        /// <summary>
        /// FieldsTransactionIsDirty also takes no arguments and reads a flag from that same object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldsTransactionIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_Count();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBFieldName([In] int lFieldConstant);
        /// <summary>
        /// DefaultValue comes back as a VARIANT and may hold any automation type, just like
        /// get_Fields.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern object get_DefaultValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldIsForeignKey([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_MaxFieldLength([In] int lFieldConstant);
        /// <summary>
        /// This overload of get_SpecialFieldNumber is keyed by an EBBSpecialFields value instead of
        /// a name string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_SpecialFieldNumber([In] EBBSpecialFields SpecialField);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_TableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_Required([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UpdateIfNotDirty([In] int lFieldConstant);
        /// <summary>
        /// Maps a BSTR name to an int, the same type the per-field members take as lFieldConstant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([In, MarshalAs(UnmanagedType.BStr)] string sName);
        /// <summary>
        /// StaticTableNumber, TableNumber and UserTableNumber each return an int for the given
        /// field constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_StaticTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserRequired([In] int lFieldConstant);
        /// <summary>
        /// UserRequired, UserHidden and UserLookup each pair a getter with a setter that takes the
        /// field constant and the new flag by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_UserRequired([In] int lFieldConstant, [In] bool __MIDL_0690);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserHidden([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_UserHidden([In] int lFieldConstant, [In] bool __MIDL_0692);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserLookup([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_UserLookup([In] int lFieldConstant, [In] bool __MIDL_0694);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayText([In] int lFieldConstant);
        /// <summary>
        /// The DisplayText setter sends the text as a BSTR for the given field constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DisplayText([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);
        /// <summary>
        /// Save takes no arguments and returns nothing, so any failure can reach the caller only as
        /// a COM exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_UserTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserCanEdit([In] int lFieldConstant);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_DBTableName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ReadOnly([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MetaObjectName();
        /// <summary>
        /// The minimum and maximum numeric values are both returned as int for the chosen field.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_MinNumericValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_MaxNumericValue([In] int lFieldConstant);
        /// <summary>
        /// get_UserCanEditProperty takes a second key, an EBBFieldProperties value, that picks
        /// which property of the field the call asks about.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserCanEditProperty([In] int lFieldConstant, [In] EBBFieldProperties eFieldProperty);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ValidForSystem([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ValidForObjectState([In] int lFieldConstant);
        /// <summary>
        /// This is the parameterless overload of get_MetaObjectID. The earlier overload takes a
        /// field constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bbMetaObjects get_MetaObjectID();
        /// <summary>
        /// PropertyFieldCaption and PropertyFieldValue take an lPropertyField argument, not
        /// lFieldConstant, and return BSTR text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PropertyFieldCaption([In] int lPropertyField);
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string PropertyFieldValue([In] int lPropertyField);
        /// <summary>
        /// The title prefix, main caption and main value are parameterless BSTR results.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string PropertyTitlePrefix();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern string MainPropertyCaption();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string MainPropertyValue();
        /// <summary>
        /// PropertyCount returns the property count as an int from the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int PropertyCount();
        /// <summary>
        /// IsApplied, AppliedType and ParticipantLinkType are read/write pairs whose setters take
        /// the new value by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_IsApplied();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_IsApplied([In] bool __MIDL_1429);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern EST_GiftTypes get_AppliedType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_AppliedType([In] EST_GiftTypes __MIDL_1431);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern EParticipantGiftLinkTypes get_ParticipantLinkType();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_ParticipantLinkType([In] EParticipantGiftLinkTypes __MIDL_1433);
        /// <summary>
        /// These per-field masking members return an EBBEncryptionMethods value, a mask expression
        /// and a mask character as BSTRs, an unmasked character count, and an
        /// EBBUnmaskedCharacterPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern EBBEncryptionMethods get_EncryptionMethod([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskExpression([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskCharacter([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_UnmaskedCharacterCount([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([In] int lFieldConstant);
        /// <summary>
        /// get_MaskField returns a per-field flag next to the masking settings above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_MaskField([In] int lFieldConstant);
        /// <summary>
        /// CardNumber and CardToken are read/write BSTR properties, while HolderName and
        /// ExpirationDate have only getters here.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_CardNumber();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_CardNumber([In, MarshalAs(UnmanagedType.BStr)] string __MIDL_2673);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_CardToken();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_CardToken([In, MarshalAs(UnmanagedType.BStr)] string __MIDL_2674);
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_HolderName();
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern string get_ExpirationDate();
        /// <summary>
        /// Dirty flags are exposed for the card number, the holder name and the expiration date,
        /// each as a separate parameterless getter.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_NumberIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_HolderNameIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ExpirationDateIsDirty();
        /// <summary>
        /// RecordId is returned as an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_RecordId();
        /// <summary>
        /// IsOneOff returns a flag read from the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_IsOneOff();
        /// <summary>
        /// DBRecordType is returned as a BSTR string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBRecordType();
    }
}
