/*
 * A managed COM interop class for a batch-header-default component. Creating it with new makes the
 * runtime start the COM object registered under the Guid below. No member has a managed body, so
 * every call is forwarded by the runtime to that object. One instance takes four roles: a data
 * object with field values and dirty flags, per-field metadata, a numbered set of specific rules,
 * and a confirmation flag. The field-level members share one int field-constant parameter, and an
 * error HRESULT from the COM object reaches the caller as a .NET exception rather than a return
 * code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Eltelix.PIA.RE7.BBInterfaces;

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// ClassInterfaceType.None means no class interface is generated, so COM and late-bound clients
	/// reach these members only through the implemented interfaces. FCanCreate marks the coclass as
	/// creatable with new.
	/// </summary>
	[Guid("5D24C1CB-5C32-4ADE-B0BD-B49BBDA9A1AA")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class CBatchheaderdefaultClass : _CBatchheaderdefault, CBatchheaderdefault, IBBDataObject, IBBMetaField, IBBSpecificRule, IBBUIConfirmed
    {
        /// <summary>
        /// The session context is passed by reference as In/Out, so the COM object may store a
        /// different interface pointer back into the caller's variable. Read the variable again
        /// after the call instead of assuming it is unchanged.
        /// </summary>
        [DispId(1610809386)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Init([In][Out][MarshalAs(UnmanagedType.Interface)] ref IBBSessionContext oSessionContext);
        /// <summary>
        /// A call on a CBatchheaderdefaultClass reference binds to this public CloseDown. Only a
        /// call through an IBBDataObject reference reaches the explicit CloseDown declared further
        /// down.
        /// </summary>
        [DispId(1610809388)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CloseDown();
        [DispId(1610809390)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Save();
        /// <summary>
        /// The default value means C# callers that omit the argument pass false for bNonModal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void QuickView([In] bool bNonModal = false);

        public virtual extern IBBDeletionRule DeletionRules
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// C# cannot declare properties with parameters, so the COM indexed property FieldIsDirty
        /// appears as this get_/set_ method pair. The bool __MIDL_0646 is the value assigned to the
        /// field picked by lFieldConstant. Fields, UserRequired, UserHidden, UserLookup and
        /// DisplayText follow the same pattern.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_FieldIsDirty(
            [In] int lFieldConstant,
            [In] bool __MIDL_0646);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_FieldIsDirty(
            [In] int lFieldConstant);

        public virtual extern bool Initialized
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        public virtual extern IBBMetaField MetaField
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// NotYetInDatabase is one of the few scalar properties here with a setter, so callers can
        /// change it as well as read it.
        /// </summary>
        public virtual extern bool NotYetInDatabase
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        public virtual extern string OBJECTNAME
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        public virtual extern IBBSpecificRule SpecificRules
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        public virtual extern string Tag
        {
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Validate();

        public virtual extern bool Dirty
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The value crosses as a COM VARIANT, so a boxed number, a string or null can all be
        /// passed at compile time. If the COM object rejects the value with an error HRESULT, the
        /// caller gets an exception at this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_Fields(
            [In] int lFieldConstant,
            [In][MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);

        /// <summary>
        /// The returned VARIANT is converted to a .NET object, and an empty VARIANT comes back as
        /// null, so callers must check for null before unboxing.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_Fields(
            [In] int lFieldConstant);

        /// <summary>
        /// This explicit implementation runs only when CloseDown is called through an IBBDataObject
        /// reference. The public CloseDown above handles calls made on the class type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IBBDataObject.CloseDown();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ValidateField([In] int lFieldConstant);

        /// <summary>
        /// The wrapper enforces no pairing or order among BeginFieldsTransaction,
        /// CommitFieldsTransaction, RollbackFieldsTransaction and FieldsTransactionIsDirty. Each
        /// call goes straight to the COM object, and any sequencing rule is up to that object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BeginFieldsTransaction();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void CommitFieldsTransaction();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void RollbackFieldsTransaction();

        public virtual extern bool FieldsTransactionIsDirty
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// This explicit IBBMetaField.Count property is separate from the public Count() method
        /// declared later. Which one runs depends on the static type of the reference used.
        /// </summary>
        extern int IBBMetaField.Count
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Each accessor in this run takes a field constant and returns one attribute of that
        /// field. BSTR results are converted to .NET strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DBFieldName(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object get_DefaultValue(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_FieldIsForeignKey(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern EFormatDescriptors get_FormatDescriptor(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_MaxFieldLength(
            [In] int lFieldConstant);
        /// <summary>
        /// Unlike its neighbours, get_SpecialFieldNumber takes an EBBSpecialFields value rather
        /// than a field constant and returns an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_SpecialFieldNumber(
            [In] EBBSpecialFields SpecialField);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_TableNumber(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_Name(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_Required(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_UpdateIfNotDirty(
            [In] int lFieldConstant);
        /// <summary>
        /// FieldNumberFromName maps the other way from get_Name, taking a name and returning an
        /// int. The name is sent as a BSTR, and a null string goes as a null BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int FieldNumberFromName(
            [In][MarshalAs(UnmanagedType.BStr)] string sName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_StaticTableNumber(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_UserRequired(
            [In] int lFieldConstant);
        /// <summary>
        /// set_UserRequired, set_UserHidden, set_UserLookup and set_DisplayText are the only writes
        /// among the per-field metadata members. Each needs both the field constant and the new
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserRequired(
            [In] int lFieldConstant,
            [In] bool __MIDL_0690);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_UserHidden(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserHidden(
            [In] int lFieldConstant,
            [In] bool __MIDL_0692);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_UserLookup(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_UserLookup(
            [In] int lFieldConstant,
            [In] bool __MIDL_0694);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string get_DisplayText(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void set_DisplayText(
            [In] int lFieldConstant,
            [In][MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);
        /// <summary>
        /// This explicit Save is reached only through an IBBMetaField reference. A call on the
        /// class type runs the public Save declared near the top.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        extern void IBBMetaField.Save();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_UserTableNumber(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_UserCanEdit(
            [In] int lFieldConstant);
        public virtual extern string DBTableName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_ReadOnly(
            [In] int lFieldConstant);
        public virtual extern string MetaObjectName
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
        /// <summary>
        /// get_MinNumericValue and get_MaxNumericValue both return 32-bit ints, so the limits they
        /// report are confined to the Int32 range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_MinNumericValue(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int get_MaxNumericValue(
            [In] int lFieldConstant);
        /// <summary>
        /// This accessor is keyed by two values, the field constant and an EBBFieldProperties
        /// member, and returns a bool for that pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_UserCanEditProperty(
            [In] int lFieldConstant,
            [In] EBBFieldProperties eFieldProperty);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_ValidForSystem(
            [In] int lFieldConstant);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool get_ValidForObjectState(
            [In] int lFieldConstant);
        public virtual extern bbMetaObjects MetaObjectID
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Count(), Description and Valid are indexed by rule number rather than field constant.
        /// This Count is a method, so it is not the IBBMetaField.Count property above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int Count();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string Description(
            [In] int lRuleNumber);
        /// <summary>
        /// lInvalidField is passed by reference and marked optional in metadata, so the COM object
        /// can write an int back into the caller's variable alongside the bool result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Valid(
            [In] int lRuleNumber,
            [In][Out][Optional] ref int lInvalidField);
        /// <summary>
        /// Confirmed has both getter and setter, so callers can set the flag as well as read it.
        /// </summary>
        public virtual extern bool Confirmed
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            set;
        }
    }
}
