/*
 * Declares a managed wrapper for a COM class, so .NET code can create the object and call it
 * through the interfaces it lists. None of the members has a managed body: each one is an extern
 * InternalCall method, and the runtime forwards the call to the COM object and hands back its
 * result. Values are marshaled as they cross: strings as BSTRs, object parameters and results as
 * VARIANTs, and interface results as COM pointers wrapped for managed use. The get_ and set_ pairs
 * back properties declared on the interfaces, and most of them take an int field key that picks
 * the field the call is about. Dirty flags, field values and transaction contents all live inside
 * the COM object, so this type holds no state of its own.
 */
namespace Eltelix.PIA.RE7.BatchData {
    
    
    /// <summary>
    /// ComImport makes new CBatchConstitDataClass() ask COM to create the class registered under
    /// the GUID on the next line, so construction fails if that class is not registered on the
    /// machine. ClassInterfaceType.None means no class interface is generated. COM-side callers can
    /// therefore reach the object only through the interfaces after the colon, and managed callers
    /// can use either this class or those interfaces.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("1CED863D-4D14-11D4-80B5-00B0D0119B1C")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class CBatchConstitDataClass : _CBatchConstitData, CBatchConstitData, Eltelix.PIA.RE7.BBInterfaces.IBBDataObject, Eltelix.PIA.RE7.BBInterfaces.IBBMetaField, Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule, Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule, Eltelix.PIA.RE7.BBInterfaces.IBBMetaProperty, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety {
        
        /// <summary>
        /// This is the public Validate. DispId gives it a fixed dispatch number, so late-bound
        /// IDispatch callers that look it up by that number reach this method no matter where it
        /// sits in the interface layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1610809395)]
        public virtual extern void Validate();
        
        /// <summary>
        /// bNonModal has a C# default of false, so a caller that leaves it out passes false. The
        /// COM object then receives that value as if it had been given explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([System.Runtime.InteropServices.InAttribute()] bool bNonModal = false);
        
        /// <summary>
        /// The result is marshaled as a COM interface pointer and wrapped for managed use. This
        /// class also implements IBBDeletionRule, but nothing in this declaration shows whether the
        /// pointer returned is this same object or a separate one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule get_DeletionRules();
        
        /// <summary>
        /// This is the setter of an indexed property. lFieldConstant selects the field and
        /// bFieldIsDirty is the flag to store for it. The get_FieldIsDirty call further down reads
        /// back the value for the same key from the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_FieldIsDirty([System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [System.Runtime.InteropServices.InAttribute()] bool bFieldIsDirty);
        
        /// <summary>
        /// This is a setter with no index, so the flag applies to the whole object rather than to
        /// one field. get_NotYetInDatabase reads the same value back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_NotYetInDatabase([System.Runtime.InteropServices.InAttribute()] bool bNotYetInDatabase);
        
        /// <summary>
        /// This is the reading half of the per-field dirty flag, using the same int key as
        /// set_FieldIsDirty. A key the COM object does not recognise is handled entirely on the COM
        /// side, and no managed check takes place first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_FieldIsDirty([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a read-only property with no matching setter in this class, so managed code
        /// cannot change the initialized state directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Initialized();
        
        /// <summary>
        /// This returns an IBBMetaField interface pointer. Since this class implements IBBMetaField
        /// itself, the metadata getters declared below can also be called on this object directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBMetaField get_MetaField();
        
        /// <summary>
        /// This reads the flag that set_NotYetInDatabase writes. Both calls go to the same COM
        /// object, so a value written through one of them can be read back through the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_NotYetInDatabase();
        
        /// <summary>
        /// The string comes back as a BSTR and is converted to a managed string by the interop
        /// layer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_OBJECTNAME();
        
        /// <summary>
        /// This mirrors get_DeletionRules but returns IBBSpecificRule. The rule methods Count,
        /// Description and Valid near the end of the class are what that interface exposes on this
        /// object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule get_SpecificRules();
        
        /// <summary>
        /// sTag is marshaled as a BSTR. get_Tag returns whatever the COM object stored here, so the
        /// meaning of the tag is left entirely to callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Tag([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sTag);
        
        /// <summary>
        /// This is the getter paired with set_Tag; the string comes back as a BSTR and is converted
        /// to a managed string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Tag();
        
        /// <summary>
        /// This explicit implementation is reached only when the object is called through an
        /// IBBDataObject reference. It is declared separately from the public Validate above, which
        /// carries a DispId, so each version dispatches to its own interface slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern void Eltelix.PIA.RE7.BBInterfaces.IBBDataObject.Validate();
        
        /// <summary>
        /// This reports whether the object as a whole is dirty, unlike get_FieldIsDirty, which is
        /// checked per field key. How the two relate is computed inside the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Dirty();
        
