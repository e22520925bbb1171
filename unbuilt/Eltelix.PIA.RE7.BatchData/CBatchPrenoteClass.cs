/*
 * Exposes a COM class to managed code as a runtime-callable wrapper. Creating it with `new` makes
 * the COM object registered under the class ID in the Guid attribute. Every member is extern and
 * marked InternalCall, so no managed body runs and each call goes straight to that object. The
 * get_ and set_ members marked SpecialName are property accessors from the implemented interfaces,
 * and many of them take an int field constant that selects which field is read or written. Strings
 * cross as BSTRs, object values as VARIANTs, and interface results come back as COM interface
 * references.
 */
namespace Eltelix.PIA.RE7.BatchData
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None no class interface is generated, so late-bound callers reach
    /// these members only through the listed interfaces. A cast to one of those interfaces becomes
    /// a QueryInterface on the COM object, and it fails with InvalidCastException if the object
    /// does not support that interface.
    /// </summary>
    [ComImport, Guid("1CED8609-4D14-11D4-80B5-00B0D0119B1C"), ClassInterface(ClassInterfaceType.None)]
    public class CBatchPrenoteClass : _CBatchPrenote, CBatchPrenote, Eltelix.PIA.RE7.BBInterfaces.IBBDataObject, Eltelix.PIA.RE7.BBInterfaces.IBBMetaField, Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety, Eltelix.PIA.RE7.BBInterfaces.IBBBindInfo, Eltelix.PIA.RE7.BBInterfaces.IBBDataSecurity
    {
        /// <summary>
        /// Optional together with DefaultParameterValue(false) means a caller that leaves out the
        /// argument sends false to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([In, Optional, DefaultParameterValue(false)] bool bNonModal);
        /// <summary>
        /// The result is marshaled as a COM interface pointer, so the caller gets its own
        /// runtime-callable wrapper for it. The runtime releases that wrapper when it is collected,
        /// or earlier if Marshal.ReleaseComObject is called on it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule get_DeletionRules();
        /// <summary>
        /// Setter of an indexed property. The field constant selects the field and the bool is the
        /// value assigned. get_FieldIsDirty below reads the flag back for the same constant.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool __MIDL_0646);
        /// <summary>
        /// Setter paired with get_NotYetInDatabase. Unlike the per-field flags it takes no field
        /// constant, so it applies to the object as a whole rather than to one field.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_NotYetInDatabase([In] bool __MIDL_0649);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldIsDirty([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_Initialized();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBMetaField get_MetaField();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_NotYetInDatabase();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_OBJECTNAME();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule get_SpecificRules();
        /// <summary>
        /// The tag crosses as a BSTR in both directions, and a null managed string is passed as a
        /// null BSTR. get_Tag below returns it marshaled the same way.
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
        /// UnmanagedType.Struct on an object parameter marshals it as a VARIANT, so the managed
        /// runtime type of the value decides the VARIANT type the COM object receives. For example,
        /// a boxed int arrives as VT_I4 and a string as VT_BSTR. get_Fields below converts the
        /// returned VARIANT back into a boxed managed value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_Fields([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Fields([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([In] int lFieldConstant);
        /// <summary>
        /// Begin, Commit and Rollback are three separate COM calls with no managed state kept
        /// between them. Any pairing of a begin with its commit or rollback is kept by the COM
        /// object, not by this wrapper.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void BeginFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CommitFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RollbackFieldsTransaction();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldsTransactionIsDirty();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_Count();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBFieldName([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DefaultValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_FieldIsForeignKey([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_MaxFieldLength([In] int lFieldConstant);
        /// <summary>
        /// Unlike the neighbouring accessors, this one is indexed by a special-fields enum value,
        /// which is passed to COM as its underlying integer. It returns an int, the same type as
        /// the field constants the other members take.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_SpecialFieldNumber([In] Eltelix.PIA.RE7.BBInterfaces.EBBSpecialFields SpecialField);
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
        /// Works in the opposite direction from get_Name: it takes a name as a BSTR and returns an
        /// int, whereas get_Name takes an int field constant and returns a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([In, MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_StaticTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserRequired([In] int lFieldConstant);
        /// <summary>
        /// The UserRequired, UserHidden and UserLookup pairs follow one pattern: the getter reads
        /// and the setter writes a bool for the field chosen by the same int constant.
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
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern void set_DisplayText([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_UserTableNumber([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserCanEdit([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBTableName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ReadOnly([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MetaObjectName();
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_MinNumericValue([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_MaxNumericValue([In] int lFieldConstant);
        /// <summary>
        /// Indexed by two values, the field constant and a field-property enum value. The enum is
        /// sent to COM as its integer, so both values together choose the flag that comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_UserCanEditProperty([In] int lFieldConstant, [In] Eltelix.PIA.RE7.BBInterfaces.EBBFieldProperties eFieldProperty);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ValidForSystem([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_ValidForObjectState([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID();
        /// <summary>
        /// It is not marked SpecialName, so this is an ordinary method named Count rather than a
        /// property accessor. It sits beside the get_Count accessor above without clashing, and
        /// each forwards separately to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Description([In] int lRuleNumber);
        /// <summary>
        /// lInvalidField is passed by reference as both In and Out. The caller's int goes to the
        /// COM object, and any value the object writes back is visible to the caller once the call
        /// returns. The bool result is the answer for the given rule number.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([In] int lRuleNumber, [In, Out, Optional] ref int lInvalidField);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.bbBindAs get_BindAs([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_DBFieldLength([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EBBEncryptionMethods get_EncryptionMethod([In] int lFieldConstant);
        /// <summary>
        /// The mask getters from here to the end each take the same field constant and return one
        /// setting for that field: the expression, the character, the unmasked count and position,
        /// and the flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskExpression([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_MaskCharacter([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern int get_UnmaskedCharacterCount([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall), SpecialName]
        public virtual extern bool get_MaskField([In] int lFieldConstant);
    }
}
