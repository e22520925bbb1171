/*
 * Declares a managed wrapper for a COM coclass, picked by the GUID attribute, whose members carry
 * no managed bodies: each extern member is a slot the runtime routes to the COM object's
 * interface, converting arguments and results as the MarshalAs attributes direct. Per-field
 * members share one key, an int field constant, and FieldNumberFromName maps a name onto that key.
 * ClassInterfaceType.None keeps the runtime from building a class interface, so callers reach the
 * object only through the listed interfaces. Warning 1591, for public members with no XML comment,
 * is turned off here and turned back on after the class.
 */
#pragma warning disable 1591

namespace Eltelix.PIA.RE7.BatchData
{
    using System.Runtime.InteropServices;

    // Summary:
    //     The CBatchTimesheetClass type exposes the following members.
    [GuidAttribute("BAC21077-4A80-4851-91DA-AABA3E6A2DF9")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class CBatchTimesheetClass : _CBatchTimesheet, CBatchTimesheet, Eltelix.PIA.RE7.BBInterfaces.IBBDataObject, Eltelix.PIA.RE7.BBInterfaces.IBBMetaField, Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule, Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule, Eltelix.PIA.RE7.BBInterfaces.IBBMetaProperty, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety{
        // Summary:
        //     Validate().
        [DispId(1610809397)]
        public extern virtual void Validate();
        /// <summary>
        /// The default of false is written into each C# call site, so callers may omit the argument
        /// and the COM method still receives an explicit value.
        /// </summary>
        public extern virtual void QuickView([In] bool bNonModal = false);
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule DeletionRules { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Each set_ and get_ pair is the COM form of an indexed property keyed by a field
        /// constant; C# cannot name such a property, so it shows up as two methods.
        /// </summary>
        public extern virtual void set_FieldIsDirty([In] int lFieldConstant, [In] bool bValue);
        public extern virtual bool get_FieldIsDirty([In] int lFieldConstant);
        /// <summary>
        /// VariantBool maps the COM VARIANT_BOOL result, where 0 is false and -1 is true, onto a
        /// .NET bool.
        /// </summary>
        public extern virtual bool Initialized { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)] get; }
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.IBBMetaField MetaField { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        /// <summary>
        /// Having no MarshalAs attribute, this bool takes the default COM interop marshaling, which
        /// is also VARIANT_BOOL.
        /// </summary>
        public extern virtual bool NotYetInDatabase { get; set; }
        public extern virtual string OBJECTNAME { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule SpecificRules { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] get; }
        public extern virtual string Tag { [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] set; [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        /// <summary>
        /// Explicit implementation: a call through an IBBDataObject reference lands in this slot,
        /// while a call on a CBatchTimesheetClass reference reaches the public Validate above.
        /// </summary>
        extern void Eltelix.PIA.RE7.BBInterfaces.IBBDataObject.Validate();
        
        public extern virtual bool Dirty { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)] get; }
        /// <summary>
        /// Struct passes the object as a VARIANT, so a boxed int crosses as an integer variant and
        /// a string as a BSTR variant.
        /// </summary>
        public extern virtual void set_Fields([In] int lFieldConstant, [In] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vValue);
        /// <summary>
        /// The returned VARIANT is unpacked into a .NET object whose runtime type follows the
        /// variant type, so callers must check or cast the result rather than assume one type.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object get_Fields([In] int lFieldConstant);
        public extern virtual void CloseDown();
        public extern virtual void ValidateField([In] int lFieldConstant);
        /// <summary>
        /// Begin, Commit and Rollback take no arguments and return nothing, so any nesting or
        /// ordering rule is enforced inside the COM object and surfaces only as a COM exception.
        /// </summary>
        public extern virtual void BeginFieldsTransaction();
        public extern virtual void CommitFieldsTransaction();
        public extern virtual void RollbackFieldsTransaction();
        public extern virtual bool FieldsTransactionIsDirty { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.VariantBool)] get; }
        public extern virtual int get_Count();
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_DBFieldName([In] int lFieldConstant);
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public extern virtual object get_DefaultValue([In] int lFieldConstant);
        public extern virtual bool get_FieldIsForeignKey([In] int lFieldConstant);
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);
        public extern virtual int get_MaxFieldLength([In] int lFieldConstant);
        public extern virtual int get_SpecialFieldNumber([In] Eltelix.PIA.RE7.BBInterfaces.EBBSpecialFields SpecialField);
        public extern virtual int get_TableNumber([In] int lFieldConstant);
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_Name([In] int lFieldConstant);
        public extern virtual bool get_Required([In] int lFieldConstant);
        public extern virtual bool get_UpdateIfNotDirty([In] int lFieldConstant);
        /// <summary>
        /// Returns the int constant that the other per-field members accept, letting a caller go
        /// from a field's name to its metadata and value.
        /// </summary>
        public extern virtual int FieldNumberFromName([In] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sName);
        public extern virtual int get_StaticTableNumber([In] int lFieldConstant);
        public extern virtual bool get_UserRequired([In] int lFieldConstant);
        public extern virtual void set_UserRequired([In] int lFieldConstant, [In] bool bValue);
        public extern virtual bool get_UserHidden([In] int lFieldConstant);
        public extern virtual void set_UserHidden([In] int lFieldConstant, [In] bool bValue);
        public extern virtual bool get_UserLookup([In] int lFieldConstant);
        public extern virtual void set_UserLookup([In] int lFieldConstant, [In] bool bValue);
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string get_DisplayText([In] int lFieldConstant);
        public extern virtual void set_DisplayText([In] int lFieldConstant, [In] [MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string sValue);
        public extern virtual void Save();
        public extern virtual int get_UserTableNumber([In] int lFieldConstant);
        public extern virtual bool get_UserCanEdit([In] int lFieldConstant);
        public extern virtual string DBTableName { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        public extern virtual bool get_ReadOnly([In] int lFieldConstant);
        public extern virtual string MetaObjectName { [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        public extern virtual int get_MinNumericValue([In] int lFieldConstant);
        public extern virtual int get_MaxNumericValue([In] int lFieldConstant);
        public extern virtual bool get_UserCanEditProperty([In] int lFieldConstant, [In] Eltelix.PIA.RE7.BBInterfaces.EBBFieldProperties eFieldProperty);
        public extern virtual bool get_ValidForSystem([In] int lFieldConstant);
        public extern virtual bool get_ValidForObjectState([In] int lFieldConstant);
        public extern virtual Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects MetaObjectID { get; }
        public extern virtual int Count();
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string Description([In] int lRuleNumber);
        /// <summary>
        /// Optional marks the ref argument as optional for COM clients, but C# still requires a ref
        /// variable here; on return it holds whatever field number the COM side wrote.
        /// </summary>
        public extern virtual bool Valid([In] int lRuleNumber, [In, Out, Optional] ref int lInvalidField);
        /// <summary>
        /// Explicit implementation of the deletion-rule count, kept apart from the public Count
        /// above so each interface has its own slot.
        /// </summary>
        extern int Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Count();
       
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        extern string Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Description([In] int lRuleNumber);
        /// <summary>
        /// Overloads Valid by argument count, so a call with one int binds here and a call with a
        /// second ref int binds to the earlier Valid.
        /// </summary>
        public extern virtual bool Valid([In] int lRuleNumber);
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string PropertyFieldCaption([In] int lPropertyField);
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string PropertyFieldValue([In] int lPropertyField);
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string PropertyTitlePrefix();
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string MainPropertyCaption();
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        public extern virtual string MainPropertyValue();
        public extern virtual int PropertyCount();
        public extern virtual void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);
        /// <summary>
        /// By the IObjectSafety contract, dwOptionsSetMask selects which option bits change and
        /// dwEnabledOptions gives their new values.
        /// </summary>
        public extern virtual void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);
    }
}
#pragma warning restore 1591
