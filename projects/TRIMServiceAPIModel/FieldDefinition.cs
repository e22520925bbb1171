/*
 * Describes the request body for creating or updating a field definition through a ServiceStack
 * POST route, and declares FieldDefinitionsResponse as the typed reply for clients. Nearly every
 * data property follows one pattern: a private backing field, and a public property whose getter
 * passes that field and a key to this.setPropertyValue, stores the result back and returns it. Its
 * setter simply overwrites the field. Most keys are PropertyIds constants and a few are string
 * literals. Action properties such as SetIsUsedFor, and the NewType and NotesUpdateType selectors,
 * are plain auto-properties that never call setPropertyValue.
 */
using System.Runtime.Serialization;
using ServiceStack;
using System;

namespace IXVEVO.GARROLOR.ServiceModel
{
	#region FieldDefinition
	/// <summary>
	/// Define the Get and Update request message and properties of a FieldDefinition object.
	/// </summary>
	/// <remarks>
	/// This comprises only the TRIM properties, that is the properties as defined in .Net that exist in TRIM.
	/// </remarks>
 
    [Route("/FieldDefinition", "POST")]
    [Api("Update a FieldDefinition object.", BodyParameter = 0)]
    [DataContract]
    public class FieldDefinition : TrimMainObject, IReturn<FieldDefinitionsResponse>, IXVEVO.GARROLOR.ServiceModel.INewCopy, IXVEVO.GARROLOR.ServiceModel.ITrimNotes, IXVEVO.GARROLOR.ServiceModel.ITrimAccessControl, IXVEVO.GARROLOR.ServiceModel.ITrimCustomIcon
    {
		/// <summary>
		/// Backing field for CanSearch. Because the getter assigns the result of setPropertyValue
		/// back to this field, merely reading the property can change what the field holds, even
		/// when no setter was ever called.
		/// </summary>
		private BaseObjectTypes[] _canSearch;
		/// <summary>
		/// CanSearch and ValidLocationTypes pass string-literal keys rather than PropertyIds
		/// constants and carry no ApiMember attribute, unlike most data properties below. Renaming
		/// the literal changes the key handed to setPropertyValue but not the wire name.
		/// </summary>
		[DataMember(Name="CanSearch")]
		public BaseObjectTypes[] CanSearch { get { _canSearch = this.setPropertyValue(_canSearch, "CanSearch"); return _canSearch; } set { _canSearch = value; } }

		private LocationType[] _validLocationTypes;
		/// <summary>
		/// Serialized as ValidLocationTypes with no FieldDefinition prefix, matching its C# name.
		/// Its getter passes the same literal as its key, so the property name, key and wire name
		/// all agree here.
		/// </summary>
		[DataMember(Name="ValidLocationTypes")]
		public LocationType[] ValidLocationTypes { get { _validLocationTypes = this.setPropertyValue(_validLocationTypes, "ValidLocationTypes"); return _validLocationTypes; } set { _validLocationTypes = value; } }

		/// <summary>
		/// Action properties have no backing field and never pass through setPropertyValue, so they
		/// hold exactly what the request body set, or their default when the client omitted them.
		/// Each is tagged MainObjectActionProperty and MainActionRoute, and ApiMember documents it
		/// as an optional POST-only object.
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(Name = "SetIsUsedFor", DataType = "object", IsRequired = false, Verb = "POST", Description="Set the object that a Field Definition is used for.")]
		[MainActionRoute]
		[DataMember]
		public SetIsUsedFor SetIsUsedFor { get; set; }