        /// <summary>
        /// vFieldValue is marshaled as a VARIANT, so any value that converts to a VARIANT can be
        /// passed: for example, an int becomes VT_I4 and a string becomes VT_BSTR. The COM object
        /// decides whether that type fits the field chosen by lFieldConstant.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_Fields([System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object vFieldValue);
        
        /// <summary>
        /// This returns a field value as a VARIANT unpacked into a boxed managed object, so callers
        /// must cast it to the type they expect. A VARIANT of type VT_EMPTY arrives as null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_Fields([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// CloseDown has no parameters or result. Any cleanup it does happens inside the COM
        /// object, and calling it does not release the managed wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        
        /// <summary>
        /// This validates only the single field selected by lFieldConstant, in contrast to
        /// Validate, which takes no field key at all.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This starts a field transaction. No managed code tracks whether one is already open, so
        /// the order of Begin, Commit and Rollback calls is left wholly to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginFieldsTransaction();
        
        /// <summary>
        /// This commits the field transaction. Like the other two transaction calls, it goes
        /// straight through to the COM object with no managed checks on call order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CommitFieldsTransaction();
        
        /// <summary>
        /// This rolls back the field transaction. It is a plain pass-through, like
        /// BeginFieldsTransaction and CommitFieldsTransaction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RollbackFieldsTransaction();
        
        /// <summary>
        /// This read-only flag reports dirtiness within the current field transaction, separately
        /// from get_Dirty and get_FieldIsDirty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_FieldsTransactionIsDirty();
        
        /// <summary>
        /// get_Count is the getter of a Count property. It is a different member from the Count()
        /// method declared further down, and each one dispatches to its own interface slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_Count();
        
        /// <summary>
        /// This returns a database field name for the given key as a BSTR. The matching table name
        /// comes from get_DBTableName, which takes no key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DBFieldName([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The default value comes back as a VARIANT, like get_Fields, so its managed type depends
        /// on the field. It may be null when the COM side returns VT_EMPTY.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_DefaultValue([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a per-field boolean query, keyed by the same int used by get_Fields and
        /// set_Fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_FieldIsForeignKey([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The result is the EFormatDescriptors enum from the interfaces assembly. It is marshaled
        /// as its underlying integer, so a value with no named member still comes through
        /// unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_FormatDescriptor([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This returns the maximum length for the field chosen by the key. No managed code checks
        /// set_Fields against it; that check, if there is one, happens on the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_MaxFieldLength([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This takes an EBBSpecialFields enum instead of a field key and returns an int. That int
        /// can then serve as the lFieldConstant argument for the other getters in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_SpecialFieldNumber([System.Runtime.InteropServices.InAttribute()] Eltelix.PIA.RE7.BBInterfaces.EBBSpecialFields SpecialField);
        
