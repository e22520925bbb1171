using System;
using System.Runtime.Serialization;

using ServiceStack;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/* ========================================================= */
	/*             Code Generated from Object Model              */
	/* vvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvvv */
	[DataContract]
    public class FieldDefinitionRef : TrimMainObjectRef
    {
		/// <summary>
        /// Overrides the base method to return the TRIM object type this object wraps
		/// </summary> 
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.FieldDefinition; }		

		/// <summary>
		/// The wire name comes from the DataMember Name, not from the C# property. Renaming the
		/// property leaves the JSON unchanged, but renaming the DataMember breaks existing clients.
		/// </summary>
		private TrimAccessControlList _accessControlList;
		[DataMember(Name = "AccessControlList")]
		/// <summary>
        /// The access control list for this field
		/// </summary> 
		public TrimAccessControlList  
			AccessControlList
		{
			get 
			{
				// Each read passes the cached field into setPropertyValue and stores whatever
				// comes back, so a getter can replace the backing field and is not a plain read.
				// Every property below follows this same pattern.
				_accessControlList = setPropertyValue<TrimAccessControlList >(_accessControlList, "AccessControlList"); 
				return _accessControlList;
			}
			// The setter stores the value without any lookup. The next read still passes it
			// through setPropertyValue, and what that call returns is what gets kept.
			set { _accessControlList = value; }
		}

		private string[] _allowedAccessControls;
		[DataMember(Name = "AllowedAccessControls")]
		/// <summary>
        /// The list of rights the current user can apply/remove within this field
		/// </summary> 
		public string[]  
			AllowedAccessControls
		{
			get 
			{
				// This value and the access control list are looked up by a literal name rather
				// than a PropertyIds constant, so renaming the property does not update the key.
				_allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); 
				return _allowedAccessControls;
			}
			set { _allowedAccessControls = value; }
		}
	
		private TrimStringProperty _accessControl;
		/// <summary>
		/// Unlike the other DataMembers, this one has no ApiMember attribute, so it is not
		/// described in the generated API docs.
		/// </summary>
		[DataMember(Name = "FieldDefinitionAccessControl")]
		/// <summary>
        /// The access control definition for this field
		/// </summary> 
		public TrimStringProperty  
			AccessControl
		{
			get 
			{
				// The lookup key is the literal "AccessControl", while the serialized name is
				// "FieldDefinitionAccessControl". The two names are independent and must be kept
				// in step by hand.
				_accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl"); 
				return _accessControl;
			}
			set { _accessControl = value; }
		}
	
		private TrimStringProperty _abbreviation;
        /// <summary>
        /// ApiMember only shapes the API documentation. The DataMember above still decides whether
        /// and how the value is serialized.
        /// </summary>
        [DataMember(Name = "FieldDefinitionAbbreviation")]
        [ApiMember(Name = "FieldDefinitionAbbreviation", DataType = "string", IsRequired = false)]
		/// <summary>
        /// The short name for this field
		/// </summary> 
		public TrimStringProperty  
			Abbreviation
		{
			get 
			{
				_abbreviation = setPropertyValue<TrimStringProperty>(_abbreviation, PropertyIds.FieldDefinitionAbbreviation); 
				return _abbreviation;
			}
			set { _abbreviation = value; }
		}
	
		private TrimProperty<bool> _allowNegative;
        [DataMember(Name = "FieldDefinitionAllowNegative")]
        [ApiMember(Name = "FieldDefinitionAllowNegative", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// Can this number field take negative values
		/// </summary> 
		public TrimProperty<bool>  
			AllowNegative
		{
			get 
			{
				_allowNegative = setPropertyValue<TrimProperty<bool>>(_allowNegative, PropertyIds.FieldDefinitionAllowNegative); 
				return _allowNegative;
			}
			set { _allowNegative = value; }
		}
	
		private TrimProperty<bool> _allowUpdateForDestroyed;
        [DataMember(Name = "FieldDefinitionAllowUpdateForDestroyed")]
        [ApiMember(Name = "FieldDefinitionAllowUpdateForDestroyed", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// get/set the option to allow update with destroyed rights
		/// </summary> 
		public TrimProperty<bool>  
			AllowUpdateForDestroyed
		{
			get 
			{
				_allowUpdateForDestroyed = setPropertyValue<TrimProperty<bool>>(_allowUpdateForDestroyed, PropertyIds.FieldDefinitionAllowUpdateForDestroyed); 
				return _allowUpdateForDestroyed;
			}
			set { _allowUpdateForDestroyed = value; }
		}
	
		private TrimStringProperty _currencySymbol;
        [DataMember(Name = "FieldDefinitionCurrencySymbol")]
        [ApiMember(Name = "FieldDefinitionCurrencySymbol", DataType = "string", IsRequired = false)]
		/// <summary>
        /// Symbol to display on currency fields
		/// </summary> 
		public TrimStringProperty  
			CurrencySymbol
		{
			get 
			{
				_currencySymbol = setPropertyValue<TrimStringProperty>(_currencySymbol, PropertyIds.FieldDefinitionCurrencySymbol); 
				return _currencySymbol;
			}
			set { _currencySymbol = value; }
		}
	
		private TrimProperty<bool> _dateTimeIsUTC;
        [DataMember(Name = "FieldDefinitionDateTimeIsUTC")]
        [ApiMember(Name = "FieldDefinitionDateTimeIsUTC", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// Should the timestamps of this date field be held in UTC
		/// </summary> 
		public TrimProperty<bool>  
			DateTimeIsUTC
		{
			get 
			{
				_dateTimeIsUTC = setPropertyValue<TrimProperty<bool>>(_dateTimeIsUTC, PropertyIds.FieldDefinitionDateTimeIsUTC); 
				return _dateTimeIsUTC;
			}
			set { _dateTimeIsUTC = value; }
		}
	
		private TrimProperty<int> _decimalPlaces;
        [DataMember(Name = "FieldDefinitionDecimalPlaces")]
        [ApiMember(Name = "FieldDefinitionDecimalPlaces", DataType = "integer", IsRequired = false)]
		/// <summary>
        /// How many decimal places used and displayed in this field
		/// </summary> 
		public TrimProperty<int>  
			DecimalPlaces
		{
			get 
			{
				_decimalPlaces = setPropertyValue<TrimProperty<int>>(_decimalPlaces, PropertyIds.FieldDefinitionDecimalPlaces); 
				return _decimalPlaces;
			}
			set { _decimalPlaces = value; }
		}
	
		private TrimProperty<bool> _defaultBoolean;
        /// <summary>
        /// Verb="GET" restricts this member's documentation to GET requests. The same holds for the
        /// other default-value members and the IsUsedBy, search clause and substitution members
        /// marked the same way.
        /// </summary>
        [DataMember(Name = "FieldDefinitionDefaultBoolean")]
        [ApiMember(Name = "FieldDefinitionDefaultBoolean", DataType = "boolean", IsRequired = false, Verb="GET")]
		/// <summary>
        /// the default value of this boolean field
		/// </summary> 
		public TrimProperty<bool>  
			DefaultBoolean
		{
			get 
			{
				_defaultBoolean = setPropertyValue<TrimProperty<bool>>(_defaultBoolean, PropertyIds.FieldDefinitionDefaultBoolean); 
				return _defaultBoolean;
			}
			set { _defaultBoolean = value; }
		}
	
		private TrimProperty<decimal> _defaultCurrency;
        [DataMember(Name = "FieldDefinitionDefaultCurrency")]
        [ApiMember(Name = "FieldDefinitionDefaultCurrency", DataType = "number", IsRequired = false, Verb="GET")]
		/// <summary>
        /// the default value of this currency field
		/// </summary> 
		public TrimProperty<decimal>  
			DefaultCurrency
		{
			get 
			{
				_defaultCurrency = setPropertyValue<TrimProperty<decimal>>(_defaultCurrency, PropertyIds.FieldDefinitionDefaultCurrency); 
				return _defaultCurrency;
			}
			set { _defaultCurrency = value; }
		}
	
		/// <summary>
		/// The default date is documented as an "object" because TrimDateTime is a wrapper type,
		/// not a bare string or number.
		/// </summary>
		private TrimDateTime _defaultDate;
        [DataMember(Name = "FieldDefinitionDefaultDate")]
        [ApiMember(Name = "FieldDefinitionDefaultDate", DataType = "object", IsRequired = false, Verb="GET")]
		/// <summary>
        /// the default value of this datetime field
		/// </summary> 
		public TrimDateTime  
			DefaultDate
		{
			get 
			{
				_defaultDate = setPropertyValue<TrimDateTime>(_defaultDate, PropertyIds.FieldDefinitionDefaultDate); 
				return _defaultDate;
			}
			set { _defaultDate = value; }
		}
	
		private TrimProperty<decimal> _defaultDecimal;
        [DataMember(Name = "FieldDefinitionDefaultDecimal")]
        [ApiMember(Name = "FieldDefinitionDefaultDecimal", DataType = "number", IsRequired = false, Verb="GET")]
		/// <summary>
        /// the default value of this decimal field
		/// </summary> 
		public TrimProperty<decimal>  
			DefaultDecimal
		{
			get 
			{
				_defaultDecimal = setPropertyValue<TrimProperty<decimal>>(_defaultDecimal, PropertyIds.FieldDefinitionDefaultDecimal); 
				return _defaultDecimal;
			}
			set { _defaultDecimal = value; }
		}
	
		/// <summary>
		/// DefaultDisplay, DefaultInternal and DefaultString read three views of the same default
		/// value. They differ only for lookup-table fields, so setting one can change what the
		/// others return.
		/// </summary>
		private TrimStringProperty _defaultDisplay;
        [DataMember(Name = "FieldDefinitionDefaultDisplay")]
        [ApiMember(Name = "FieldDefinitionDefaultDisplay", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// Get the 'as displayed to the user' default value from this field. This property
        ///             is one of a number of properties that differ primarily in the way they treat lookup-tables.
        ///             This default value is intended to be displayed directly to end-users.
        ///             <par>Normally this is the same value that would be get/set by the
        ///             getValue()/setValue() methods. However if this field is a lookup to a table of text
        ///             objects the behaviour differs in the way the text is handled.</par>
        ///           <list type="table">
        ///             <listheader>
        ///                 <term>    </term>
        ///                 <description>    The result/action of this property is as follows:     </description>
        ///             </listheader>
        ///               <item>
        ///                 <term>Update/Set</term>
        ///                 <description>    If the field is being set, then we expect whatever value
        ///                     is provided in this property to match the prompt list, or exists in the database
        ///                     if this is a database lookup. If the value exists in the lookup table, <b>then
        ///                     the value is accepted</b>, otherwise an error is trown. If this is a new recordand
        ///                     the value exists in the database, then this value is used. If this is a new record and
        ///                     the value does not exist a new entry is added to the database.   </description>
        ///               </item>
        ///               <item>
        ///                 <term>Get</term>
        ///                 <description>   This retrieves the value for direct display to the end user.
        ///                     If this field has allowable/suggested items in the prompt list, then this value
        ///                     will be the name/abbreviation of the prompt item.    </description>
        ///             </item>
        ///           </list>
		/// </summary> 
		public TrimStringProperty  
			DefaultDisplay
		{
			get 
			{
				_defaultDisplay = setPropertyValue<TrimStringProperty>(_defaultDisplay, PropertyIds.FieldDefinitionDefaultDisplay); 
				return _defaultDisplay;
			}
			set { _defaultDisplay = value; }
		}
	
		/// <summary>
		/// Per the summary, setting an unknown internal value throws, and a change is not saved
		/// until the owning object is saved.
		/// </summary>
		private TrimStringProperty _defaultInternal;
        [DataMember(Name = "FieldDefinitionDefaultInternal")]
        [ApiMember(Name = "FieldDefinitionDefaultInternal", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// Get and set the 'as internal' value of this record.  This property
        ///             is one of a number of properties that differ primarily in the way they treat lookup-tables.
        ///             <par>Normally this is the same value that would be get/set by the
        ///             getValue()/setValue() methods. However if this field is a lookup to a table of text
        ///             objects the behaviour differs in the way the text is handled.</par>
        ///           <list type="table">
        ///             <listheader>
        ///                 <term>    </term>
        ///                 <description>    The result/action of this property is as follows: </description>
        ///             </listheader>
        ///               <item>
        ///                 <term>Update/Set</term>
        ///                 <description>    If the field is being set, then we expect whatever value
        ///                     is provided in this property to match the internal value of any text param object.
        ///                     This allows some cases where the entry is not in the prompt-list,
        ///                     <b>provided that the 'internal' value exists in the TextInfo table.</b>
        ///                     <i>Under some circumstances this can help with finding a specific tag.</i>
        ///                     If this is a new record and the internal value exists in the TextInfo table, then
        ///                     an entry is added to the lookup table(TextInfo) with the provided value as the internal.
        ///                     If the internal value does not exist then AN EXCPETION WILL BE THROWN. Also in
        ///                     the case where you set an internal value for an existing TrimMainObject, THIS
        ///                     FIELD IS UPDATED, but the change is not written to the Record object. You will have 
        ///                     to save this value in order to update the saved object.   </description>
        ///               </item>
        ///               <item>
        ///                 <term>Get</term>
        ///                 <description>   This retrieves the value for direct display to the end user. 
        ///                     If this field has allowable/suggested items in the prompt list, then this value
        ///                     will be the 'as displayed' name/abbreviation of the prompt item. If the values
        ///                     in the prompt list are internal, then you will receive the internal values for all lookups,
        ///                     and the method DefaultInternalIsAlsoDisplayed() will return true.    </description>
        ///             </item>
        ///           </list>	
		/// </summary> 
		public TrimStringProperty  
			DefaultInternal
		{
			get 
			{
				_defaultInternal = setPropertyValue<TrimStringProperty>(_defaultInternal, PropertyIds.FieldDefinitionDefaultInternal); 
				return _defaultInternal;
			}
			set { _defaultInternal = value; }
		}
	
		private TrimProperty<int> _defaultNumber;
        [DataMember(Name = "FieldDefinitionDefaultNumber")]
        [ApiMember(Name = "FieldDefinitionDefaultNumber", DataType = "integer", IsRequired = false, Verb="GET")]
		/// <summary>
        /// the default value of this number field
		/// </summary> 
		public TrimProperty<int>  
			DefaultNumber
		{
			get 
			{
				_defaultNumber = setPropertyValue<TrimProperty<int>>(_defaultNumber, PropertyIds.FieldDefinitionDefaultNumber); 
				return _defaultNumber;
			}
			set { _defaultNumber = value; }
		}
	
		/// <summary>
		/// Per the summary, an empty or null string is not accepted here; at least one character is
		/// required.
		/// </summary>
		private TrimStringProperty _defaultString;
        [DataMember(Name = "FieldDefinitionDefaultString")]
        [ApiMember(Name = "FieldDefinitionDefaultString", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// Get and set the 'as accessed by scripting language' value of this record.  This property
        ///             is one of a number of properties that differ primarily in the way they treat lookup-tables.
        ///             <par>Normally this is the same value that would be get/set by the
        ///             getValue()/setValue() methods. However if this field is a lookup to a table of text
        ///             objects the behaviour differs in the way the text is handled.</par>
        ///             <list type="table">
        ///             <listheader>
        ///                 <term>    </term>
        ///                 <description>    The result/action of this property is as follows:</description>
        ///             </listheader>
        ///               <item>
        ///                 <term>Update/Set</term>
        ///                 <description>
        ///                     If the field is being set, then we expect whatever value
        ///                     is provided in this property to match either
        ///                     the prompt list, or an internal, or exists in the text table
        ///                     if this is a database lookup.  If the value exists in the prompt list, this value
        ///                     is accepted unchanged. This will apply to 'normal' field values (i.e. if the prompt list
        ///                     items are not internal).
        ///                     <para>
        ///                     When the prompt list has 'internal' values described, then passing
        ///                     either the name (as seen by DataDefault), or the internal value will be accepted. 
        ///                     Whichever value is accspted will be accepted as the internal value - however
        ///                     the property DefaultValueAsDisplayed() will return true for value accepted via 
        ///                     either property. This means you can set a value eiher
        ///                     using the display value or the internal. Only one value (the last set) can
        ///                     be retrieved via this property.
        ///                     </para>
        ///                     <para>
        ///                     Any value(internal or otherwise) can be entered into the field if there is no prompt list.
        ///                     If this field is a 'free text' field that has a lookup table (TextInfo table)
        ///                     then the provided value must exist in the text table, otherwise it will be added.
        ///                     IN ANY CASE THIS CHANGE IS NOT PERSISTED UNTIL THE REFERENCING RECORD OBJECT IS UPDATED.
        ///                     NOTE ALSO, As currently imlpemented, this field does not allow an empty (blank) or
        ///                     null changes. You must provide a string with 1 or more valid characters.
        ///                     </para>
        ///                 </description>
        ///               </item>
        ///               <item>
        ///                 <term>Get</term>
        ///                 <description>   This retrieves the value for direct programmatical use.
        ///                     If this field has allowable/suggested items in the prompt list, then this value
        ///                     will be the internal value of that prompt item. If there is no prompt list, you will 
        ///                     just get the value that has been stored with the referencing record.
        ///                     Failing that, will get
        ///                     the internal value associated with the lookup table (TextInfo rows) of this field.
        ///                     Setting a field via this pair of property set/get methods is like setting the field
        ///                     via the setValue() method.
        ///                     </description>
        ///             </item>
        ///           </list>
		/// </summary> 
		public TrimStringProperty  
			DefaultString
		{
			get 
			{
				_defaultString = setPropertyValue<TrimStringProperty>(_defaultString, PropertyIds.FieldDefinitionDefaultString); 
				return _defaultString;
			}
			set { _defaultString = value; }
		}
	
		private TrimStringProperty _externalId;
        [DataMember(Name = "FieldDefinitionExternalId")]
        [ApiMember(Name = "FieldDefinitionExternalId", DataType = "string", IsRequired = false)]
		/// <summary>
        /// A string that can be associated with and potentially used to find this object
        ///             in other products.
		/// </summary> 
		public TrimStringProperty  
			ExternalId
		{
			get 
			{
				_externalId = setPropertyValue<TrimStringProperty>(_externalId, PropertyIds.FieldDefinitionExternalId); 
				return _externalId;
			}
			set { _externalId = value; }
		}
	
		private TrimProperty<bool> _forceSpellCheck;
        [DataMember(Name = "FieldDefinitionForceSpellCheck")]
        [ApiMember(Name = "FieldDefinitionForceSpellCheck", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// Should values entered into this field be spell-checked
		/// </summary> 
		public TrimProperty<bool>  
			ForceSpellCheck
		{
			get 
			{
				_forceSpellCheck = setPropertyValue<TrimProperty<bool>>(_forceSpellCheck, PropertyIds.FieldDefinitionForceSpellCheck); 
				return _forceSpellCheck;
			}
			set { _forceSpellCheck = value; }
		}
	
		private TrimProperty<UserFieldFormats> _format;
        /// <summary>
        /// The enum is documented as a "string" together with its allowable values, so clients send
        /// the enum name rather than its number. The same holds for the other enum-typed members.
        /// </summary>
        [DataMember(Name = "FieldDefinitionFormat")]
        [ApiAllowableValues("FieldDefinitionFormat", typeof(UserFieldFormats))]
        [ApiMember(Name = "FieldDefinitionFormat", DataType = "string", IsRequired = false)]
		/// <summary>
        /// The format of this field we are referring to. 
		/// </summary> 
		public TrimProperty<UserFieldFormats>  
			Format
		{
			get 
			{
				_format = setPropertyValue<TrimProperty<UserFieldFormats>>(_format, PropertyIds.FieldDefinitionFormat); 
				return _format;
			}
			set { _format = value; }
		}
	
		private TrimProperty<Icons> _iconId;
        [DataMember(Name = "FieldDefinitionIconId")]
        [ApiAllowableValues("FieldDefinitionIconId", typeof(Icons))]
        [ApiMember(Name = "FieldDefinitionIconId", DataType = "string", IsRequired = false)]
		/// <summary>
        /// get and set the icon to be used 
		/// </summary> 
		public TrimProperty<Icons>  
			IconId
		{
			get 
			{
				_iconId = setPropertyValue<TrimProperty<Icons>>(_iconId, PropertyIds.FieldDefinitionIconId); 
				return _iconId;
			}
			set { _iconId = value; }
		}
	
		/// <summary>
		/// Per the summary, this value and InIDOLtext are only true when InIDOLTextFlags holds the
		/// matching value, so setting one alone may not stick.
		/// </summary>
		private TrimProperty<bool> _inIDOLSchema;
        [DataMember(Name = "FieldDefinitionInIDOLSchema")]
        [ApiMember(Name = "FieldDefinitionInIDOLSchema", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// This proeprty controls what data from the field will be made searchable via IDOL
        ///             Value is only true when InIDOLTextFlags is of the correct value.
		/// </summary> 
		public TrimProperty<bool>  
			InIDOLSchema
		{
			get 
			{
				_inIDOLSchema = setPropertyValue<TrimProperty<bool>>(_inIDOLSchema, PropertyIds.FieldDefinitionInIDOLSchema); 
				return _inIDOLSchema;
			}
			set { _inIDOLSchema = value; }
		}
	
		private TrimProperty<bool> _inIDOLtext;
        [DataMember(Name = "FieldDefinitionInIDOLtext")]
        [ApiMember(Name = "FieldDefinitionInIDOLtext", DataType = "boolean", IsRequired = false)]
		/// <summary>
         /// This proeprty controls what data from the field will be made searchable via IDOL
        ///              Value is only true when InIDOLTextFlags is of the correct value.
		/// </summary> 
		public TrimProperty<bool>  
			InIDOLtext
		{
			get 
			{
				_inIDOLtext = setPropertyValue<TrimProperty<bool>>(_inIDOLtext, PropertyIds.FieldDefinitionInIDOLtext); 
				return _inIDOLtext;
			}
			set { _inIDOLtext = value; }
		}
	
		private TrimStringProperty _isUsedBy;
        [DataMember(Name = "FieldDefinitionIsUsedBy")]
        [ApiMember(Name = "FieldDefinitionIsUsedBy", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// A list of the the TrimMainObjects (no classification schemes) that use and allow values for this field.  I.E.  A User Field used by Containers and Records.
		/// </summary> 
		public TrimStringProperty  
			IsUsedBy
		{
			get 
			{
				_isUsedBy = setPropertyValue<TrimStringProperty>(_isUsedBy, PropertyIds.FieldDefinitionIsUsedBy); 
				return _isUsedBy;
			}
			set { _isUsedBy = value; }
		}
	
		private TrimStringProperty _isUsedByRecordTypes;
        [DataMember(Name = "FieldDefinitionIsUsedByRecordTypes")]
        [ApiMember(Name = "FieldDefinitionIsUsedByRecordTypes", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// A list of the TRIM Types that use this as a user-field(record, contatiner etc.)
		/// </summary> 
		public TrimStringProperty  
			IsUsedByRecordTypes
		{
			get 
			{
				_isUsedByRecordTypes = setPropertyValue<TrimStringProperty>(_isUsedByRecordTypes, PropertyIds.FieldDefinitionIsUsedByRecordTypes); 
				return _isUsedByRecordTypes;
			}
			set { _isUsedByRecordTypes = value; }
		}
	
		private TrimProperty<bool> _isVisible;
        [DataMember(Name = "FieldDefinitionIsVisible")]
        [ApiMember(Name = "FieldDefinitionIsVisible", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// Should this field be visible to normal non-admin users
		/// </summary> 
		public TrimProperty<bool>  
			IsVisible
		{
			get 
			{
				_isVisible = setPropertyValue<TrimProperty<bool>>(_isVisible, PropertyIds.FieldDefinitionIsVisible); 
				return _isVisible;
			}
			set { _isVisible = value; }
		}
	
		/// <summary>
		/// The Length limit applies to strings entered into the field, not to the field's name.
		/// </summary>
		private TrimProperty<int> _length;
        [DataMember(Name = "FieldDefinitionLength")]
        [ApiMember(Name = "FieldDefinitionLength", DataType = "integer", IsRequired = false)]
		/// <summary>
        /// What is the maximum length of strings added to this field
		/// </summary> 
		public TrimProperty<int>  
			Length
		{
			get 
			{
				_length = setPropertyValue<TrimProperty<int>>(_length, PropertyIds.FieldDefinitionLength); 
				return _length;
			}
			set { _length = value; }
		}
	
		private TrimProperty<LocationFieldType> _locationRestriction;
        [DataMember(Name = "FieldDefinitionLocationRestriction")]
        [ApiAllowableValues("FieldDefinitionLocationRestriction", typeof(LocationFieldType))]
        [ApiMember(Name = "FieldDefinitionLocationRestriction", DataType = "string", IsRequired = false)]
		/// <summary>
        /// get/set the location restriction for this field
		/// </summary> 
		public TrimProperty<LocationFieldType>  
			LocationRestriction
		{
			get 
			{
				_locationRestriction = setPropertyValue<TrimProperty<LocationFieldType>>(_locationRestriction, PropertyIds.FieldDefinitionLocationRestriction); 
				return _locationRestriction;
			}
			set { _locationRestriction = value; }
		}
	
		/// <summary>
		/// The lower limit is a string because it serves both number and datetime fields. Its
		/// parsing depends on Format, so the string must suit the field's format.
		/// </summary>
		private TrimStringProperty _lowerLimit;
        [DataMember(Name = "FieldDefinitionLowerLimit")]
        [ApiMember(Name = "FieldDefinitionLowerLimit", DataType = "string", IsRequired = false)]
		/// <summary>
        /// Get/Set the lower limit when attempting to set field values.
		///            <para> When using number
        ///            fields, this is the lowest value you are allowed to enter into this field.</para>When using datetime
        ///            fields, this is the earliest time you are able to enter as a start point.
		/// </summary> 
		public TrimStringProperty  
			LowerLimit
		{
			get 
			{
				_lowerLimit = setPropertyValue<TrimStringProperty>(_lowerLimit, PropertyIds.FieldDefinitionLowerLimit); 
				return _lowerLimit;
			}
			set { _lowerLimit = value; }
		}
	
		private TrimStringProperty _mask;
        [DataMember(Name = "FieldDefinitionMask")]
        [ApiMember(Name = "FieldDefinitionMask", DataType = "string", IsRequired = false)]
		/// <summary>
        /// Mask used to validate this field
		/// </summary> 
		public TrimStringProperty  
			Mask
		{
			get 
			{
				_mask = setPropertyValue<TrimStringProperty>(_mask, PropertyIds.FieldDefinitionMask); 
				return _mask;
			}
			set { _mask = value; }
		}
	
		private TrimStringProperty _name;
        /// <summary>
        /// Name is the only member marked IsRequired in the API docs.
        /// </summary>
        [DataMember(Name = "FieldDefinitionName")]
        [ApiMember(Name = "FieldDefinitionName", DataType = "string", IsRequired = true)]
		/// <summary>
        /// Get/Set the name of this field.
		/// </summary> 
		public TrimStringProperty  
			Name
		{
			get 
			{
				_name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.FieldDefinitionName); 
				return _name;
			}
			set { _name = value; }
		}
	
		private TrimStringProperty _notes;
        [DataMember(Name = "FieldDefinitionNotes")]
        [ApiMember(Name = "FieldDefinitionNotes", DataType = "string", IsRequired = false)]
		/// <summary>
        /// Notes for this field
		/// </summary> 
		public TrimStringProperty  
			Notes
		{
			get 
			{
				_notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.FieldDefinitionNotes); 
				return _notes;
			}
			set { _notes = value; }
		}
	
		private TrimProperty<BaseObjectTypes> _objectType;
        [DataMember(Name = "FieldDefinitionObjectType")]
        [ApiAllowableValues("FieldDefinitionObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "FieldDefinitionObjectType", DataType = "string", IsRequired = false)]
		/// <summary>
        /// the type of object this field applies to
		/// </summary> 
		public TrimProperty<BaseObjectTypes>  
			ObjectType
		{
			get 
			{
				_objectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_objectType, PropertyIds.FieldDefinitionObjectType); 
				return _objectType;
			}
			set { _objectType = value; }
		}
	
		private TrimProperty<bool> _onlyLookupItemsInText;
        [DataMember(Name = "FieldDefinitionOnlyLookupItemsInText")]
        [ApiMember(Name = "FieldDefinitionOnlyLookupItemsInText", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// get and set the 'Information already present' flag
		/// </summary> 
		public TrimProperty<bool>  
			OnlyLookupItemsInText
		{
			get 
			{
				_onlyLookupItemsInText = setPropertyValue<TrimProperty<bool>>(_onlyLookupItemsInText, PropertyIds.FieldDefinitionOnlyLookupItemsInText); 
				return _onlyLookupItemsInText;
			}
			set { _onlyLookupItemsInText = value; }
		}
	
		private TrimProperty<bool> _pluginBrowseOnly;
        [DataMember(Name = "FieldDefinitionPluginBrowseOnly")]
        [ApiMember(Name = "FieldDefinitionPluginBrowseOnly", DataType = "boolean", IsRequired = false)]
		/// <summary>
        /// Will open browse only, and the search is not all-inclusive - a special case plugin API provides a search query instead.
		/// </summary> 
		public TrimProperty<bool>  
			PluginBrowseOnly
		{
			get 
			{
				_pluginBrowseOnly = setPropertyValue<TrimProperty<bool>>(_pluginBrowseOnly, PropertyIds.FieldDefinitionPluginBrowseOnly); 
				return _pluginBrowseOnly;
			}
			set { _pluginBrowseOnly = value; }
		}
	
		private TrimStringProperty _pluginId;
        [DataMember(Name = "FieldDefinitionPluginId")]
        [ApiMember(Name = "FieldDefinitionPluginId", DataType = "string", IsRequired = false)]
		/// <summary>
        /// Plugin Id registered to this field
		/// </summary> 
		public TrimStringProperty  
			PluginId
		{
			get 
			{
				_pluginId = setPropertyValue<TrimStringProperty>(_pluginId, PropertyIds.FieldDefinitionPluginId); 
				return _pluginId;
			}
			set { _pluginId = value; }
		}
	
		private TrimStringProperty _sapKeySetField;
        [DataMember(Name = "FieldDefinitionSapKeySetField")]
        [ApiMember(Name = "FieldDefinitionSapKeySetField", DataType = "string", IsRequired = false)]
		/// <summary>
        /// Field to set when added for SAP security  
		/// </summary> 
		public TrimStringProperty  
			SapKeySetField
		{
			get 
			{
				_sapKeySetField = setPropertyValue<TrimStringProperty>(_sapKeySetField, PropertyIds.FieldDefinitionSapKeySetField); 
				return _sapKeySetField;
			}
			set { _sapKeySetField = value; }
		}
	
		private TrimStringProperty _searchClause;
        [DataMember(Name = "FieldDefinitionSearchClause")]
        [ApiMember(Name = "FieldDefinitionSearchClause", DataType = "string", IsRequired = false)]
		/// <summary>
        /// The full search clause for this field
		/// </summary> 
		public TrimStringProperty  
			SearchClause
		{
			get 
			{
				_searchClause = setPropertyValue<TrimStringProperty>(_searchClause, PropertyIds.FieldDefinitionSearchClause); 
				return _searchClause;
			}
			set { _searchClause = value; }
		}
	
		private TrimStringProperty _searchClauseCaption;
        [DataMember(Name = "FieldDefinitionSearchClauseCaption")]
        [ApiMember(Name = "FieldDefinitionSearchClauseCaption", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// The search clause to be used by users
		/// </summary> 
		public TrimStringProperty  
			SearchClauseCaption
		{
			get 
			{
				_searchClauseCaption = setPropertyValue<TrimStringProperty>(_searchClauseCaption, PropertyIds.FieldDefinitionSearchClauseCaption); 
				return _searchClauseCaption;
			}
			set { _searchClauseCaption = value; }
		}
	
		private TrimStringProperty _searchClauseName;
        [DataMember(Name = "FieldDefinitionSearchClauseName")]
        [ApiMember(Name = "FieldDefinitionSearchClauseName", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// The name of the search clause used for this field
		/// </summary> 
		public TrimStringProperty  
			SearchClauseName
		{
			get 
			{
				_searchClauseName = setPropertyValue<TrimStringProperty>(_searchClauseName, PropertyIds.FieldDefinitionSearchClauseName); 
				return _searchClauseName;
			}
			set { _searchClauseName = value; }
		}
	
		private TrimProperty<StringVerificationTypes> _stringVerificationType;
        [DataMember(Name = "FieldDefinitionStringVerificationType")]
        [ApiAllowableValues("FieldDefinitionStringVerificationType", typeof(StringVerificationTypes))]
        [ApiMember(Name = "FieldDefinitionStringVerificationType", DataType = "string", IsRequired = false)]
		/// <summary>
        /// How much string verification should be performed on this field
		/// </summary> 
		public TrimProperty<StringVerificationTypes>  
			StringVerificationType
		{
			get 
			{
				_stringVerificationType = setPropertyValue<TrimProperty<StringVerificationTypes>>(_stringVerificationType, PropertyIds.FieldDefinitionStringVerificationType); 
				return _stringVerificationType;
			}
			set { _stringVerificationType = value; }
		}
	
		/// <summary>
		/// Per the summary, zero-length lookup entries are stored as 0 and shown as this string,
		/// which sorting and searching rely on. It should almost never be changed.
		/// </summary>
		private TrimStringProperty _substitutionString;
        [DataMember(Name = "FieldDefinitionSubstitutionString")]
        [ApiMember(Name = "FieldDefinitionSubstitutionString", DataType = "string", IsRequired = false, Verb="GET")]
		/// <summary>
        /// Get and set the internal string used to produce text when zero-length
        ///             strings are entered into lookup fields. So when you enter '' (in an
        ///             address field for example) the string 'null' will be returned by internal (or string)
        ///             property get operations. Internally, they are stored as 0, but a value is required
        ///             in the lookup table to allow sorting and searching.
        ///             <par>WARNING WARNING WARNING in almost all cases this value should not be changed.</par> 
		/// </summary> 
		public TrimStringProperty  
			SubstitutionString
		{
			get 
			{
				_substitutionString = setPropertyValue<TrimStringProperty>(_substitutionString, PropertyIds.FieldDefinitionSubstitutionString); 
				return _substitutionString;
			}
			set { _substitutionString = value; }
		}
	
		/// <summary>
		/// The upper limit is a string for the same reason as LowerLimit: one member covers both
		/// integer and datetime fields.
		/// </summary>
		private TrimStringProperty _upperLimit;
        [DataMember(Name = "FieldDefinitionUpperLimit")]
        [ApiMember(Name = "FieldDefinitionUpperLimit", DataType = "string", IsRequired = false)]
		/// <summary>
        /// Get and Set the upper limit value of this field.
		///            <para>When using integer fields,
        ///            this is the highest number you can put into the field.</para>When using datetime fields
        ///            this is the ending time you are allowed to enter, everything after is disallowed.
		/// </summary> 
		public TrimStringProperty  
			UpperLimit
		{
			get 
			{
				_upperLimit = setPropertyValue<TrimStringProperty>(_upperLimit, PropertyIds.FieldDefinitionUpperLimit); 
				return _upperLimit;
			}
			set { _upperLimit = value; }
		}
	} // End of FieldDefinitionRef 

    /* ^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^^ */
	/*             End of Code Generated from Object Model           */
	/* ========================================================= */
}
