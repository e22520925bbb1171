/*
 * Wraps a COM object that holds one record's field values together with per-field metadata, so
 * that managed code can read and change them. Every member is an extern InternalCall stub
 * forwarded to the COM object, and the class declares no fields, so dirty flags, transaction state
 * and rules all live on the COM side. Most members are keyed by an int lFieldConstant. The same
 * int selects a value in get_Fields and set_Fields and selects metadata in getters such as
 * get_Required, get_MaxFieldLength and get_MaskField. FieldNumberFromName maps a string to an int
 * of that type. Object-wide operations take no key: Validate, Save, CloseDown and the Begin,
 * Commit and Rollback field transaction calls.
 */
#pragma warning disable 1591

namespace Eltelix.PIA.RE7.BatchData
{
    /// <summary>
    /// ComImport with this Guid makes new CBatchInstructionClass() create the COM object from that
    /// class id. ClassInterfaceType.None means only the listed interfaces are exposed, with no
    /// generated class interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComImportAttribute()]
    [global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    [global::System.Runtime.InteropServices.GuidAttribute("9ADC4313-C643-4A9B-AC23-33ABE4300273")]
    public class CBatchInstructionClass : global::Eltelix.PIA.RE7.BatchData._CBatchInstruction, global::Eltelix.PIA.RE7.BatchData.CBatchInstruction, global::Eltelix.PIA.RE7.BBInterfaces.IBBDataObject, global::Eltelix.PIA.RE7.BBInterfaces.IBBMetaField, global::Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule, global::Eltelix.PIA.RE7.IObjectSafety.IObjectSafety, global::Eltelix.PIA.RE7.BBInterfaces.IBBBindInfo, global::Eltelix.PIA.RE7.BBInterfaces.IBBDataSecurity
    {
        
        // The class CBatchInstructionClass implements the COM interface CBatchInstruction, whose member methods are defined below.
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([global::System.Runtime.InteropServices.InAttribute()] bool bNonModal = false);
        
        /// <summary>
        /// It returns the deletion rule object as an IBBDeletionRule interface pointer and takes no
        /// arguments.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule get_DeletionRules();
        
        /// <summary>
        /// lFieldConstant picks the field and __MIDL_0646 is the new flag. A bool in a COM
        /// interface call marshals as VARIANT_BOOL, so true goes over as -1 and false as 0.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_FieldIsDirty([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [global::System.Runtime.InteropServices.InAttribute()] bool __MIDL_0646);
        
        /// <summary>
        /// This single-argument setter has no field key, unlike set_FieldIsDirty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_NotYetInDatabase([global::System.Runtime.InteropServices.InAttribute()] bool __MIDL_0649);
        
        /// <summary>
        /// It takes the same lFieldConstant key that set_FieldIsDirty takes and returns a bool.
        /// Whether the two share storage is decided inside the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_FieldIsDirty([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a parameterless bool getter. The wrapper has no fields, so each call goes to the
        /// COM object rather than to a cached value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_Initialized();
        
        /// <summary>
        /// It returns an IBBMetaField pointer. The class itself also lists IBBMetaField among its
        /// interfaces, so casting this wrapper yields that interface type as well.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.IBBMetaField get_MetaField();
        
        /// <summary>
        /// Like set_NotYetInDatabase, it carries no field key.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_NotYetInDatabase();
        
        /// <summary>
        /// The BSTR result becomes a managed string, and a null BSTR from COM arrives as a null
        /// string.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_OBJECTNAME();
        
        /// <summary>
        /// It returns an IBBSpecificRule pointer, an interface type the class also lists among its
        /// own.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule get_SpecificRules();
        
        /// <summary>
        /// __MIDL_0653 is the new value, marshaled into a BSTR for the duration of the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_Tag([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL_0653);
        
        /// <summary>
        /// It reads Tag back as a managed string built from the returned BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Tag();
        
        /// <summary>
        /// It is parameterless and void, so a validation failure can only surface as an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        
        /// <summary>
        /// This object-level bool takes no field key, unlike the per-field get_FieldIsDirty.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_Dirty();
        
        /// <summary>
        /// lFieldConstant selects the field and __MIDL_0656 travels as a VARIANT. A boxed int
        /// becomes VT_I4, a string becomes VT_BSTR, and null becomes VT_EMPTY. No conversion to the
        /// field's own type happens on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_Fields([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)] object __MIDL_0656);
        
        /// <summary>
        /// The VARIANT result is turned back into an object: VT_I4 arrives as a boxed int, VT_BSTR
        /// as a string and VT_EMPTY as null. Callers must therefore cast according to the field
        /// they asked for.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_Fields([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// CloseDown is parameterless and void. It does not release the runtime callable wrapper's
        /// own reference to the COM object; that is left to the runtime or to
        /// Marshal.ReleaseComObject.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        
        /// <summary>
        /// This validation is scoped to one field by lFieldConstant. Like Validate it returns
        /// nothing, so a failure shows only as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The Begin, Commit and Rollback calls are all parameterless and void. The wrapper keeps
        /// no transaction state, so pairing and nesting are handled by the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void BeginFieldsTransaction();
        
        /// <summary>
        /// It returns nothing, and a failing HRESULT from the COM side is raised as an exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void CommitFieldsTransaction();
        
        /// <summary>
        /// Like CommitFieldsTransaction, it has no arguments and no result.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void RollbackFieldsTransaction();
        
        /// <summary>
        /// This bool query takes no field key. It sits with the transaction calls above and is
        /// answered by the COM object on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_FieldsTransactionIsDirty();
        
        /// <summary>
        /// get_Count and the Count method further down both take no arguments and return int, but
        /// they are separate COM entry points.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_Count();
        
        /// <summary>
        /// From here to the end, most getters share one shape. An int lFieldConstant selects the
        /// field, and the value is fetched from the COM object on every call. BSTR results become
        /// strings and bool results are read from VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DBFieldName([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The default value comes back as a VARIANT. As with get_Fields, its managed type depends
        /// on the field, and it is null for VT_EMPTY.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object get_DefaultValue([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a per-field bool, mapped from a VARIANT_BOOL where -1 means true and 0 means
        /// false.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_FieldIsForeignKey([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The EFormatDescriptors value is passed as its underlying integer and cast on return
        /// without a range check. A value the enum does not list therefore still comes back typed
        /// as EFormatDescriptors.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_FormatDescriptor([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This per-field length is a 32-bit int, matching a COM long.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_MaxFieldLength([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The key here is an EBBSpecialFields value rather than an lFieldConstant, and the result
        /// is a plain int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_SpecialFieldNumber([global::System.Runtime.InteropServices.InAttribute()] global::Eltelix.PIA.RE7.BBInterfaces.EBBSpecialFields SpecialField);
        
        /// <summary>
        /// This is a per-field int. get_StaticTableNumber and get_UserTableNumber below take the
        /// same key and also return int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_TableNumber([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It returns the field's name as a string. FieldNumberFromName takes a string and returns
        /// an int of the same type as lFieldConstant.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_Name([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This per-field bool is separate from the get_UserRequired and set_UserRequired pair
        /// below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_Required([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This per-field bool has no matching setter in this class.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_UpdateIfNotDirty([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It is an ordinary method rather than an accessor. sName is passed as a BSTR and an int
        /// comes back; the COM object decides what is returned for a name it does not know.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string sName);
        
        /// <summary>
        /// It takes the same lFieldConstant key as get_TableNumber and returns another int.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_StaticTableNumber([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The User members come in getter and setter pairs keyed by lFieldConstant. Each setter
        /// takes the field key first and the new bool second.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_UserRequired([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// __MIDL_0690 is the new bool for the field given by lFieldConstant.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_UserRequired([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [global::System.Runtime.InteropServices.InAttribute()] bool __MIDL_0690);
        
        /// <summary>
        /// It is read per field, paired with set_UserHidden below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_UserHidden([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// __MIDL_0692 is the new bool, marshaled as VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_UserHidden([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [global::System.Runtime.InteropServices.InAttribute()] bool __MIDL_0692);
        
        /// <summary>
        /// It is read per field, paired with set_UserLookup below.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_UserLookup([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// __MIDL_0694 carries the new value for the keyed field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_UserLookup([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [global::System.Runtime.InteropServices.InAttribute()] bool __MIDL_0694);
        
        /// <summary>
        /// The getter returns a string per field, and the setter below takes the field key followed
        /// by the text.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DisplayText([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// __MIDL_0696 carries the text. The wrapper stores nothing, so a following get_DisplayText
        /// reads its value from the COM object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern void set_DisplayText([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)] string __MIDL_0696);
        
        /// <summary>
        /// Save is parameterless and void. As with Validate, a failure can only come back as an
        /// exception.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        /// <summary>
        /// This is a third int table lookup per field, alongside get_TableNumber and
        /// get_StaticTableNumber.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_UserTableNumber([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is a per-field bool. get_UserCanEditProperty below asks the same kind of question
        /// for one property of the field.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_UserCanEdit([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It takes no field key and returns a single string for the whole object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_DBTableName();
        
        /// <summary>
        /// This is a per-field bool with no setter here.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_ReadOnly([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It takes no key and returns a string built from a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_MetaObjectName();
        
        /// <summary>
        /// The minimum and maximum are both plain 32-bit ints per field, so neither bound can lie
        /// outside the int range.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_MinNumericValue([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is the upper bound to the get_MinNumericValue result above, keyed the same way.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_MaxNumericValue([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It takes two keys: the field constant and an EBBFieldProperties value that chooses which
        /// property is asked about.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_UserCanEditProperty([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant, [global::System.Runtime.InteropServices.InAttribute()] global::Eltelix.PIA.RE7.BBInterfaces.EBBFieldProperties eFieldProperty);
        
        /// <summary>
        /// This is a per-field bool read from the COM object on each call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_ValidForSystem([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is another per-field bool with the same key and marshaling as get_ValidForSystem.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_ValidForObjectState([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It returns a bbMetaObjects enum with no field key. Like the other enum results, it is
        /// not range-checked.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID();
        
        /// <summary>
        /// This Count takes no arguments and is separate from get_Count above; both go to the COM
        /// object.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// lRuleNumber selects the rule whose text is returned. The wrapper does not check it
        /// against Count before the call.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string Description([global::System.Runtime.InteropServices.InAttribute()] int lRuleNumber);
        
        /// <summary>
        /// lInvalidField is marked In, Out and Optional. Late-bound callers may omit it, but a C#
        /// caller must still pass a ref int, which the COM object may overwrite.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern bool Valid([global::System.Runtime.InteropServices.InAttribute()] int lRuleNumber, [global::System.Runtime.InteropServices.InAttribute(), global::System.Runtime.InteropServices.OutAttribute(), global::System.Runtime.InteropServices.OptionalAttribute()] ref int lInvalidField);
        
        /// <summary>
        /// It takes riid by value, plus two ref ints for the supported and enabled option values.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetInterfaceSafetyOptions([global::System.Runtime.InteropServices.InAttribute()] int riid, [global::System.Runtime.InteropServices.InAttribute()] ref int pdwSupportedOptions, [global::System.Runtime.InteropServices.InAttribute()] ref int pdwEnabledOptions);
        
        /// <summary>
        /// riid, dwOptionsSetMask and dwEnabledOptions are all passed by value as plain ints.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetInterfaceSafetyOptions([global::System.Runtime.InteropServices.InAttribute()] int riid, [global::System.Runtime.InteropServices.InAttribute()] int dwOptionsSetMask, [global::System.Runtime.InteropServices.InAttribute()] int dwEnabledOptions);
        
        /// <summary>
        /// It returns a per-field bbBindAs enum value.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.bbBindAs get_BindAs([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This per-field int length is separate from get_MaxFieldLength above.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_DBFieldLength([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// The per-field EBBEncryptionMethods value is returned without a range check, like the
        /// other enum getters.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.EBBEncryptionMethods get_EncryptionMethod([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It returns the field's mask expression string from a BSTR.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_MaskExpression([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This is also a per-field string. Its length is not constrained on the managed side.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.BStr)]
        public virtual extern string get_MaskCharacter([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It returns a per-field int count.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern int get_UnmaskedCharacterCount([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// It returns a per-field EBBUnmaskedCharacterPosition enum, cast from its underlying
        /// integer.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern global::Eltelix.PIA.RE7.BBInterfaces.EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
        
        /// <summary>
        /// This last member returns a per-field bool, read from a VARIANT_BOOL.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [global::System.Runtime.CompilerServices.SpecialName]
        public virtual extern bool get_MaskField([global::System.Runtime.InteropServices.InAttribute()] int lFieldConstant);
    }
}