        /// <summary>
        /// This returns a table number for the field chosen by the key. get_StaticTableNumber and
        /// get_UserTableNumber take the same key but are separate calls that may give different
        /// results.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_TableNumber([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This returns the field name for a key as a BSTR. FieldNumberFromName goes the other way,
        /// from a name string to an int.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Name([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a per-field required flag. It has no setter here, unlike get_UserRequired, which
        /// comes with a matching set_UserRequired.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_Required([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a per-field boolean read from the COM object. There is no setter for it in this
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_UpdateIfNotDirty([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This converts a name string, marshaled as a BSTR, to an int field number. How an unknown
        /// name is reported is decided by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName);
        
        /// <summary>
        /// This is another per-field table number, separate from get_TableNumber and
        /// get_UserTableNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_StaticTableNumber([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is the getter half of a per-field flag that can be changed, since set_UserRequired
        /// follows. It is distinct from the read-only get_Required.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_UserRequired([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This stores the flag for the field chosen by lFieldConstant. A later get_UserRequired
        /// call with the same key reads it back from the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UserRequired([System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [System.Runtime.InteropServices.InAttribute()] bool bUserRequired);
        
        /// <summary>
        /// This is the getter of a settable per-field flag; it pairs with set_UserHidden below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_UserHidden([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This writes the per-field flag that get_UserHidden reads, using the same key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UserHidden([System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [System.Runtime.InteropServices.InAttribute()] bool bUserHidden);
        
        /// <summary>
        /// This is the getter of a settable per-field flag; it pairs with set_UserLookup below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_UserLookup([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This writes the per-field flag that get_UserLookup reads, using the same key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_UserLookup([System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [System.Runtime.InteropServices.InAttribute()] bool bUserLookup);
        
        /// <summary>
        /// This is a per-field string that can be changed, returned as a BSTR. set_DisplayText
        /// stores a new value under the same key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DisplayText([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// sDisplayText is marshaled as a BSTR and stored against lFieldConstant. get_DisplayText
        /// with that key returns it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern void set_DisplayText([System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string sDisplayText);
        
        /// <summary>
        /// Save takes no arguments and returns nothing. Any error it reports comes back from the
        /// COM object and is raised as a managed exception.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        /// <summary>
        /// This is the third per-field table number getter, alongside get_TableNumber and
        /// get_StaticTableNumber.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_UserTableNumber([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a per-field edit flag for the field as a whole. get_UserCanEditProperty narrows
        /// the same question to a single field property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_UserCanEdit([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This returns a table name with no field key, so it describes the object as a whole,
        /// unlike get_DBFieldName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DBTableName();
        
        /// <summary>
        /// This is a per-field read-only flag. Nothing in managed code stops set_Fields from being
        /// called on such a field; that is left to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_ReadOnly([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This returns a name for the meta object as a BSTR. get_MetaObjectID returns the matching
        /// enum value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_MetaObjectName();
        
        /// <summary>
        /// This returns the lower numeric bound as an int for the field chosen by the key;
        /// get_MaxNumericValue returns the upper bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_MinNumericValue([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is the upper counterpart of get_MinNumericValue. Both are plain 32-bit ints, so the
        /// bounds they report cannot go beyond the int range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern int get_MaxNumericValue([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This takes two keys, the field number and an EBBFieldProperties value, and answers for
        /// that single pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_UserCanEditProperty([System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [System.Runtime.InteropServices.InAttribute()] Eltelix.PIA.RE7.BBInterfaces.EBBFieldProperties eFieldProperty);
        
        /// <summary>
        /// This is a per-field boolean answered entirely by the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_ValidForSystem([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a per-field boolean answered entirely by the COM object, separate from
        /// get_ValidForSystem.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern bool get_ValidForObjectState([System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This returns the bbMetaObjects enum, marshaled as its underlying integer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID();
        
        /// <summary>
        /// This Count() is a method, not the get_Count property getter. Its public form serves the
        /// rule interface that has no explicit version here, while the IBBDeletionRule version is
        /// declared separately below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// This takes a rule number. Rule numbers presumably run up to the value Count() returns,
        /// but the valid range and how a bad number is handled are left to the COM object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Description([System.Runtime.InteropServices.InAttribute()] int lRuleNumber);
        
        /// <summary>
        /// lInvalidField is marshaled both ways and marked optional for COM callers, but C# callers
        /// must still pass a ref int variable. On return it holds whatever value the COM object
        /// wrote to it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([System.Runtime.InteropServices.InAttribute()] int lRuleNumber, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] ref int lInvalidField);
        
        /// <summary>
        /// This explicit IBBDeletionRule.Count is reached only through an IBBDeletionRule
        /// reference. It lets the deletion-rule count dispatch to its own slot, apart from the
        /// public Count().
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern int Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Count();
        
        /// <summary>
        /// This is the deletion-rule version of Description. Calling Description through an
        /// IBBDeletionRule reference lands here instead of on the public method above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Description([System.Runtime.InteropServices.InAttribute()] int lRuleNumber);
        
        /// <summary>
        /// This single-argument Valid overload has no out field, unlike the two-argument Valid
        /// above. It is a separate public member that dispatches to its own interface slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([System.Runtime.InteropServices.InAttribute()] int lRuleNumber);
        
        /// <summary>
        /// This returns a caption as a BSTR for the property index lPropertyField.
        /// PropertyFieldValue takes the same index and returns the matching value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string PropertyFieldCaption([System.Runtime.InteropServices.InAttribute()] int lPropertyField);
        
        /// <summary>
        /// This returns the value text for the same lPropertyField index that PropertyFieldCaption
        /// uses.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string PropertyFieldValue([System.Runtime.InteropServices.InAttribute()] int lPropertyField);
        
        /// <summary>
        /// This returns a prefix string as a BSTR and takes no arguments.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string PropertyTitlePrefix();
        
        /// <summary>
        /// This returns the main caption, paired with MainPropertyValue below.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string MainPropertyCaption();
        
        /// <summary>
        /// This returns the main value string, paired with MainPropertyCaption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string MainPropertyValue();
        
        /// <summary>
        /// This returns an int count. It presumably bounds the lPropertyField index passed to
        /// PropertyFieldCaption and PropertyFieldValue, but the code does not show this.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int PropertyCount();
        
        /// <summary>
        /// This is the standard IObjectSafety query. The COM object writes the bit masks of
        /// supported and currently enabled options into the two ref ints, so callers read them
        /// after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInterfaceSafetyOptions([System.Runtime.InteropServices.InAttribute()] int riid, [System.Runtime.InteropServices.InAttribute()] ref int pdwSupportedOptions, [System.Runtime.InteropServices.InAttribute()] ref int pdwEnabledOptions);
        
        /// <summary>
        /// This applies IObjectSafety options. Only the bits set in dwOptionsSetMask are changed,
        /// each taking its value from dwEnabledOptions. The COM object decides whether to accept
        /// the request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetInterfaceSafetyOptions([System.Runtime.InteropServices.InAttribute()] int riid, [System.Runtime.InteropServices.InAttribute()] int dwOptionsSetMask, [System.Runtime.InteropServices.InAttribute()] int dwEnabledOptions);
    }
}
