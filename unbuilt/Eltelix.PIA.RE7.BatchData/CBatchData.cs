/*
 * Declares two runtime-callable wrapper classes through which .NET code creates and drives COM
 * objects: a collection of batch instructions and a batch legend object. Both classes are marked
 * ComImport with a Guid, and every member is extern with InternalCall, so nothing here has a
 * managed body. The runtime forwards each call to the COM object and marshals the arguments as the
 * attributes describe. The collection hands out CBatchInstruction items through Add and Item, and
 * it is enumerated through an IEnumVARIANT that is turned into an IEnumerator. The legend object
 * exposes field values and field metadata keyed by an integer field constant, along with dirty
 * flags, validation, saving and field transactions.
 */
namespace Eltelix.PIA.RE7.BatchData {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Using new on this class asks COM to activate the coclass with this Guid, so a missing
    /// registration surfaces as a COMException at construction. ClassInterfaceType.None means no
    /// class interface is generated, so late-bound clients reach the members only through the
    /// implemented interfaces.
    /// </summary>
    [Guid("4d1c6448-77c3-4812-a5ff-7e4fd46d9c22")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class CBatchInstructionsClass : _CBatchInstructions, CBatchInstructions, Eltelix.PIA.RE7.BBInterfaces.IBBUICollection, System.Collections.IEnumerable {
        
        /// <summary>
        /// Takes no arguments and returns the new item marshaled as a COM interface pointer,
        /// wrapped in a runtime-callable wrapper.
        /// </summary>
        [DispId(1610809350)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern CBatchInstruction Add();
        
        /// <summary>
        /// The DispId lets late-bound IDispatch callers reach this member by number. Count() and
        /// get_Count() are separate entry points that both return an int.
        /// </summary>
        [DispId(1610809351)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int Count();
        
        /// <summary>
        /// Takes a plain int id, unlike Item and Remove, which take a VARIANT.
        /// </summary>
        [DispId(1610809354)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool IsMember([In()] int lBatchInstructionId);
        
        /// <summary>
        /// MarshalAs Struct sends the object as a VARIANT, so an int, a string or any other
        /// VARIANT-compatible value can be passed. The COM object decides which kinds it accepts,
        /// and a failing HRESULT comes back as an exception.
        /// </summary>
        [DispId(1610809355)]
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern CBatchInstruction Item([In()] [MarshalAs(UnmanagedType.Struct)] object vIndex);
        
        /// <summary>
        /// DispId -4 is the standard DISPID_NEWENUM. The custom marshaler wraps the returned
        /// IEnumVARIANT as an IEnumerator, and because the class implements IEnumerable, this is
        /// the method foreach uses.
        /// </summary>
        [DispId(-4)]
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMars" +
            "haler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5" +
            "f7f11d50a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        /// Returns nothing, so a validation failure can only reach the caller as an exception
        /// raised from a failing HRESULT.
        /// </summary>
        [DispId(1610809358)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        
        /// <summary>
        /// Also takes a VARIANT, so the same calling rules as Item apply to the argument.
        /// </summary>
        [DispId(1610809359)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Remove([In()] [MarshalAs(UnmanagedType.Struct)] object vBatchInstructionOrKey);
        
        /// <summary>
        /// The wrapper keeps no state between BeginCollectionTransaction,
        /// CommitCollectionTransaction and RollbackCollectionTransaction. Any rules on pairing or
        /// nesting these calls are enforced by the COM object.
        /// </summary>
        [DispId(1610809362)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void BeginCollectionTransaction();
        
        [DispId(1610809363)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CommitCollectionTransaction();
        
        [DispId(1610809364)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RollbackCollectionTransaction();
        
        /// <summary>
        /// Has no DispId, so it is reached through its interface's vtable slot rather than by
        /// dispatch number.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_Count();
        
        /// <summary>
        /// Takes the same VARIANT-style index as Item, but returns the element typed as
        /// IBBDataObject rather than CBatchInstruction.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBDataObject get_Item([In()] [MarshalAs(UnmanagedType.Struct)] object Index);
        
        /// <summary>
        /// This explicit implementation is reached only through an IBBUICollection reference. Class
        /// and IEnumerable references use the public GetEnumerator instead.
        /// </summary>
        [return: MarshalAsAttribute(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMars" +
            "haler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5" +
            "f7f11d50a3a")]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [TypeLibFunc(((short)(64)))]
        extern System.Collections.IEnumerator Eltelix.PIA.RE7.BBInterfaces.IBBUICollection.GetEnumerator();
        
        /// <summary>
        /// Read-only, and visible only after casting the instance to IBBUICollection.
        /// </summary>
        extern Eltelix.PIA.RE7.BBInterfaces.IBBMetaField Eltelix.PIA.RE7.BBInterfaces.IBBUICollection.MetaField {
            [return: MarshalAsAttribute(UnmanagedType.Interface)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
    }
    
    /// <summary>
    /// A single COM object implements every listed interface. Casting an instance to any of them
    /// performs a QueryInterface on that same object rather than creating a new one.
    /// </summary>
    [ComImport()]
    [TypeLibType(((short)(2)))]
    [Guid("1ced8631-4d14-11d4-80b5-00b0d0119b1c")]
    [ClassInterface(ClassInterfaceType.None)]
    public class CBatchLegendClass : _CBatchLegend, CBatchLegend, Eltelix.PIA.RE7.BBInterfaces.IBBMetaLegend, Eltelix.PIA.RE7.BBInterfaces.IBBDataObject, Eltelix.PIA.RE7.BBInterfaces.IBBMetaField, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety {
        
        /// <summary>
        /// Callers holding a class reference reach this CloseDown. An IBBDataObject reference goes
        /// to the separate explicit CloseDown further down.
        /// </summary>
        [DispId(1610809385)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDown();
        
        /// <summary>
        /// The session context is marshaled in and back out by reference, so the caller's variable
        /// may point to a different object after the call returns.
        /// </summary>
        [DispId(1610809390)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSessionContext);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBSortedCollection EnumerateLegendOptions();
        
        /// <summary>
        /// The data object is passed in and back out by reference, together with a BSTR key, and
        /// the call returns a bool.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern bool EvaluateLegendOption([In()] [Out()] [MarshalAs(UnmanagedType.Interface)] ref Eltelix.PIA.RE7.BBInterfaces.IBBDataObject oDataObject, [In()] [MarshalAs(UnmanagedType.BStr)] string sKey);
        
        /// <summary>
        /// The bool argument chooses between the plural and singular form of the returned name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern string LegendName([In()] bool bPlural);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern string SuffixFieldName();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int SuffixFieldOffset();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern string LegendKey();
        
        /// <summary>
        /// Because bNonModal is a C# optional parameter, QuickView() passes false. The default is
        /// compiled into each caller, so changing it means those callers must be recompiled.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void QuickView([In()] bool bNonModal=false);
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule get_DeletionRules();
        
        /// <summary>
        /// Pairs with get_FieldIsDirty. Both take the same lFieldConstant, and this setter takes
        /// the new flag as its second parameter.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_FieldIsDirty([In()] int lFieldConstant, [In()] bool __MIDL_0646);
        
        /// <summary>
        /// The write side of get_NotYetInDatabase.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_NotYetInDatabase([In()] bool __MIDL_0649);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_FieldIsDirty([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_Initialized();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBMetaField get_MetaField();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_NotYetInDatabase();
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern string get_OBJECTNAME();
        
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule get_SpecificRules();
        
        /// <summary>
        /// A null string goes over as a null BSTR.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_Tag([In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL_0653);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern string get_Tag();
        
        /// <summary>
        /// Validates the whole object, whereas ValidateField below targets a single field constant.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Validate();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_Dirty();
        
        /// <summary>
        /// The value travels as a VARIANT. The caller's choice of .NET type (int, string, DateTime
        /// and so on) decides the VARIANT type the COM object receives.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_Fields([In()] int lFieldConstant, [In()] [MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);
        
        /// <summary>
        /// The VARIANT result comes back as an object. An empty VARIANT becomes null and a VT_NULL
        /// becomes DBNull.Value, so callers must handle both.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern object get_Fields([In()] int lFieldConstant);
        
        /// <summary>
        /// Explicit implementation reached only through an IBBDataObject reference.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        extern void Eltelix.PIA.RE7.BBInterfaces.IBBDataObject.CloseDown();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void ValidateField([In()] int lFieldConstant);
        
        /// <summary>
        /// BeginFieldsTransaction, CommitFieldsTransaction and RollbackFieldsTransaction are
        /// independent calls. Any ordering rule among them lives in the COM object, and
        /// get_FieldsTransactionIsDirty reports a flag the object keeps for that transaction.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void BeginFieldsTransaction();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void CommitFieldsTransaction();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void RollbackFieldsTransaction();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_FieldsTransactionIsDirty();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_Count();
        
        /// <summary>
        /// This getter and the metadata getters after it take the same int lFieldConstant used by
        /// get_Fields and set_Fields, and each returns one attribute of that field.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern string get_DBFieldName([In()] int lFieldConstant);
        
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern object get_DefaultValue([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_FieldIsForeignKey([In()] int lFieldConstant);
        
        /// <summary>
        /// The result is the EFormatDescriptors enum, marshaled as its underlying integer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_FormatDescriptor([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_MaxFieldLength([In()] int lFieldConstant);
        
        /// <summary>
        /// The only getter here keyed by an EBBSpecialFields value rather than an int field
        /// constant.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_SpecialFieldNumber([In()] Eltelix.PIA.RE7.BBInterfaces.EBBSpecialFields SpecialField);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_TableNumber([In()] int lFieldConstant);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern string get_Name([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_Required([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_UpdateIfNotDirty([In()] int lFieldConstant);
        
        /// <summary>
        /// Takes a BSTR name and returns an int field number.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern int FieldNumberFromName([In()] [MarshalAs(UnmanagedType.BStr)] string sName);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_StaticTableNumber([In()] int lFieldConstant);
        
        /// <summary>
        /// The UserRequired, UserHidden and UserLookup members form get/set pairs. Each setter
        /// takes the field constant first and the bool value second.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_UserRequired([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_UserRequired([In()] int lFieldConstant, [In()] bool __MIDL_0690);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_UserHidden([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_UserHidden([In()] int lFieldConstant, [In()] bool __MIDL_0692);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_UserLookup([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_UserLookup([In()] int lFieldConstant, [In()] bool __MIDL_0694);
        
        /// <summary>
        /// Read side of DisplayText. The setter below takes the field constant plus a BSTR.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern string get_DisplayText([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern void set_DisplayText([In()] int lFieldConstant, [In()] [MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);
        
        /// <summary>
        /// Returns nothing, so a failed save surfaces only as an exception raised from a failing
        /// HRESULT.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void Save();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_UserTableNumber([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_UserCanEdit([In()] int lFieldConstant);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern string get_DBTableName();
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_ReadOnly([In()] int lFieldConstant);
        
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern string get_MetaObjectName();
        
        /// <summary>
        /// Together with get_MaxNumericValue, gives an int range per field constant.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_MinNumericValue([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern int get_MaxNumericValue([In()] int lFieldConstant);
        
        /// <summary>
        /// Unlike get_UserCanEdit, also takes an EBBFieldProperties value, so the answer can differ
        /// per property of the same field.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_UserCanEditProperty([In()] int lFieldConstant, [In()] Eltelix.PIA.RE7.BBInterfaces.EBBFieldProperties eFieldProperty);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_ValidForSystem([In()] int lFieldConstant);
        
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern bool get_ValidForObjectState([In()] int lFieldConstant);
        
        /// <summary>
        /// Returns the bbMetaObjects enum value, marshaled as its underlying integer.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [SpecialName()]
        public virtual extern Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID();
        
        /// <summary>
        /// The IObjectSafety members let a host query and set the option bits the object reports.
        /// The two option arguments are passed by reference as pointers to ints.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetInterfaceSafetyOptions([In()] int riid, [In()] ref int pdwSupportedOptions, [In()] ref int pdwEnabledOptions);
        
        /// <summary>
        /// Takes the mask and the enabled bits by value.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetInterfaceSafetyOptions([In()] int riid, [In()] int dwOptionsSetMask, [In()] int dwEnabledOptions);
    }
}