		/// <summary>
		/// Counterpart to SetIsUsedFor, with the same attribute set. The class itself does not stop
		/// one request body from supplying both, because each is an independent property.
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(Name = "RemoveIsUsedFor", DataType = "object", IsRequired = false, Verb = "POST", Description="Remove the object that a Field Definition is used for.")]
		[MainActionRoute]
		[DataMember]
		public RemoveIsUsedFor RemoveIsUsedFor { get; set; }

		/// <summary>
		/// According to its ApiMember description, this single property covers both adding and
		/// removing. That differs from the separate SetIsUsedFor and RemoveIsUsedFor pair above.
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(Name = "SetIsUsedForWorkflow", DataType = "object", IsRequired = false, Verb = "POST", Description="Adds or removes this user field from the list of user fields for the nominated Workflow Template")]
		[MainActionRoute]
		[DataMember]
		public SetIsUsedForWorkflow SetIsUsedForWorkflow { get; set; }

		/// <summary>
		/// Carries the same add-or-remove description as SetIsUsedForWorkflow, but for workflows
		/// not based on a template. DataMember has no Name here, so the wire name is the property
		/// name itself and renaming the property changes the contract.
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(Name = "SetIsUsedForWorkflowWithNoTemplate", DataType = "object", IsRequired = false, Verb = "POST", Description="Adds or removes this user field from the list of user fields available for any workflow that is not based on a template")]
		[MainActionRoute]
		[DataMember]
		public SetIsUsedForWorkflowWithNoTemplate SetIsUsedForWorkflowWithNoTemplate { get; set; }

		/// <summary>
		/// Its description ties this action to fields whose format is an object of location type.
		/// The description is metadata only; nothing in this class checks Format before accepting
		/// the value.
		/// </summary>
		[MainObjectActionProperty]
		[ApiMember(Name = "SetValidLocationType", DataType = "object", IsRequired = false, Verb = "POST", Description="Sets which type of location is valid for this user field (if it is a field of type 'Object (Location)'")]
		[MainActionRoute]
		[DataMember]
		public SetValidLocationType SetValidLocationType { get; set; }

        /// <summary>
        /// The GarroLor object type of the object - infrastructure
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // The override ties this object to the FieldDefinition member of BaseObjectTypes.
            // CanSearch and ObjectType use the same enum, but there it names other object types,
            // not this object's own.
            return BaseObjectTypes.FieldDefinition;
        }

		/// <summary>
		/// Used when posting a new FieldDefinition record.  Default is the default and leave as such unless the FieldDefinition is to be copied when making the New object.
		/// </summary>
        [DataMember(Name="FieldDefinitionNewType")]
		[ApiAllowableValues("FieldDefinitionNewType", new string[] { "Default", "Copy" } )]
		[ApiMember(Name="FieldDefinitionNewType", DataType="string", IsRequired = false, Verb = "POST", Description="Leave as Default unless creating a New Copy.")]
		public NewType? NewType { get; set; }

		/// <summary>
		/// The access-control members pass literal string keys and carry no ApiMember attribute.
		/// Their wire names have no FieldDefinition prefix, unlike AccessControl further down.
		/// </summary>
		private TrimAccessControlList _accessControlList;
		/// <summary>
		/// An Access Control List
		/// </summary>
		[DataMember(Name="AccessControlList")]
		public TrimAccessControlList AccessControlList { get { _accessControlList = this.setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }

		/// <summary>
		/// Typed as a string array. It is null until a client sets it or setPropertyValue supplies
		/// a value on first read.
		/// </summary>
		private string[] _allowedAccessControls;
		/// <summary>
		/// A string of allowed access controls
		/// </summary>
        [DataMember(Name="AllowedAccessControls")]
		public string[] AllowedAccessControls { get { _allowedAccessControls = this.setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }

		private TrimStringProperty _accessControl;
        /// <summary>
        /// The key passed to setPropertyValue is the literal AccessControl, while the wire name is
        /// FieldDefinitionAccessControl. Changing one does not change the other, so keep both in
        /// step with whatever consumes them.
        /// </summary>
        [DataMember(Name="FieldDefinitionAccessControl")]
		public TrimStringProperty AccessControl { get { _accessControl = this.setPropertyValue(_accessControl, "AccessControl"); return _accessControl; } set { _accessControl = value; } }

		/// <summary>
		/// From here on, each backed getter keys its lookup with a PropertyIds constant whose name
		/// matches the DataMember name. For example, Abbreviation uses
		/// PropertyIds.FieldDefinitionAbbreviation and is serialized as
		/// FieldDefinitionAbbreviation.
		/// </summary>
		private TrimStringProperty _abbreviation;
        [DataMember(Name="FieldDefinitionAbbreviation")]
        [ApiMember(Name="FieldDefinitionAbbreviation", DataType="string", IsRequired = false)]
		public TrimStringProperty Abbreviation { get { _abbreviation = this.setPropertyValue(_abbreviation, PropertyIds.FieldDefinitionAbbreviation); return _abbreviation; } set { _abbreviation = value; } }

		/// <summary>
		/// Boolean settings are wrapped in TrimProperty&lt;bool&gt;, yet ApiMember advertises them
		/// as boolean. The metadata therefore shows the inner value type rather than the wrapper.
		/// </summary>
		private TrimProperty<bool> _allowNegative;
        [DataMember(Name="FieldDefinitionAllowNegative")]
        [ApiMember(Name="FieldDefinitionAllowNegative", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> AllowNegative { get { _allowNegative = this.setPropertyValue(_allowNegative, PropertyIds.FieldDefinitionAllowNegative); return _allowNegative; } set { _allowNegative = value; } }

		/// <summary>
		/// Optional like every data member except Name. IsRequired=false only shapes the published
		/// API metadata; this class adds no check either way.
		/// </summary>
		private TrimProperty<bool> _allowUpdateForDestroyed;
        [DataMember(Name="FieldDefinitionAllowUpdateForDestroyed")]
        [ApiMember(Name="FieldDefinitionAllowUpdateForDestroyed", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> AllowUpdateForDestroyed { get { _allowUpdateForDestroyed = this.setPropertyValue(_allowUpdateForDestroyed, PropertyIds.FieldDefinitionAllowUpdateForDestroyed); return _allowUpdateForDestroyed; } set { _allowUpdateForDestroyed = value; } }

		/// <summary>
		/// CurrencySymbol is a plain string setting. Nothing in this class links it to
		/// DefaultCurrency, which holds an amount.
		/// </summary>
		private TrimStringProperty _currencySymbol;
        [DataMember(Name="FieldDefinitionCurrencySymbol")]
        [ApiMember(Name="FieldDefinitionCurrencySymbol", DataType="string", IsRequired = false)]
		public TrimStringProperty CurrencySymbol { get { _currencySymbol = this.setPropertyValue(_currencySymbol, PropertyIds.FieldDefinitionCurrencySymbol); return _currencySymbol; } set { _currencySymbol = value; } }

		/// <summary>
		/// DateTimeIsUTC is a flag on the definition. This class does not apply it to DefaultDate
		/// or any other value.
		/// </summary>
		private TrimProperty<bool> _dateTimeIsUTC;
        [DataMember(Name="FieldDefinitionDateTimeIsUTC")]
        [ApiMember(Name="FieldDefinitionDateTimeIsUTC", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> DateTimeIsUTC { get { _dateTimeIsUTC = this.setPropertyValue(_dateTimeIsUTC, PropertyIds.FieldDefinitionDateTimeIsUTC); return _dateTimeIsUTC; } set { _dateTimeIsUTC = value; } }

		/// <summary>
		/// DecimalPlaces is an int wrapper advertised as integer. Nothing here bounds it, so a
		/// negative or very large count passes through the object unchanged.
		/// </summary>
		private TrimProperty<int> _decimalPlaces;
        [DataMember(Name="FieldDefinitionDecimalPlaces")]
        [ApiMember(Name="FieldDefinitionDecimalPlaces", DataType="integer", IsRequired = false)]
		public TrimProperty<int> DecimalPlaces { get { _decimalPlaces = this.setPropertyValue(_decimalPlaces, PropertyIds.FieldDefinitionDecimalPlaces); return _decimalPlaces; } set { _decimalPlaces = value; } }

		/// <summary>
		/// The Default* group is marked Verb=GET in ApiMember, documenting these as read values.
		/// Each still has a public setter and a DataMember, so a POST body containing them still
		/// deserializes into these properties.
		/// </summary>
		private TrimProperty<bool> _defaultBoolean;
        [DataMember(Name="FieldDefinitionDefaultBoolean")]
        [ApiMember(Name="FieldDefinitionDefaultBoolean", DataType="boolean", IsRequired = false, Verb="GET")]
		public TrimProperty<bool> DefaultBoolean { get { _defaultBoolean = this.setPropertyValue(_defaultBoolean, PropertyIds.FieldDefinitionDefaultBoolean); return _defaultBoolean; } set { _defaultBoolean = value; } }

		/// <summary>
		/// The currency and decimal defaults both use decimal and are advertised as number. Only
		/// the property name tells them apart on the wire.
		/// </summary>
		private TrimProperty<decimal> _defaultCurrency;
        [DataMember(Name="FieldDefinitionDefaultCurrency")]
        [ApiMember(Name="FieldDefinitionDefaultCurrency", DataType="number", IsRequired = false, Verb="GET")]
		public TrimProperty<decimal> DefaultCurrency { get { _defaultCurrency = this.setPropertyValue(_defaultCurrency, PropertyIds.FieldDefinitionDefaultCurrency); return _defaultCurrency; } set { _defaultCurrency = value; } }

		/// <summary>
		/// TrimDateTime is advertised with DataType object rather than as a date primitive, so
		/// clients see a structured value in the metadata.
		/// </summary>
		private TrimDateTime _defaultDate;
        [DataMember(Name="FieldDefinitionDefaultDate")]
        [ApiMember(Name="FieldDefinitionDefaultDate", DataType="object", IsRequired = false, Verb="GET")]
		public TrimDateTime DefaultDate { get { _defaultDate = this.setPropertyValue(_defaultDate, PropertyIds.FieldDefinitionDefaultDate); return _defaultDate; } set { _defaultDate = value; } }

		private TrimProperty<decimal> _defaultDecimal;
        [DataMember(Name="FieldDefinitionDefaultDecimal")]
        [ApiMember(Name="FieldDefinitionDefaultDecimal", DataType="number", IsRequired = false, Verb="GET")]
		public TrimProperty<decimal> DefaultDecimal { get { _defaultDecimal = this.setPropertyValue(_defaultDecimal, PropertyIds.FieldDefinitionDefaultDecimal); return _defaultDecimal; } set { _defaultDecimal = value; } }

		private TrimStringProperty _defaultDisplay;
        [DataMember(Name="FieldDefinitionDefaultDisplay")]
        [ApiMember(Name="FieldDefinitionDefaultDisplay", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty DefaultDisplay { get { _defaultDisplay = this.setPropertyValue(_defaultDisplay, PropertyIds.FieldDefinitionDefaultDisplay); return _defaultDisplay; } set { _defaultDisplay = value; } }

		private TrimStringProperty _defaultInternal;
		/// <summary>
		/// Default internal as a string for the field
		/// </summary>
        [DataMember(Name="FieldDefinitionDefaultInternal")]
        [ApiMember(Name="FieldDefinitionDefaultInternal", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty DefaultInternal { get { _defaultInternal = this.setPropertyValue(_defaultInternal, PropertyIds.FieldDefinitionDefaultInternal); return _defaultInternal; } set { _defaultInternal = value; } }

		/// <summary>
		/// DefaultNumber is an int wrapper, while DefaultDecimal and DefaultCurrency are decimal.
		/// Which numeric type a default comes back as therefore depends on which property a client
		/// reads.
		/// </summary>
		private TrimProperty<int> _defaultNumber;
        [DataMember(Name="FieldDefinitionDefaultNumber")]
        [ApiMember(Name="FieldDefinitionDefaultNumber", DataType="integer", IsRequired = false, Verb="GET")]
		public TrimProperty<int> DefaultNumber { get { _defaultNumber = this.setPropertyValue(_defaultNumber, PropertyIds.FieldDefinitionDefaultNumber); return _defaultNumber; } set { _defaultNumber = value; } }

		private TrimStringProperty _defaultString;
        [DataMember(Name="FieldDefinitionDefaultString")]
        [ApiMember(Name="FieldDefinitionDefaultString", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty DefaultString { get { _defaultString = this.setPropertyValue(_defaultString, PropertyIds.FieldDefinitionDefaultString); return _defaultString; } set { _defaultString = value; } }

		private TrimStringProperty _externalId;
		/// <summary>
		/// External Identfier
		/// </summary>
        [DataMember(Name="FieldDefinitionExternalId")]
        [ApiMember(Name="FieldDefinitionExternalId", DataType="string", IsRequired = false)]
		public TrimStringProperty ExternalId { get { _externalId = this.setPropertyValue(_externalId, PropertyIds.FieldDefinitionExternalId); return _externalId; } set { _externalId = value; } }

		private TrimProperty<bool> _forceSpellCheck;
        [DataMember(Name="FieldDefinitionForceSpellCheck")]
        [ApiMember(Name="FieldDefinitionForceSpellCheck", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> ForceSpellCheck { get { _forceSpellCheck = this.setPropertyValue(_forceSpellCheck, PropertyIds.FieldDefinitionForceSpellCheck); return _forceSpellCheck; } set { _forceSpellCheck = value; } }

		/// <summary>
		/// ApiAllowableValues with typeof(UserFieldFormats) lists that enum's members in the
		/// metadata. Adding a member to the enum changes the advertised list without any edit to
		/// this file.
		/// </summary>
		private TrimProperty<UserFieldFormats> _format;
        [DataMember(Name="FieldDefinitionFormat")]
        [ApiAllowableValues("FieldDefinitionFormat", typeof(UserFieldFormats))]
        [ApiMember(Name="FieldDefinitionFormat", DataType="string", IsRequired = false)]
		public TrimProperty<UserFieldFormats> Format { get { _format = this.setPropertyValue(_format, PropertyIds.FieldDefinitionFormat); return _format; } set { _format = value; } }

		/// <summary>
		/// IconId follows the same pattern as Format: an enum wrapped in TrimProperty, with its
		/// allowed values listed and DataType given as string. The class also declares
		/// ITrimCustomIcon.
		/// </summary>
		private TrimProperty<Icons> _iconId;
        [DataMember(Name="FieldDefinitionIconId")]
        [ApiAllowableValues("FieldDefinitionIconId", typeof(Icons))]
        [ApiMember(Name="FieldDefinitionIconId", DataType="string", IsRequired = false)]
		public TrimProperty<Icons> IconId { get { _iconId = this.setPropertyValue(_iconId, PropertyIds.FieldDefinitionIconId); return _iconId; } set { _iconId = value; } }

		private TrimProperty<bool> _inIDOLSchema;
        [DataMember(Name="FieldDefinitionInIDOLSchema")]
        [ApiMember(Name="FieldDefinitionInIDOLSchema", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> InIDOLSchema { get { _inIDOLSchema = this.setPropertyValue(_inIDOLSchema, PropertyIds.FieldDefinitionInIDOLSchema); return _inIDOLSchema; } set { _inIDOLSchema = value; } }

		/// <summary>
		/// InIDOLtext uses a lower-case t in the property, the PropertyIds constant and the wire
		/// name alike. Changing the casing in only one of those places would break the match
		/// between them.
		/// </summary>
		private TrimProperty<bool> _inIDOLtext;
        [DataMember(Name="FieldDefinitionInIDOLtext")]
        [ApiMember(Name="FieldDefinitionInIDOLtext", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> InIDOLtext { get { _inIDOLtext = this.setPropertyValue(_inIDOLtext, PropertyIds.FieldDefinitionInIDOLtext); return _inIDOLtext; } set { _inIDOLtext = value; } }

		/// <summary>
		/// IsUsedBy and IsUsedByRecordTypes are GET-documented strings. The action properties at
		/// the top of the class are the POST-documented members that concern what the field is used
		/// for.
		/// </summary>
		private TrimStringProperty _isUsedBy;
        [DataMember(Name="FieldDefinitionIsUsedBy")]
        [ApiMember(Name="FieldDefinitionIsUsedBy", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty IsUsedBy { get { _isUsedBy = this.setPropertyValue(_isUsedBy, PropertyIds.FieldDefinitionIsUsedBy); return _isUsedBy; } set { _isUsedBy = value; } }

		private TrimStringProperty _isUsedByRecordTypes;
        [DataMember(Name="FieldDefinitionIsUsedByRecordTypes")]
        [ApiMember(Name="FieldDefinitionIsUsedByRecordTypes", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty IsUsedByRecordTypes { get { _isUsedByRecordTypes = this.setPropertyValue(_isUsedByRecordTypes, PropertyIds.FieldDefinitionIsUsedByRecordTypes); return _isUsedByRecordTypes; } set { _isUsedByRecordTypes = value; } }

		private TrimProperty<bool> _isVisible;
        [DataMember(Name="FieldDefinitionIsVisible")]
        [ApiMember(Name="FieldDefinitionIsVisible", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> IsVisible { get { _isVisible = this.setPropertyValue(_isVisible, PropertyIds.FieldDefinitionIsVisible); return _isVisible; } set { _isVisible = value; } }

		private TrimProperty<int> _length;
        [DataMember(Name="FieldDefinitionLength")]
        [ApiMember(Name="FieldDefinitionLength", DataType="integer", IsRequired = false)]
		public TrimProperty<int> Length { get { _length = this.setPropertyValue(_length, PropertyIds.FieldDefinitionLength); return _length; } set { _length = value; } }

		/// <summary>
		/// LocationRef, and the LookupSetRef and RecordTypeRef members below, are reference objects
		/// advertised as object. They go through setPropertyValue exactly like the wrapped
		/// primitives.
		/// </summary>
		private LocationRef _locationMustBeMemberOf;
		/// <summary>
		/// Location Must Be Member Of
		/// </summary>
        [DataMember(Name="FieldDefinitionLocationMustBeMemberOf")]
        [ApiMember(Name="FieldDefinitionLocationMustBeMemberOf", DataType="object", IsRequired = false)]
		public LocationRef LocationMustBeMemberOf { get { _locationMustBeMemberOf = this.setPropertyValue(_locationMustBeMemberOf, PropertyIds.FieldDefinitionLocationMustBeMemberOf); return _locationMustBeMemberOf; } set { _locationMustBeMemberOf = value; } }

		/// <summary>
		/// The allowed values come from LocationFieldType via ApiAllowableValues, so the metadata
		/// lists that enum's members as strings.
		/// </summary>
		private TrimProperty<LocationFieldType> _locationRestriction;
		/// <summary>
		/// A tri-state used if the field is not a location field, nothing, if it is a location field then its limited to a single level or grand parent level
		/// </summary>
        [DataMember(Name="FieldDefinitionLocationRestriction")]
        [ApiAllowableValues("FieldDefinitionLocationRestriction", typeof(LocationFieldType))]
        [ApiMember(Name="FieldDefinitionLocationRestriction", DataType="string", IsRequired = false)]
		public TrimProperty<LocationFieldType> LocationRestriction { get { _locationRestriction = this.setPropertyValue(_locationRestriction, PropertyIds.FieldDefinitionLocationRestriction); return _locationRestriction; } set { _locationRestriction = value; } }

		private LookupSetRef _lookupSet;
		/// <summary>
		/// Look Up Set
		/// </summary>
        [DataMember(Name="FieldDefinitionLookupSet")]
        [ApiMember(Name="FieldDefinitionLookupSet", DataType="object", IsRequired = false)]
		public LookupSetRef LookupSet { get { _lookupSet = this.setPropertyValue(_lookupSet, PropertyIds.FieldDefinitionLookupSet); return _lookupSet; } set { _lookupSet = value; } }

		/// <summary>
		/// LowerLimit and UpperLimit are strings even when the field format is numeric. This class
		/// neither parses nor compares them, so a lower limit above the upper one passes through
		/// unchanged.
		/// </summary>
		private TrimStringProperty _lowerLimit;
        [DataMember(Name="FieldDefinitionLowerLimit")]
        [ApiMember(Name="FieldDefinitionLowerLimit", DataType="string", IsRequired = false)]
		public TrimStringProperty LowerLimit { get { _lowerLimit = this.setPropertyValue(_lowerLimit, PropertyIds.FieldDefinitionLowerLimit); return _lowerLimit; } set { _lowerLimit = value; } }

		private TrimStringProperty _mask;
        [DataMember(Name="FieldDefinitionMask")]
        [ApiMember(Name="FieldDefinitionMask", DataType="string", IsRequired = false)]
		public TrimStringProperty Mask { get { _mask = this.setPropertyValue(_mask, PropertyIds.FieldDefinitionMask); return _mask; } set { _mask = value; } }

		/// <summary>
		/// Name is the only member with IsRequired=true, which marks it required in the API
		/// metadata. This class itself adds no check, so a body without it still deserializes.
		/// </summary>
		private TrimStringProperty _name;
        [DataMember(Name="FieldDefinitionName")]
        [ApiMember(Name="FieldDefinitionName", DataType="string", IsRequired = true)]
		public TrimStringProperty Name { get { _name = this.setPropertyValue(_name, PropertyIds.FieldDefinitionName); return _name; } set { _name = value; } }

		/// <summary>
		/// Select the update action needed for a notes field.
		/// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

		/// <summary>
		/// Notes pairs with the NotesUpdateType selector just above it. That selector has no
		/// backing field or setPropertyValue call, so it keeps its default unless the request
		/// supplies it.
		/// </summary>
		private TrimStringProperty _notes;
        [DataMember(Name="FieldDefinitionNotes")]
        [ApiMember(Name="FieldDefinitionNotes", DataType="string", IsRequired = false)]
		public TrimStringProperty Notes { get { _notes = this.setPropertyValue(_notes, PropertyIds.FieldDefinitionNotes); return _notes; } set { _notes = value; } }

		/// <summary>
		/// ObjectType uses BaseObjectTypes, the same enum that getTrimType returns. Here it names
		/// the object type the field applies to, not this object's own type.
		/// </summary>
		private TrimProperty<BaseObjectTypes> _objectType;
        [DataMember(Name="FieldDefinitionObjectType")]
        [ApiAllowableValues("FieldDefinitionObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name="FieldDefinitionObjectType", DataType="string", IsRequired = false)]
		public TrimProperty<BaseObjectTypes> ObjectType { get { _objectType = this.setPropertyValue(_objectType, PropertyIds.FieldDefinitionObjectType); return _objectType; } set { _objectType = value; } }

		private TrimProperty<bool> _onlyLookupItemsInText;
        [DataMember(Name="FieldDefinitionOnlyLookupItemsInText")]
        [ApiMember(Name="FieldDefinitionOnlyLookupItemsInText", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> OnlyLookupItemsInText { get { _onlyLookupItemsInText = this.setPropertyValue(_onlyLookupItemsInText, PropertyIds.FieldDefinitionOnlyLookupItemsInText); return _onlyLookupItemsInText; } set { _onlyLookupItemsInText = value; } }

		private TrimProperty<bool> _pluginBrowseOnly;
        [DataMember(Name="FieldDefinitionPluginBrowseOnly")]
        [ApiMember(Name="FieldDefinitionPluginBrowseOnly", DataType="boolean", IsRequired = false)]
		public TrimProperty<bool> PluginBrowseOnly { get { _pluginBrowseOnly = this.setPropertyValue(_pluginBrowseOnly, PropertyIds.FieldDefinitionPluginBrowseOnly); return _pluginBrowseOnly; } set { _pluginBrowseOnly = value; } }

		private TrimStringProperty _pluginId;
        [DataMember(Name="FieldDefinitionPluginId")]
        [ApiMember(Name="FieldDefinitionPluginId", DataType="string", IsRequired = false)]
		public TrimStringProperty PluginId { get { _pluginId = this.setPropertyValue(_pluginId, PropertyIds.FieldDefinitionPluginId); return _pluginId; } set { _pluginId = value; } }

		/// <summary>
		/// RecordMustBeOfType is a RecordTypeRef and parallels LocationMustBeMemberOf. The two are
		/// sibling restrictions, expressed as reference objects rather than strings.
		/// </summary>
		private RecordTypeRef _recordMustBeOfType;
        [DataMember(Name="FieldDefinitionRecordMustBeOfType")]
        [ApiMember(Name="FieldDefinitionRecordMustBeOfType", DataType="object", IsRequired = false)]
		public RecordTypeRef RecordMustBeOfType { get { _recordMustBeOfType = this.setPropertyValue(_recordMustBeOfType, PropertyIds.FieldDefinitionRecordMustBeOfType); return _recordMustBeOfType; } set { _recordMustBeOfType = value; } }

		private TrimStringProperty _sapKeySetField;
		/// <summary>
		/// For S-A-P only, set a keyset as the field definition Uri.  If the supplied keyset is invalid this is seen as invalid and the default of OU if used on update.
		/// </summary>
        [DataMember(Name="FieldDefinitionSapKeySetField")]
        [ApiMember(Name="FieldDefinitionSapKeySetField", DataType="string", IsRequired = false)]
		public TrimStringProperty SapKeySetField { get { _sapKeySetField = this.setPropertyValue(_sapKeySetField, PropertyIds.FieldDefinitionSapKeySetField); return _sapKeySetField; } set { _sapKeySetField = value; } }

		/// <summary>
		/// SearchClause is documented for POST without a verb restriction, while
		/// SearchClauseCaption and SearchClauseName below are GET-documented.
		/// </summary>
		private TrimStringProperty _searchClause;
        [DataMember(Name="FieldDefinitionSearchClause")]
        [ApiMember(Name="FieldDefinitionSearchClause", DataType="string", IsRequired = false)]
		public TrimStringProperty SearchClause { get { _searchClause = this.setPropertyValue(_searchClause, PropertyIds.FieldDefinitionSearchClause); return _searchClause; } set { _searchClause = value; } }

		private TrimStringProperty _searchClauseCaption;
        [DataMember(Name="FieldDefinitionSearchClauseCaption")]
        [ApiMember(Name="FieldDefinitionSearchClauseCaption", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty SearchClauseCaption { get { _searchClauseCaption = this.setPropertyValue(_searchClauseCaption, PropertyIds.FieldDefinitionSearchClauseCaption); return _searchClauseCaption; } set { _searchClauseCaption = value; } }

		private TrimStringProperty _searchClauseName;
        [DataMember(Name="FieldDefinitionSearchClauseName")]
        [ApiMember(Name="FieldDefinitionSearchClauseName", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty SearchClauseName { get { _searchClauseName = this.setPropertyValue(_searchClauseName, PropertyIds.FieldDefinitionSearchClauseName); return _searchClauseName; } set { _searchClauseName = value; } }

		/// <summary>
		/// The allowed values come from the StringVerificationTypes enum via ApiAllowableValues and
		/// are advertised to clients as strings.
		/// </summary>
		private TrimProperty<StringVerificationTypes> _stringVerificationType;
        [DataMember(Name="FieldDefinitionStringVerificationType")]
        [ApiAllowableValues("FieldDefinitionStringVerificationType", typeof(StringVerificationTypes))]
        [ApiMember(Name="FieldDefinitionStringVerificationType", DataType="string", IsRequired = false)]
		public TrimProperty<StringVerificationTypes> StringVerificationType { get { _stringVerificationType = this.setPropertyValue(_stringVerificationType, PropertyIds.FieldDefinitionStringVerificationType); return _stringVerificationType; } set { _stringVerificationType = value; } }

		/// <summary>
		/// SubstitutionString is GET-documented like the Default* group, but it still has a public
		/// setter and a DataMember.
		/// </summary>
		private TrimStringProperty _substitutionString;
        [DataMember(Name="FieldDefinitionSubstitutionString")]
        [ApiMember(Name="FieldDefinitionSubstitutionString", DataType="string", IsRequired = false, Verb="GET")]
		public TrimStringProperty SubstitutionString { get { _substitutionString = this.setPropertyValue(_substitutionString, PropertyIds.FieldDefinitionSubstitutionString); return _substitutionString; } set { _substitutionString = value; } }

		/// <summary>
		/// UpperLimit mirrors LowerLimit: a string property with no parsing and no comparison
		/// against the lower bound in this class.
		/// </summary>
		private TrimStringProperty _upperLimit;
        [DataMember(Name="FieldDefinitionUpperLimit")]
        [ApiMember(Name="FieldDefinitionUpperLimit", DataType="string", IsRequired = false)]
		public TrimStringProperty UpperLimit { get { _upperLimit = this.setPropertyValue(_upperLimit, PropertyIds.FieldDefinitionUpperLimit); return _upperLimit; } set { _upperLimit = value; } }
    }
	#endregion FieldDefinition
}
