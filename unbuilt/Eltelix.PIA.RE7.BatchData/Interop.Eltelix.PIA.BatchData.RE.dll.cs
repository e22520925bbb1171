/*
 * Declares managed wrappers for three COM classes: a credit-card batch processor, a direct-debit
 * batch processor, and a batch field object that exposes its data, metadata, rules and masking
 * settings. Every method is extern, so a call on a wrapper goes through the listed interfaces to
 * the COM object. These classes declare no fields, so all state lives in that COM object.
 * Parameterized COM properties appear as get_ and set_ methods that take a field constant, because
 * C# cannot declare indexed properties. The wrappers enforce no order of calls; any required
 * sequence can only come from the COM side.
 */
using System.Runtime.InteropServices;

namespace Eltelix.PIA.RE7.BatchData
{
	/// <summary>
	/// The Guid is the class identifier the runtime uses to create the COM object when this class
	/// is instantiated. FCanCreate marks the class as creatable in the type library.
	/// ClassInterfaceType.None means no extra class interface is generated, so callers work through
	/// the implemented interfaces.
	/// </summary>
	[Guid("1CED8644-4D14-11D4-80B5-00B0D0119B1C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class CBatchCreditCardProcessorClass : _CBatchCreditCardProcessor, CBatchCreditCardProcessor, Eltelix.PIA.RE7.BBInterfaces.IBBCreditCardServer, Eltelix.PIA.RE7.BBInterfaces.IBBDataSecurity
	{
		/// <summary>
		/// DispId fixes the dispatch identifier that late-bound callers use for this member. The
		/// session context and callback are marshalled as interface pointers in both directions, so
		/// the COM side may replace the references the caller passed in.
		/// </summary>
		[DispId(1610809344)]
		public virtual extern void Init([In][MarshalAs(UnmanagedType.Interface)][Out] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSC, [In] int lBatchID, [In][MarshalAs(UnmanagedType.Interface)][Out] ref Eltelix.PIA.RE7.BBInterfaces.IBBCCProcessorCallback oCCCallback);

		/// <summary>
		/// A C# caller that omits the argument passes true.
		/// </summary>
		[DispId(1610809345)]
		public virtual extern void AuthorizeCreditCards([In] bool bUseTransactions = true);

		[DispId(1610809346)]
		public virtual extern void CloseDown();

		/// <summary>
		/// A C# caller that omits the argument passes false.
		/// </summary>
		[DispId(1610809347)]
		public virtual extern void ClearAuthorizationCodes([In] bool bClearDeclinedCodesOnly = false);

		/// <summary>
		/// Property setters are declared as methods. UserName and Password take their string by
		/// reference as a BSTR marshalled both ways, so the caller's variable may come back
		/// changed. set_MerchantAccountID passes its string by value instead.
		/// </summary>
		public virtual extern void set_UserName([In][MarshalAs(UnmanagedType.BStr)][Out] ref string p0);

		public virtual extern void set_Password([In][MarshalAs(UnmanagedType.BStr)][Out] ref string p0);

		/// <summary>
		/// The callback interface is passed by value, so the caller's reference is not replaced.
		/// </summary>
		public virtual extern void set_CreditCardCallback([In][MarshalAs(UnmanagedType.Interface)][Out] Eltelix.PIA.RE7.BBInterfaces.IBBCreditCardServerCallback p0);

		public virtual extern void set_MerchantAccountID([In][MarshalAs(UnmanagedType.BStr)] string p0);

		/// <summary>
		/// The encryption and masking getters are each keyed by a field constant. A caller asks,
		/// field by field, whether the field is masked, which character and expression apply, and
		/// how many characters stay visible and where. All of these answers come from the COM
		/// object.
		/// </summary>
		public virtual extern Eltelix.PIA.RE7.BBInterfaces.EBBEncryptionMethods get_EncryptionMethod([In] int lFieldConstant);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MaskExpression([In] int lFieldConstant);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MaskCharacter([In] int lFieldConstant);

		public virtual extern int get_UnmaskedCharacterCount([In] int lFieldConstant);

		public virtual extern Eltelix.PIA.RE7.BBInterfaces.EBBUnmaskedCharacterPosition get_UnmaskedCharacterPosition([In] int lFieldConstant);

		public virtual extern bool get_MaskField([In] int lFieldConstant);
	}

	/// <summary>
	/// Uses the same creation setup as the credit-card processor class, with a smaller member set.
	/// </summary>
	[Guid("B7FD72C7-2EF3-4E24-82D4-CE541B861D3C")]
	[TypeLibType(TypeLibTypeFlags.FCanCreate)]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class CBatchDirectDebitProcessorClass : _CBatchDirectDebitProcessor, CBatchDirectDebitProcessor
	{
		/// <summary>
		/// Init takes an extra enum, between the batch ID and the callback, that selects the
		/// direct-debit processor. The session context and callback are again passed by reference
		/// in both directions.
		/// </summary>
		[DispId(1610809347)]
		public virtual extern void Init([In][MarshalAs(UnmanagedType.Interface)][Out] ref Eltelix.PIA.RE7.BBInterfaces.IBBSessionContext oSC, [In] int lBatchID, [In] Eltelix.PIA.RE7.BBInterfaces.EST_DirectDebitProcessors lDirectDebitProcessor, [In][MarshalAs(UnmanagedType.Interface)][Out] ref Eltelix.PIA.RE7.BBInterfaces.IBBCCProcessorCallback oCCCallback);

		[DispId(1610809348)]
		public virtual extern void CloseDown();

		[DispId(1610809349)]
		public virtual extern void AuthorizeDirectDebits();
	}

	/// <summary>
	/// Unlike the two processor classes, this class carries no FCanCreate flag. A single COM object
	/// supplies field data, metadata, rule checks, property display text and object-safety options.
	/// </summary>
	[Guid("A3464CDD-C74E-11D2-9017-00C04F6489AF")]
	[ComImport]
	[ClassInterface(ClassInterfaceType.None)]
	public class CBatchFieldClass : _CBatchField, CBatchField, Eltelix.PIA.RE7.BBInterfaces.IBBDataObject, Eltelix.PIA.RE7.BBInterfaces.IBBMetaField, Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule, Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule, Eltelix.PIA.RE7.BBInterfaces.IBBMetaProperty, Eltelix.PIA.RE7.IObjectSafety.IObjectSafety
	{
		/// <summary>
		/// This public Validate carries a DispId. The explicit IBBDataObject.Validate below
		/// occupies a separate slot, so a call made through an IBBDataObject reference dispatches
		/// there instead.
		/// </summary>
		[DispId(1610809396)]
		public virtual extern void Validate();

		/// <summary>
		/// A C# caller that omits the argument passes false.
		/// </summary>
		public virtual extern void QuickView([In] bool bNonModal = false);

		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule get_DeletionRules();

		/// <summary>
		/// Dirty flags are kept per field constant inside the COM object; the wrapper stores none.
		/// </summary>
		public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool __MIDL_0646);

		public virtual extern void set_NotYetInDatabase([In] bool __MIDL_0649);

		public virtual extern bool get_FieldIsDirty([In] int lFieldConstant);

		public virtual extern bool get_Initialized();

		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBMetaField get_MetaField();

		public virtual extern bool get_NotYetInDatabase();

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_OBJECTNAME();

		[return: MarshalAs(UnmanagedType.Interface)]
		public virtual extern Eltelix.PIA.RE7.BBInterfaces.IBBSpecificRule get_SpecificRules();

		public virtual extern void set_Tag([In][MarshalAs(UnmanagedType.BStr)] string __MIDL_0653);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Tag();

		extern void Eltelix.PIA.RE7.BBInterfaces.IBBDataObject.Validate();

		public virtual extern bool get_Dirty();

		/// <summary>
		/// UnmanagedType.Struct marshals the value as a VARIANT, so any type a VARIANT can hold may
		/// be stored or returned for a field constant.
		/// </summary>
		public virtual extern void set_Fields([In] int lFieldConstant, [In][MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);

		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_Fields([In] int lFieldConstant);

		public virtual extern void CloseDown();

		public virtual extern void ValidateField([In] int lFieldConstant);

		/// <summary>
		/// The begin, commit and rollback calls and get_FieldsTransactionIsDirty share state only
		/// inside the COM object. Nothing in this wrapper tracks whether a transaction is open.
		/// </summary>
		public virtual extern void BeginFieldsTransaction();

		public virtual extern void CommitFieldsTransaction();

		public virtual extern void RollbackFieldsTransaction();

		public virtual extern bool get_FieldsTransactionIsDirty();

		/// <summary>
		/// get_Count is a property getter and is separate from the Count method declared further
		/// down.
		/// </summary>
		public virtual extern int get_Count();

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DBFieldName([In] int lFieldConstant);

		[return: MarshalAs(UnmanagedType.Struct)]
		public virtual extern object get_DefaultValue([In] int lFieldConstant);

		public virtual extern bool get_FieldIsForeignKey([In] int lFieldConstant);

		public virtual extern Eltelix.PIA.RE7.BBInterfaces.EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);

		public virtual extern int get_MaxFieldLength([In] int lFieldConstant);

		public virtual extern int get_SpecialFieldNumber([In] Eltelix.PIA.RE7.BBInterfaces.EBBSpecialFields SpecialField);

		public virtual extern int get_TableNumber([In] int lFieldConstant);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_Name([In] int lFieldConstant);

		public virtual extern bool get_Required([In] int lFieldConstant);

		public virtual extern bool get_UpdateIfNotDirty([In] int lFieldConstant);

		/// <summary>
		/// Looks up a field by name and returns an int, the same type that the field-constant
		/// members take.
		/// </summary>
		public virtual extern int FieldNumberFromName([In][MarshalAs(UnmanagedType.BStr)] string sName);

		public virtual extern int get_StaticTableNumber([In] int lFieldConstant);

		public virtual extern bool get_UserRequired([In] int lFieldConstant);

		public virtual extern void set_UserRequired([In] int lFieldConstant, [In] bool __MIDL_0690);

		public virtual extern bool get_UserHidden([In] int lFieldConstant);

		public virtual extern void set_UserHidden([In] int lFieldConstant, [In] bool __MIDL_0692);

		public virtual extern bool get_UserLookup([In] int lFieldConstant);

		public virtual extern void set_UserLookup([In] int lFieldConstant, [In] bool __MIDL_0694);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DisplayText([In] int lFieldConstant);

		public virtual extern void set_DisplayText([In] int lFieldConstant, [In][MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);

		public virtual extern void Save();

		public virtual extern int get_UserTableNumber([In] int lFieldConstant);

		public virtual extern bool get_UserCanEdit([In] int lFieldConstant);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_DBTableName();

		public virtual extern bool get_ReadOnly([In] int lFieldConstant);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string get_MetaObjectName();

		public virtual extern int get_MinNumericValue([In] int lFieldConstant);

		public virtual extern int get_MaxNumericValue([In] int lFieldConstant);

		public virtual extern bool get_UserCanEditProperty([In] int lFieldConstant, [In] Eltelix.PIA.RE7.BBInterfaces.EBBFieldProperties eFieldProperty);

		public virtual extern bool get_ValidForSystem([In] int lFieldConstant);

		public virtual extern bool get_ValidForObjectState([In] int lFieldConstant);

		public virtual extern Eltelix.PIA.RE7.BBInterfaces.bbMetaObjects get_MetaObjectID();

		/// <summary>
		/// Count and Description are declared twice: once here as public methods and once as
		/// explicit IBBDeletionRule members below. Which implementation runs depends on the
		/// reference type used for the call.
		/// </summary>
		public virtual extern int Count();

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string Description([In] int lRuleNumber);

		/// <summary>
		/// The [Optional] ref parameter may be omitted by COM-aware callers; when it is supplied,
		/// the COM object may write a value back into it.
		/// </summary>
		public virtual extern bool Valid([In] int lRuleNumber, [Optional][In][Out] ref int lInvalidField);

		extern int Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Count();

		[return: MarshalAs(UnmanagedType.BStr)]
		extern string Eltelix.PIA.RE7.BBInterfaces.IBBDeletionRule.Description([In] int lRuleNumber);

		/// <summary>
		/// This overload of Valid has no second parameter, so a caller selects it by passing only
		/// the rule number.
		/// </summary>
		public virtual extern bool Valid([In] int lRuleNumber);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string PropertyFieldCaption([In] int lPropertyField);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string PropertyFieldValue([In] int lPropertyField);

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string PropertyTitlePrefix();

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string MainPropertyCaption();

		[return: MarshalAs(UnmanagedType.BStr)]
		public virtual extern string MainPropertyValue();

		public virtual extern int PropertyCount();

		/// <summary>
		/// These object-safety members let a host query and set safety options on this object, and
		/// both calls go to the COM implementation.
		/// </summary>
		public virtual extern void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);

		public virtual extern void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);
	}
}
