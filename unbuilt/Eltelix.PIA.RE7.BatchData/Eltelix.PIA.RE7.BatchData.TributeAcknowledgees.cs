namespace Eltelix.PIA.RE7.BatchData
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;
	using System.Collections;
	using Eltelix.PIA.RE7.BBInterfaces;
	using Eltelix.PIA.RE7.IObjectSafety;

	/// <summary>
	/// CBatchTributeAcknowledgeeClass
	/// Describes a batch tribute acknowledgee link entry.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("1CED8604-4D14-11D4-80B5-00B0D0119B1C")]
	public class CBatchTributeAcknowledgeeClass : _CBatchTributeAcknowledgee, CBatchTributeAcknowledgee, IBBDataObject, IBBMetaField, IBBSpecificRule, IBBDeletionRule, IBBMetaProperty, IObjectSafety
	{
		//
		// Methods
		//
		
		/// <summary>
		/// Validate
		/// Validates the current object's properties and throws an exception
		/// if the object is not valid.
		/// </summary>
		[DispId(1610809396)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Validate();
		/// <summary>
		/// QuickView
		/// Displays a quick view of an CBatchTributeAcknowledgee object.
		/// </summary>
		/// <param name="bNonModal">Display the entry window to the user non-modaly. Default value is false.</param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void QuickView([In] bool bNonModal = false);
		//
		// Properties
		//
		
		/// <summary>
		/// DeletionRules
		/// The IBBDeletionRule interface returned from this property is used to
		/// determine if the CBatchTributeAcknowledgee object is a valid object to delete
		/// in the system at the present time.
		/// </summary>
		public virtual extern IBBDeletionRule DeletionRules
		{
			// Every accessor here is marked InternalCall with runtime code type because the class
			// is a ComImport wrapper. The runtime routes the call to the underlying COM object, so
			// these attributes must stay on each accessor; without them the type would not load,
			// since an extern member needs a runtime-supplied body. The getter hands back this
			// same object's IBBDeletionRule view, marshalled as a COM interface pointer rather
			// than a variant.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// FieldIsDirty
		/// Gets or sets the object's field dirty flag for the object. Use this property to determine
		/// wheter or not a field has been modified since the object is was read from the database.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <param name="__MIDL_0646">The value to determine if the field is dirty or not.</param>
		/// <value>
		/// True indicates that the field has been changed. False indicates that the field is
		/// unchanged from its undefined state.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_FieldIsDirty([In] int lFieldConstant, [In] bool __MIDL_0646);
		/// <summary>
		/// FieldIsDirty
		/// Gets or sets the object's field dirty flag for the object. Use this property to determine
		/// wheter or not a field has been modified since the object is was read from the database.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// True indicates that the field has been changed. False indicates that the field is
		/// unchanged from its undefined state.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_FieldIsDirty([In] int lFieldConstant);
		/// <summary>
		/// Initialized
		/// Determines if the object has been initialized.
		/// </summary>
		/// <value>True indicating that the object has been initialized.</value>
		public virtual extern bool Initialized
		{
			// This is read-only from managed code. Callers check it before reading or writing
			// Fields, because the other members describe an object whose data is already loaded.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// MetaField
		/// The IBBMetaField interface used to get information about an object's fields.
		/// </summary>
		/// <value>The IBBMetaField interface for an CBatchTributeAcknowledgee object.</value>
		public virtual extern IBBMetaField MetaField
		{
			// This returns the object's own IBBMetaField view, marshalled as an interface pointer.
			// Calls made through it reach the same members that this class also exposes directly,
			// such as get_Name and get_Required.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// NotYetInDatabase
		/// Sets or retrieves the value that determines if an CBatchTributeAcknowledgee object
		/// has already been saved to the database. This value is initialized to the syste value
		/// in GetSystemViewDefaultXXX.
		/// </summary>
		/// <value>Indicates whether the current object is not yet in the database.</value>
		public virtual extern bool NotYetInDatabase
		{
			// This flag separates a new acknowledgee link from one already stored. Save relies on
			// it to choose between inserting and updating the record.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
			// This setter is exposed, so callers can change whether Save treats the object as new.
			// Only change it when the database state truly matches the new value.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In]
			set;
		}
		/// <summary>
		/// OBJECTNAME
		/// Represents The name of the object.
		/// </summary>
		public virtual extern string OBJECTNAME
		{
			// The name comes back as a BSTR and is converted to a managed string on return. No
			// setter is declared, so the name is fixed by the COM object.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// SpecificRules
		/// The IBBSpecificRule interface. Use this interface to determine of an
		/// CBatchTributeAcknowledgee property has a valid combination of values.
		/// </summary>
		public virtual extern IBBSpecificRule SpecificRules
		{
			// This returns the IBBSpecificRule view of this object, which is the rule set checked
			// through Valid, Count and Description. The Count summary states that Valid must be
			// called first, because the rules only exist after Valid has observed the data.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
		/// <summary>
		/// Tag
		/// This is a miscellaneous string variable for extra temporary storage
		/// to use as desired.
		/// </summary>
		/// <value>The value of the Tag property.</value>
		public virtual extern string Tag
		{
			// Tag is free storage for the caller's own use and is not one of the numbered fields
			// reached through Fields. The value crosses the boundary as a BSTR in both directions.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
			// The setter takes the value as a BSTR, so every assignment is converted to a COM
			// string.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.BStr)]
			set;
		}
		/// <summary>
		/// This is the explicit IBBDataObject implementation of Validate. It is reached only when
		/// the object is cast to IBBDataObject, while the public Validate above carries its own
		/// DispId for late-bound callers. Both are runtime-supplied, and per the public summary an
		/// invalid object throws instead of returning a result.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern void IBBDataObject.Validate();
		/// <summary>
		/// Dirty
		/// Gets or sets the dirty flag for the object. Use this property to determine
		/// wheter or not a property of the object has been modified since the object is
		/// was read from the database.
		/// </summary>
		/// <value>
		/// True indicates that an object property has changed. False indicates that the
		/// object is unchanged from its originally loaded state.
		/// </value>
		public virtual extern bool Dirty
		{
			// Dirty is read-only here. Per its summary, it reports whether any property has
			// changed since the object was loaded. Per-field dirty state is written through
			// set_FieldIsDirty instead.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// Fields
		/// Gets and sets the values of each field in the object.
		/// Use this property to modify the value of the current object's field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <param name="__MIDL_0656">The object's property value.</param>
		/// <value>The object's property value.</value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_Fields([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.Struct)] object __MIDL_0656);
		/// <summary>
		/// Fields
		/// Gets and sets the values of each field in the object.
		/// Use this property to modify the value of the current object's field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>The object's property value.</value>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern object get_Fields([In] int lFieldConstant);
		/// <summary>
		/// CloseDown
		/// Dereferences the corresponding COM and ADO components.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CloseDown();
		/// <summary>
		/// ValidateField
		/// Validates an CBatchTributeAcknowledgee object's field value
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void ValidateField([In] int lFieldConstant);
		/// <summary>
		/// BeginFieldsTransaction
		/// Marks the beginning of multiple field updates.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void BeginFieldsTransaction();
		/// <summary>
		/// CommitFieldsTransaction
		/// Commits multiple field changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void CommitFieldsTransaction();
		/// <summary>
		/// RollbackFieldsTransaction
		/// Rolls back any pending field changes since the BeginFieldsTransaction method was called.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void RollbackFieldsTransaction();
		/// <summary>
		/// FieldsTransactionIsDirty
		/// Indicates that the fields in the transaction has been modified.
		/// </summary>
		/// <value>
		/// The value indicates whether a fields has been modified since the object
		/// was read from the database.
		/// </value>
		public virtual extern bool FieldsTransactionIsDirty
		{
			// This reports whether the fields have changed while a BeginFieldsTransaction is open.
			// Check it before calling CommitFieldsTransaction or RollbackFieldsTransaction to tell
			// whether any pending edits exist.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// Count
		/// Gets the number of fields in the object.
		/// </summary>
		/// <value>The number of fields in the object.</value>
		extern int IBBMetaField.Count
		{
			// This is the explicit IBBMetaField.Count, a property giving the number of fields. It
			// is separate from the public Count() method below, which counts generated rules.
			// Because the two share a name, the field count is reached only through an
			// IBBMetaField reference.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// DBFieldName
		/// Gets the SQL Server column name for a given field
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>SQL Server column name</value>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string get_DBFieldName([In] int lFieldConstant);
		/// <summary>
		/// DefaultValue
		/// Gets the SQL Server default value for a given field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>SQL Server default value</value>
		[return: MarshalAs(UnmanagedType.Struct)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern object get_DefaultValue([In] int lFieldConstant);
		/// <summary>
		/// FieldIsForeignKey
		/// Indicates whether the given field is a foreign key to another table.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// Indicates whether the given field is a foreign key to another table.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_FieldIsForeignKey([In] int lFieldConstant);
		/// <summary>
		/// FormatDescriptor
		/// Gets the format description for a given field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// The format description for a given field.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern EFormatDescriptors get_FormatDescriptor([In] int lFieldConstant);
		/// <summary>
		/// MaxFieldLength
		/// Gets the maximum number of characters for a given field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// The maximum length for a given field.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_MaxFieldLength([In] int lFieldConstant);
		/// <summary>
		/// SpecialFieldNumber
		/// Retrieves the ID of a field's special usage in the system.
		/// </summary>
		/// <param name="SpecialField">
		/// EBBSpecialFields - a System API numbered constant that represents a field that has a
		/// specialized usage in the system.
		/// -1 will be returned for a SpecialField value that does not exist or
		/// is not defined in the system.
		/// </param>
		/// <value>
		/// The ID of a field's special usage in the system.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_SpecialFieldNumber([In] EBBSpecialFields SpecialField);
		/// <summary>
		/// TableNumber
		/// Gets the the System API number of the table that the given field is associated to.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// The System API number of the table that the given field is associated to.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_TableNumber([In] int lFieldConstant);
		/// <summary>
		/// Name
		/// Gets the display name for a given field. Use this property to
		/// get the proper caption for a field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// The display name for a given field.
		/// </value>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string get_Name([In] int lFieldConstant);
		/// <summary>
		/// Required
		/// Gets a value denoting if a the given field is required during a save.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// Indicates whether the given field is required during a save.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_Required([In] int lFieldConstant);
		/// <summary>
		/// UpdateIfNotDirty
		/// Gets a value denoting if the given field is updateable when the field is not dirty.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// The value denoting if the given field is updateable when the field is not dirty.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_UpdateIfNotDirty([In] int lFieldConstant);
		/// <summary>
		/// FieldNumberFromName
		/// Retrieves the ID of a field based on its unique name.
		/// </summary>
		/// <param name="sName">The unique name of the desired field.</param>
		/// <returns>The ID of the desired field.</returns>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int FieldNumberFromName([In, MarshalAs(UnmanagedType.BStr)] string sName);
		/// <summary>
		/// StaticTableNumber
		/// Gets the the System API number of the table that the field is associated to without
		/// regard to a data or pool assocation.
		///
		/// For example, batch fields are associated to a data table, but the actual batch
		/// data is in a pool table depending on the ownershipcode. StaticTableNumber will return
		/// the batch data table number and TableNumber will return the corresponding pool table
		/// number.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// The System API number of the table that the given field is associated to.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_StaticTableNumber([In] int lFieldConstant);
		/// <summary>
		/// UserRequired
		/// Sets or retrieves whether or not a field is required during a save
		/// based on the current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>Indicates whether or not a field is required during a save based on the current user template.</value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_UserRequired([In] int lFieldConstant);
		/// <summary>
		/// UserRequired
		/// Sets or retrieves whether or not a field is required during a save
		/// based on the current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <param name="__MIDL_0690">
		/// The value indicates whether or not the field is required during
		/// a save based on the current user template.
		/// </param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_UserRequired([In] int lFieldConstant, [In] bool __MIDL_0690);
		/// <summary>
		/// UserHidden
		/// Sets or retrieves whether or not a field is hidden
		/// in the front-end applications based on the current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// Indicates whether or not a field is hidden in the front-end applications
		/// based on the current user template.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_UserHidden([In] int lFieldConstant);
		/// <summary>
		/// UserHidden
		/// Sets or retrieves whether or not a field is hidden
		/// in the front-end applications based on the current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <param name="__MIDL_0692">
		/// The value indicates whether or not the field
		/// is hidden in the front-end applications based on the current user template.
		/// </param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_UserHidden([In] int lFieldConstant, [In] bool __MIDL_0692);
		/// <summary>
		/// UserLookup
		/// Sets or retrieves whether or not a field is part of an
		/// column lookup data source based on the current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// Indicates whether or not a field is part of an
		/// column lookup data source based on the current user template.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_UserLookup([In] int lFieldConstant);
		/// <summary>
		/// UserLookup
		/// Sets or retrieves whether or not a field is part of an
		/// column lookup data source based on the current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <param name="__MIDL_0694">
		/// The value indicates whether or not a field is part of lookup data source
		/// based on the current user template.
		/// </param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_UserLookup([In] int lFieldConstant, [In] bool __MIDL_0694);
		/// <summary>
		/// DisplayText
		/// Sets or retrieves the text to display for this field in the user interface.
		/// This value is used instead of the name field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>Text to display for this field in the user interface.</value>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string get_DisplayText([In] int lFieldConstant);
		/// <summary>
		/// DisplayText
		/// Sets or retrieves the text to display for this field in the user interface.
		/// This value is used instead of the name field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <param name="__MIDL_0696">Text to display for this field in the user interface.</param>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void set_DisplayText([In] int lFieldConstant, [In, MarshalAs(UnmanagedType.BStr)] string __MIDL_0696);
		/// <summary>
		/// Save
		/// Saves the values of the object's dirty fields to the database.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Save();
		/// <summary>
		/// UserTableNumber
		/// Sets or retrieves the table that this field is stored in based on the
		/// current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>Indicates the table that this field is stored in based on the current user template.</value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_UserTableNumber([In] int lFieldConstant);
		/// <summary>
		/// UserCanEdit
		/// Indicates if the field is read/write or read only based on
		/// the current user template.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// Indicates if the field is read/write or read only based on the current user template.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_UserCanEdit([In] int lFieldConstant);
		/// <summary>
		/// DBTableName
		/// gets the name of the table that the given field is associated to
		/// </summary>
		public virtual extern string DBTableName
		{
			// The table name is returned as a BSTR. It is a single value for the object and takes
			// no field constant, even though the summary mentions a given field.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// ReadOnly
		/// Read Only status
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_ReadOnly([In] int lFieldConstant);
		/// <summary>
		/// MetaObjectName
		/// Gets the name of the object
		/// </summary>
		public virtual extern string MetaObjectName
		{
			// The name comes back as a BSTR. It is the meta object's own name, the counterpart of
			// MetaObjectID below.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.BStr)]
			get;
		}
		/// <summary>
		/// MinNumericValue
		/// Returns the minimum numeric value allowed for a numeric field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>The minimum numeric value allowed for a numeric field.</value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_MinNumericValue([In] int lFieldConstant);
		/// <summary>
		/// MaxNumericValue
		/// Returns the maximum numeric value allowed for a numeric field.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>The maximum numeric value allowed for a numeric field.</value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int get_MaxNumericValue([In] int lFieldConstant);
		/// <summary>
		/// UserCanEditProperty
		/// Indicates whether the user has rights to edit the specified field property.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <param name="eFieldProperty">The field property to determine</param>
		/// <value>
		/// Indicates whether the user has rights to edit the specified field property.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_UserCanEditProperty([In] int lFieldConstant, [In] EBBFieldProperties eFieldProperty);
		/// <summary>
		/// ValidForSystem
		/// Indicates whether the field is valid in the current system (in view) spec.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>True or False, to indicate whether the field is valid in the current system (in view) spec.</value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_ValidForSystem([In] int lFieldConstant);
		/// <summary>
		/// ValidForObjectState
		/// Returns true if the field is valid based on the current condition of the data object.
		/// </summary>
		/// <param name="lFieldConstant">An lFieldConstant from the Constants class.</param>
		/// <value>
		/// True if the field is valid based on the current condition of the data object, false otherwise.
		/// </value>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool get_ValidForObjectState([In] int lFieldConstant);
		/// <summary>
		/// MetaObjectID
		/// Represents the Id for the MetaObject.
		/// </summary>
		public virtual extern bbMetaObjects MetaObjectID
		{
			// This returns the bbMetaObjects enumeration value that identifies the meta object
			// behind this class.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// This is the explicit IBBDeletionRule.Count. It is kept apart from the public Count,
		/// which serves the specific rules, so deletion rules are counted only through the
		/// IBBDeletionRule reference returned by DeletionRules.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern int IBBDeletionRule.Count();
		/// <summary>
		/// This is the explicit IBBDeletionRule.Description, returned as a BSTR. The lRuleNumber
		/// argument must index the deletion rules, not the specific rules that the public
		/// Description reads.
		/// </summary>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		extern string IBBDeletionRule.Description([In] int lRuleNumber);
		/// <summary>
		/// Count
		/// The client must call Valid first to verify that the data is valid before calling Count.
		/// </summary>
		/// <returns>The number of generated rules.</returns>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int Count();
		/// <summary>
		/// Describe
		/// Description of the rule indicated by the given index.
		/// </summary>
		/// <param name="lRuleNumber">The index of the description that is desired.</param>
		/// <returns>The description of the rule.</returns>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string Description([In] int lRuleNumber);
		/// <summary>
		/// Valid
		/// Observes the data and generates rules. These rules can then be asked
		/// of.
		/// </summary>
		/// <param name="lRuleNumber">The index of the rule to observe.</param>
		/// <param name="lInvalidField">The invalid field, if any, that caused the data to be invalid.</param>
		/// <returns>False, if the data is invalid.</returns>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool Valid([In] int lRuleNumber, [In, Out, Optional] ref int lInvalidField);
		/// <summary>
		/// Valid
		/// This function will recheck the validity of the data every time it is called - it will not
		/// assume that the data has not been modified since it was last called.
		/// </summary>
		/// <param name="lRuleNumber">The index of the rule to observe.</param>
		/// <returns>False, if the data causes a deletion to be invalid.</returns>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool Valid([In] int lRuleNumber);
		/// <summary>
		/// PropertyFieldCaption
		/// </summary>
		/// <param name="lPropertyField">The index of the property field.</param>
		/// <returns>The caption.</returns>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string PropertyFieldCaption([In] int lPropertyField);
		/// <summary>
		/// PropertyFieldValue
		/// </summary>
		/// <param name="lPropertyField">The index of the property field.</param>
		/// <returns>The value.</returns>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string PropertyFieldValue([In] int lPropertyField);
		/// <summary>
		/// PropertyTitlePrefix
		/// </summary>
		/// <returns>The title prefix.</returns>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string PropertyTitlePrefix();
		/// <summary>
		/// MainPropertyCaption
		/// </summary>
		/// <returns>The main property caption.</returns>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string MainPropertyCaption();
		/// <summary>
		/// MainPropertyValue
		/// </summary>
		/// <returns>The main property value.</returns>
		[return: MarshalAs(UnmanagedType.BStr)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern string MainPropertyValue();
		/// <summary>
		/// PropertyCount
		/// </summary>
		/// <returns>The number of property fields.</returns>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int PropertyCount();
		/// <summary>
		/// This belongs to IObjectSafety, which lets a script host query the safety options of an
		/// interface. riid is declared as an int rather than a GUID, and both option values are
		/// passed by reference for the callee to fill in.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void GetInterfaceSafetyOptions([In] int riid, [In] ref int pdwSupportedOptions, [In] ref int pdwEnabledOptions);
		/// <summary>
		/// This is the IObjectSafety setter. dwOptionsSetMask selects which option bits are
		/// changed, and dwEnabledOptions gives their new values for the interface identified by
		/// riid.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void SetInterfaceSafetyOptions([In] int riid, [In] int dwOptionsSetMask, [In] int dwEnabledOptions);
	}

	/// <summary>
	/// CBatchTributeAcknowledgeesClass
	/// A collection of CBatchTributeAcknowledgee objects.
	/// </summary>
	[ComImport, ClassInterface(ClassInterfaceType.None), Guid("1CED8607-4D14-11D4-80B5-00B0D0119B1C")]
	public class CBatchTributeAcknowledgeesClass : _CBatchTributeAcknowledgees, CBatchTributeAcknowledgees, IBBUICollection, IEnumerable
	{
		/// <summary>
		/// Add
		/// Adds a new CBatchTributeAcknowledgee object to a collection in the system.
		/// </summary>
		/// <returns>The newly added CBatchTributeAcknowledgee object.</returns>
		[DispId(1610809350)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern CBatchTributeAcknowledgee Add();
		/// <summary>
		/// Count
		/// Count of elements in the collection.
		/// </summary>
		/// <returns>Count of elements in the collection.</returns>
		[DispId(1610809352)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern int Count();
		/// <summary>
		/// IsMember
		/// Returns whether or not the specified value is in the collection.
		/// </summary>
		/// <param name="lBatchAcknowledgeeId">The CBatchTributeAcknowledgeeId value to search for.</param>
		/// <returns> true = The lBatchAcknowledgeeId value is a member of the collection.</returns>
		[DispId(1610809354)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern bool IsMember([In] int lBatchAcknowledgeeId);
		/// <summary>
		/// Item
		/// Gets an CBatchTributeAcknowledgee instance based on a numeric index.
		/// </summary>
		/// <param name="vIndex">An index value between 1 and the Count property.</param>
		/// <returns>The instance of CBatchTributeAcknowledgee requested.</returns>
		[DispId(0)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern CBatchTributeAcknowledgee Item([In, MarshalAs(UnmanagedType.Struct)] object vIndex);
		/// <summary>
		/// GetEnumerator
		/// Returns an IEnumarator interface for enumerating the CBatchTributeAcknowledgee objects in
		/// this collection.
		/// </summary>
		[DispId(-4)]
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(64)]
		public virtual extern IEnumerator GetEnumerator();
		/// <summary>
		/// Remove
		/// Removes the specified CBatchTributeAcknowledgee object from the collection and deletes it
		/// from the system. Use this method to remove a CBatchTributeAcknowledgee object from all
		/// collections in the system. If the CBatchTributeAcknowledgee object is not in this collection,
		/// the object will not be removed and no error will be thrown.
		/// </summary>
		/// <param name="vBatchTributeAcknowledgeeOrID">
		/// This parameter can contain either a BatchTributeAcknowledgee in the system or an CBatchTributeAcknowledgeeId
		/// </param>
		[DispId(1610809356)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern void Remove([In, MarshalAs(UnmanagedType.Struct)] object vBatchTributeAcknowledgeeOrID);
		/// <summary>
		/// Count
		/// </summary>
		/// <value>Count of elements in the collection.</value>
		extern int IBBUICollection.Count
		{
			// This is the explicit IBBUICollection.Count property. It duplicates the public
			// Count() method, so generic UI code can read the size through the interface without
			// knowing the concrete collection type.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			get;
		}
		/// <summary>
		/// Item
		/// </summary>
		/// <param name="Index">An index value between 1 and the Count property.</param>
		/// <value>The data object at the given index.</value>
		[return: MarshalAs(UnmanagedType.Interface)]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
		public virtual extern IBBDataObject get_Item([In, MarshalAs(UnmanagedType.Struct)] object Index);
		/// <summary>
		/// _NewEnum
		/// </summary>
		/// <value>
		/// The IUnknown interface of the collection object's enumerator.
		/// </value>
		[return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
		[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), TypeLibFunc(64)]
		extern IEnumerator IBBUICollection.GetEnumerator();
		/// <summary>
		/// MetaField
		/// </summary>
		/// <value>The meta field object that defines the type information for the collection.</value>
		extern IBBMetaField IBBUICollection.MetaField
		{
			// This returns the meta field object that describes the element type, so UI code can
			// build columns from field metadata before any element is present. It is marshalled as
			// an interface pointer.
			[MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[return: MarshalAs(UnmanagedType.Interface)]
			get;
		}
	}
}
