/*
 * Defines request types that POST updates for four kinds of main object: security caveats,
 * security guides, security levels and SharePoint items. Each class derives from TrimMainObject,
 * declares its response type through IReturn, and overrides getTrimType with its own
 * BaseObjectTypes member. Every wrapped property keeps a private backing field. Its getter passes
 * that field and a property key to the inherited setPropertyValue and writes the result back
 * before returning it, while its setter only stores the incoming value. Serialized names come from
 * DataMember attributes and are mostly prefixed with the class name; NotesUpdateType and
 * SecurityProfile are the unprefixed exceptions.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using ServiceStack;
    using System.Runtime.Serialization;

    /// <summary>
    /// Update a SecurityCaveat object.
    /// </summary>
    [Route("/SecurityCaveat", "POST")]
    [Api("Update a SecurityCaveat object.", BodyParameter = 0)]
    [DataContract]
    public class SecurityCaveat : TrimMainObject, IReturn<SecurityCaveatsResponse>, ITrimNotes
    {
        /// <summary>
        /// Backing fields for the wrapped properties below. Each starts at its type's default and
        /// is overwritten by its getter on every read, so a field holds whatever the last setter
        /// stored or the last setPropertyValue call returned.
        /// </summary>
        private TrimDateTime _activeFrom;
        private TrimDateTime _activeTo;
        private TrimStringProperty _activeDescription;
        private TrimProperty<bool> _isActive;
        private TrimStringProperty _abbreviation;
        private TrimProperty<int> _caveatNumber;
        private TrimStringProperty _name;
        private TrimStringProperty _notes;

        /// <summary>
        /// Expire or reactivate the SecurityCaveat object.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "SetActiveDateRange", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [MainActionRoute]
        public SetActiveDateRange SetActiveDateRange { get; set; }

        /// <inheritdoc/>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.SecurityCaveat; }
        
        /// <summary>
        /// Gets the SecurityCaveat date active from.
        /// </summary>
        [DataMember(Name = "SecurityCaveatActiveFrom")]
        
        public TrimDateTime ActiveFrom
        {
	        // Passes the current field and the literal key "ActiveFrom" to setPropertyValue and
	        // stores the result back in the field before returning it, so a plain read can replace
	        // the stored value. The four active-state properties use literal keys, while the later
	        // members use PropertyIds.
	        get
            {
                _activeFrom = setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom");
                return _activeFrom;
                
            }
            
            // Stores the value with no lookup; the next read still passes it through
            // setPropertyValue, so what a caller reads back is that call's result, not necessarily
            // the object just assigned.
            set  
            {
                _activeFrom = value;
            }

        }

        /// <summary>
        /// Gets the SecurityCaveat date active to.
        /// </summary>
        [DataMember(Name = "SecurityCaveatActiveTo")]
        
        public TrimDateTime ActiveTo
        {
	        get
            {
                // Same read-then-store pattern as ActiveFrom with the key "ActiveTo"; the type
                // argument must match the field's type because the result is assigned straight
                // back to it.
                _activeTo = setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo");
                return _activeTo;
                
            }
            
            set  
            {
                _activeTo = value;
            }

        }

        /// <summary>
        /// Gets the active description.
        /// </summary>
        [DataMember(Name = "SecurityCaveatActiveDescription")]
        
        public TrimStringProperty ActiveDescription
        {
	        // Serialized as SecurityCaveatActiveDescription but looked up with the unprefixed
	        // literal "ActiveDescription", the same key SecurityGuide and SecurityLevel pass for
	        // their own ActiveDescription.
	        get
            {
                _activeDescription = setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription");
                return _activeDescription;
                
            }
            
            set  
            {
                _activeDescription = value;
            }

        }

        /// <summary>
        /// Is the SecurityCaveat active.
        /// </summary>
        [DataMember(Name = "SecurityCaveatIsActive")]
        
        public TrimProperty<bool> IsActive
        {
	        // The only boolean among the active-state members; the generic argument
	        // TrimProperty<bool> mirrors the field type, as every getter in this file does for its
	        // own field.
	        get
            {
                _isActive = setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive");
                return _isActive;
                
            }
            
            set  
            {
                _isActive = value;
            }

        }

        /// <summary>
        /// Get or set the abbreviation of the SecurityCaveat.
        /// </summary>
        [DataMember(Name = "SecurityCaveatAbbreviation")]
        [ApiMember(Name = "SecurityCaveatAbbreviation", DataType = "string", IsRequired = true)]
	    public TrimStringProperty Abbreviation
        {
	        // From here on, keys come from PropertyIds members instead of string literals, so this
	        // lookup depends on the name SecurityCaveatAbbreviation existing there. ApiMember
	        // lists the field as required in the API description, though nothing in this getter or
	        // setter enforces it.
	        get
            {
                _abbreviation = setPropertyValue<TrimStringProperty>(_abbreviation, PropertyIds.SecurityCaveatAbbreviation);
                return _abbreviation;
                
            }
            
            set  
            {
                // No validation happens on assignment, so a request that leaves Abbreviation out
                // keeps the field at its default until the getter runs.
                _abbreviation = value;
            }

        }

        /// <summary>
        /// Get or set CaveatNumber
        /// </summary>
        [DataMember(Name = "SecurityCaveatCaveatNumber")]
        [ApiMember(Name = "SecurityCaveatCaveatNumber", DataType = "integer", IsRequired = false, Verb = "GET")]
	    public TrimProperty<int> CaveatNumber
        {
	        // ApiMember lists CaveatNumber only for GET and as optional, yet DataMember still
	        // includes it in this POST contract, so it can arrive in a request body.
	        get
            {
                // Uses TrimProperty<int> both as the field type and as the type argument, matching
                // the integer DataType declared in ApiMember.
                _caveatNumber = setPropertyValue<TrimProperty<int>>(_caveatNumber, PropertyIds.SecurityCaveatCaveatNumber);
                return _caveatNumber;
                
            }
            
            set  
            {
                _caveatNumber = value;
            }

        }

        /// <summary>
        /// Get or set name of the SecurityCaveat.
        /// </summary>
        [DataMember(Name = "SecurityCaveatName")]
        [ApiMember(Name = "SecurityCaveatName", DataType = "string", IsRequired = true)]
	    public TrimStringProperty Name
        {
	        // Name is marked required in ApiMember together with Abbreviation; both go through the
	        // same read-then-store step keyed by their PropertyIds member.
	        get
            {
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.SecurityCaveatName);
                return _name;
                
            }
            
            set  
            {
                _name = value;
            }

        }

        /// <summary>
        /// Get or set the notes update type
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType {get;set;}

        /// <summary>
        /// Get or set notes of the SecurityCaveat.
        /// </summary>
        [DataMember(Name = "SecurityCaveatNotes")]
        [ApiMember(Name = "SecurityCaveatNotes", DataType = "string", IsRequired = false)]
	    public TrimStringProperty Notes
        {
	        // Unlike NotesUpdateType, which is an auto-property with no backing field and no
	        // setPropertyValue call, Notes is refreshed through its PropertyIds key on every read.
	        // NotesUpdateType therefore holds only what the request supplied.
	        get
            {
                _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.SecurityCaveatNotes);
                return _notes;
                
            }
            
            set  
            {
                // Storing notes here does not change NotesUpdateType; the two are set
                // independently.
                _notes = value;
            }

        }

    }

    /// <summary>
    /// Update a SecurityGuide object.
    /// </summary>
    [Route("/SecurityGuide", "POST")]
    [Api("Update a SecurityGuide object.", BodyParameter = 0)]
    [DataContract]
    public class SecurityGuide : TrimMainObject, IReturn<SecurityGuidesResponse>, INewCopy, ITrimNotes
    {
        /// <summary>
        /// SecurityGuide has the same active-state members and SetActiveDateRange action as
        /// SecurityCaveat, and also implements INewCopy and carries the nullable NewType. Its field
        /// list adds a security profile and a set of declassification values.
        /// </summary>
        private TrimSecurityProfile _securityProfile;
        private TrimDateTime _activeFrom;
        private TrimDateTime _activeTo;
        private TrimStringProperty _activeDescription;
        private TrimProperty<bool> _isActive;
        private TrimStringProperty _declassify;
        private TrimDateTime _declassifyDate;
        private TrimStringProperty _declassifyEvent;
        private TrimStringProperty _declassifyExemption;
        private TrimProperty<int> _declassifyYears;
        private TrimStringProperty _description;
        private TrimStringProperty _entryReference;
        private TrimStringProperty _notes;
        private TrimStringProperty _reason;
        private TrimStringProperty _securityString;
        private TrimProperty<DeclassifyType> _typeOfDeclassification;

        /// <summary>
        /// Expire or reactivate the SecurityGuide object.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "SetActiveDateRange", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [MainActionRoute]
        public SetActiveDateRange SetActiveDateRange { get; set; }
        
        /// <summary>
        /// Gets the securityprofile.
        /// </summary>
        [DataMember(Name = "SecurityProfile")]
        
        public TrimSecurityProfile SecurityProfile
        {
	        // SecurityProfile is looked up with the literal key "SecurityProfile" and serialized
	        // under the same unprefixed name, so it is the one wrapped member here whose
	        // DataMember name has no SecurityGuide prefix.
	        get
            {
                _securityProfile = setPropertyValue<TrimSecurityProfile>(_securityProfile, "SecurityProfile");
                return _securityProfile;
                
            }
            
            set  
            {
                // Assigning a profile only replaces the field; the next read still sends it
                // through setPropertyValue.
                _securityProfile = value;
            }

        }

        /// <inheritdoc/>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.SecurityGuide; }

        /// <summary>
        /// Use this optional attribute to create new copy of existing object.
        /// </summary>
        [DataMember(Name = "SecurityGuideNewType")]
        [ApiAllowableValues("SecurityGuideNewType", new string[] { "Default", "Copy" })]
        [ApiMember(Name = "SecurityGuideNewType", DataType = "string", IsRequired = false, Verb = "POST", Description = "Leave as Default unless creating a New Copy.")]
        public NewType? NewType { get; set;}
        
        /// <summary>
        /// Gets the SecurityGuide date active from.
        /// </summary>
        [DataMember(Name = "SecurityGuideActiveFrom")]
        
        public TrimDateTime ActiveFrom
        {
	        get
            {
                // Same literal-key lookup as SecurityCaveat.ActiveFrom, but serialized as
                // SecurityGuideActiveFrom, so the JSON name changes while the lookup key stays the
                // same.
                _activeFrom = setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom");
                return _activeFrom;
                
            }
            
            set  
            {
                _activeFrom = value;
            }

        }

        /// <summary>
        /// Gets the SecurityGuide date active to.
        /// </summary>
        [DataMember(Name = "SecurityGuideActiveTo")]
        
        public TrimDateTime ActiveTo
        {
	        get
            {
                // Pairs with ActiveFrom through the shared literal "ActiveTo"; SecurityCaveat and
                // SecurityLevel pass the same literal key.
                _activeTo = setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo");
                return _activeTo;
                
            }
            
            set  
            {
                _activeTo = value;
            }

        }

        /// <summary>
        /// Gets the active description.
        /// </summary>
        [DataMember(Name = "SecurityGuideActiveDescription")]
        
        public TrimStringProperty ActiveDescription
        {
	        get
            {
                // Read-then-store with the literal "ActiveDescription"; the guide's DataMember
                // name adds the SecurityGuide prefix.
                _activeDescription = setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription");
                return _activeDescription;
                
            }
            
            set  
            {
                _activeDescription = value;
            }

        }

        /// <summary>
        /// Is the SecurityGuide active.
        /// </summary>
        [DataMember(Name = "SecurityGuideIsActive")]
        
        public TrimProperty<bool> IsActive
        {
	        get
            {
                // IsActive uses the literal "IsActive" like the other two security classes, so the
                // three differ only in their DataMember names.
                _isActive = setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive");
                return _isActive;
                
            }
            
            set  
            {
                _isActive = value;
            }

        }

        /// <summary>
        /// Get or set Declassify
        /// </summary>
        [DataMember(Name = "SecurityGuideDeclassify")]
        [ApiMember(Name = "SecurityGuideDeclassify", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimStringProperty Declassify
        {
	        get
            {
                // Declassify is a string wrapper listed in ApiMember only for GET. DeclassifyDate,
                // DeclassifyEvent, DeclassifyExemption, DeclassifyYears and TypeOfDeclassification
                // are listed without a verb.
                _declassify = setPropertyValue<TrimStringProperty>(_declassify, PropertyIds.SecurityGuideDeclassify);
                return _declassify;
                
            }
            
            set  
            {
                _declassify = value;
            }

        }

        /// <summary>
        /// Get or set DeclassifyDate
        /// </summary>
        [DataMember(Name = "SecurityGuideDeclassifyDate")]
        [ApiMember(Name = "SecurityGuideDeclassifyDate", DataType = "object", IsRequired = false)]
	    public TrimDateTime DeclassifyDate
        {
	        get
            {
                // DeclassifyDate is a TrimDateTime but ApiMember declares its DataType as
                // "object", so the documented type is the wrapper object rather than a plain date
                // string.
                _declassifyDate = setPropertyValue<TrimDateTime>(_declassifyDate, PropertyIds.SecurityGuideDeclassifyDate);
                return _declassifyDate;
                
            }
            
            set  
            {
                _declassifyDate = value;
            }

        }

        /// <summary>
        /// Get or set DeclassifyEvent
        /// </summary>
        [DataMember(Name = "SecurityGuideDeclassifyEvent")]
        [ApiMember(Name = "SecurityGuideDeclassifyEvent", DataType = "string", IsRequired = false)]
	    public TrimStringProperty DeclassifyEvent
        {
	        get
            {
                // DeclassifyEvent and DeclassifyExemption are separate string wrappers, each with
                // its own PropertyIds key, so setting one leaves the other unchanged.
                _declassifyEvent = setPropertyValue<TrimStringProperty>(_declassifyEvent, PropertyIds.SecurityGuideDeclassifyEvent);
                return _declassifyEvent;
                
            }
            
            set  
            {
                _declassifyEvent = value;
            }

        }

        /// <summary>
        /// Get or set DeclassifyExemption
        /// </summary>
        [DataMember(Name = "SecurityGuideDeclassifyExemption")]
        [ApiMember(Name = "SecurityGuideDeclassifyExemption", DataType = "string", IsRequired = false)]
	    public TrimStringProperty DeclassifyExemption
        {
	        get
            {
                _declassifyExemption = setPropertyValue<TrimStringProperty>(_declassifyExemption, PropertyIds.SecurityGuideDeclassifyExemption);
                return _declassifyExemption;
                
            }
            
            set  
            {
                _declassifyExemption = value;
            }

        }

        /// <summary>
        /// Get or set DeclassifyYears
        /// </summary>
        [DataMember(Name = "SecurityGuideDeclassifyYears")]
        [ApiMember(Name = "SecurityGuideDeclassifyYears", DataType = "integer", IsRequired = false)]
	    public TrimProperty<int> DeclassifyYears
        {
	        get
            {
                // DeclassifyYears is held as TrimProperty<int> and documented as an integer; no
                // range is checked in this getter or setter.
                _declassifyYears = setPropertyValue<TrimProperty<int>>(_declassifyYears, PropertyIds.SecurityGuideDeclassifyYears);
                return _declassifyYears;
                
            }
            
            set  
            {
                _declassifyYears = value;
            }

        }

        /// <summary>
        /// Get or set Description
        /// </summary>
        [DataMember(Name = "SecurityGuideDescription")]
        [ApiMember(Name = "SecurityGuideDescription", DataType = "string", IsRequired = true)]
	    public TrimStringProperty Description
        {
	        get
            {
                // Description and EntryReference are the two members marked required in ApiMember
                // for this class; the getter itself applies no such check.
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.SecurityGuideDescription);
                return _description;
                
            }
            
            set  
            {
                _description = value;
            }

        }

        /// <summary>
        /// Get or set EntryReference
        /// </summary>
        [DataMember(Name = "SecurityGuideEntryReference")]
        [ApiMember(Name = "SecurityGuideEntryReference", DataType = "string", IsRequired = true)]
	    public TrimStringProperty EntryReference
        {
	        get
            {
                // Keyed by PropertyIds.SecurityGuideEntryReference; renaming that member would
                // require changing this call.
                _entryReference = setPropertyValue<TrimStringProperty>(_entryReference, PropertyIds.SecurityGuideEntryReference);
                return _entryReference;
                
            }
            
            set  
            {
                _entryReference = value;
            }

        }

        /// <summary>
        /// Get or set the notes update type
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType {get;set;}

        /// <summary>
        /// Get or set Notes
        /// </summary>
        [DataMember(Name = "SecurityGuideNotes")]
        [ApiMember(Name = "SecurityGuideNotes", DataType = "string", IsRequired = false)]
	    public TrimStringProperty Notes
        {
	        get
            {
                // Same split as in SecurityCaveat: Notes is read through setPropertyValue, while
                // the neighbouring NotesUpdateType auto-property only holds the request's value.
                _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.SecurityGuideNotes);
                return _notes;
                
            }
            
            set  
            {
                _notes = value;
            }

        }

        /// <summary>
        /// Get or set Reason
        /// </summary>
        [DataMember(Name = "SecurityGuideReason")]
        [ApiMember(Name = "SecurityGuideReason", DataType = "string", IsRequired = false)]
	    public TrimStringProperty Reason
        {
	        get
            {
                // Reason is an optional string wrapper with its own PropertyIds key and no verb
                // restriction.
                _reason = setPropertyValue<TrimStringProperty>(_reason, PropertyIds.SecurityGuideReason);
                return _reason;
                
            }
            
            set  
            {
                _reason = value;
            }

        }

        /// <summary>
        /// Get or set SecurityString
        /// </summary>
        [DataMember(Name = "SecurityGuideSecurityString")]
        [ApiMember(Name = "SecurityGuideSecurityString", DataType = "string", IsRequired = false)]
	    public TrimStringProperty SecurityString
        {
	        get
            {
                // SecurityString is an ordinary string wrapper; this getter does not derive it
                // from SecurityProfile, since each property reads only its own field and key.
                _securityString = setPropertyValue<TrimStringProperty>(_securityString, PropertyIds.SecurityGuideSecurityString);
                return _securityString;
                
            }
            
            set  
            {
                _securityString = value;
            }

        }

        /// <summary>
        /// Get or set TypeOfDeclassification
        /// </summary>
        [DataMember(Name = "SecurityGuideTypeOfDeclassification")]
        [ApiAllowableValues("SecurityGuideTypeOfDeclassification", typeof(DeclassifyType))]
        [ApiMember(Name = "SecurityGuideTypeOfDeclassification", DataType = "string", IsRequired = false)]
	    public TrimProperty<DeclassifyType> TypeOfDeclassification
        {
	        // The enum wrapper gets its allowed values from DeclassifyType through
	        // ApiAllowableValues, and ApiMember documents it as a string.
	        get
            {
                // The type argument TrimProperty<DeclassifyType> must match the field exactly,
                // since the call's result is assigned back to it.
                _typeOfDeclassification = setPropertyValue<TrimProperty<DeclassifyType> >(_typeOfDeclassification, PropertyIds.SecurityGuideTypeOfDeclassification);
                return _typeOfDeclassification;
                
            }
            
            set  
            {
                _typeOfDeclassification = value;
            }

        }

    }

    /// <summary>
    /// Update a SecurityLevel object.
    /// </summary>
    [Route("/SecurityLevel", "POST")]
    [Api("Update a SecurityLevel object.", BodyParameter = 0)]
    [DataContract]
    public class SecurityLevel : TrimMainObject, IReturn<SecurityLevelsResponse>, ITrimNotes
    {
        /// <summary>
        /// SecurityLevel mirrors SecurityCaveat member for member, with LevelNumber in place of
        /// CaveatNumber. Unlike CaveatNumber, LevelNumber is marked required and has no GET-only
        /// verb.
        /// </summary>
        private TrimDateTime _activeFrom;
        private TrimDateTime _activeTo;
        private TrimStringProperty _activeDescription;
        private TrimProperty<bool> _isActive;
        private TrimStringProperty _abbreviation;
        private TrimProperty<int> _levelNumber;
        private TrimStringProperty _name;
        private TrimStringProperty _notes;

        /// <summary>
        /// Expire or reactivate the SecurityLevel object.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "SetActiveDateRange", DataType = "object", IsRequired = false, Verb = "POST", Description = "")]
        [MainActionRoute]
        public SetActiveDateRange SetActiveDateRange { get; set; }

        /// <inheritdoc/>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.SecurityLevel; }
        
        /// <summary>
        /// Gets the SecurityLevel date active from.
        /// </summary>
        [DataMember(Name = "SecurityLevelActiveFrom")]
        
        public TrimDateTime ActiveFrom
        {
	        get
            {
                // Literal-key lookup for the start of the active range, serialized as
                // SecurityLevelActiveFrom.
                _activeFrom = setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom");
                return _activeFrom;
                
            }
            
            set  
            {
                _activeFrom = value;
            }

        }

        /// <summary>
        /// Gets the SecurityLevel date active to.
        /// </summary>
        [DataMember(Name = "SecurityLevelActiveTo")]
        
        public TrimDateTime ActiveTo
        {
	        get
            {
                // Literal key "ActiveTo", shared with the other two security classes.
                _activeTo = setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo");
                return _activeTo;
                
            }
            
            set  
            {
                _activeTo = value;
            }

        }

        /// <summary>
        /// Gets the active description.
        /// </summary>
        [DataMember(Name = "SecurityLevelActiveDescription")]
        
        public TrimStringProperty ActiveDescription
        {
	        get
            {
                // Literal key "ActiveDescription"; only the DataMember name distinguishes it from
                // the caveat and guide versions.
                _activeDescription = setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription");
                return _activeDescription;
                
            }
            
            set  
            {
                _activeDescription = value;
            }

        }

        /// <summary>
        /// Is the SecurityLevel active.
        /// </summary>
        [DataMember(Name = "SecurityLevelIsActive")]
        
        public TrimProperty<bool> IsActive
        {
	        get
            {
                // Read-then-store with the literal "IsActive"; as with the other members, reading
                // can replace the field's contents.
                _isActive = setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive");
                return _isActive;
                
            }
            
            set  
            {
                _isActive = value;
            }

        }

        /// <summary>
        /// Get or set the abbreviation of the SecurityLevel.
        /// </summary>
        [DataMember(Name = "SecurityLevelAbbreviation")]
        [ApiMember(Name = "SecurityLevelAbbreviation", DataType = "string", IsRequired = true)]
	    public TrimStringProperty Abbreviation
        {
	        get
            {
                // Keyed by PropertyIds.SecurityLevelAbbreviation and marked required in ApiMember,
                // as in SecurityCaveat.
                _abbreviation = setPropertyValue<TrimStringProperty>(_abbreviation, PropertyIds.SecurityLevelAbbreviation);
                return _abbreviation;
                
            }
            
            set  
            {
                _abbreviation = value;
            }

        }

        /// <summary>
        /// Get or set LevelNumber
        /// </summary>
        [DataMember(Name = "SecurityLevelLevelNumber")]
        [ApiMember(Name = "SecurityLevelLevelNumber", DataType = "integer", IsRequired = true)]
	    public TrimProperty<int> LevelNumber
        {
	        get
            {
                // LevelNumber is TrimProperty<int> and, unlike CaveatNumber, is marked required
                // and is not limited to GET in the API description.
                _levelNumber = setPropertyValue<TrimProperty<int>>(_levelNumber, PropertyIds.SecurityLevelLevelNumber);
                return _levelNumber;
                
            }
            
            set  
            {
                _levelNumber = value;
            }

        }

        /// <summary>
        /// Get or set name of the SecurityLevel.
        /// </summary>
        [DataMember(Name = "SecurityLevelName")]
        [ApiMember(Name = "SecurityLevelName", DataType = "string", IsRequired = true)]
	    public TrimStringProperty Name
        {
	        get
            {
                // Name is required in the API description and is read through its own PropertyIds
                // key.
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.SecurityLevelName);
                return _name;
                
            }
            
            set  
            {
                _name = value;
            }

        }

        /// <summary>
        /// Get or set the notes update type
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType {get;set;}

        /// <summary>
        /// Get or set notes of the SecurityLevel.
        /// </summary>
        [DataMember(Name = "SecurityLevelNotes")]
        [ApiMember(Name = "SecurityLevelNotes", DataType = "string", IsRequired = false)]
	    public TrimStringProperty Notes
        {
	        get
            {
                // Notes goes through setPropertyValue, whereas NotesUpdateType above is a plain
                // auto-property with no lookup.
                _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.SecurityLevelNotes);
                return _notes;
                
            }
            
            set  
            {
                _notes = value;
            }

        }

    }

    /// <summary>
    /// Update a SharePointItem object.
    /// </summary>
    [Route("/SharePointItem", "POST")]
    [Api("Update a SharePointItem object.", BodyParameter = 0)]
    [DataContract]
    public class SharePointItem : TrimMainObject, IReturn<SharePointItemsResponse>
    {
        /// <summary>
        /// SharePointItem implements neither ITrimNotes nor INewCopy and has no active-date
        /// members. Its only action property is ResetSynchronizationFlag, and it holds record
        /// references, identifiers, addresses and status flags.
        /// </summary>
        private TrimProperty<bool> _isDocument;
        private TrimStringProperty _itemURL;
        private TrimStringProperty _listGUID;
        private TrimProperty<long> _listItemId;
        private RecordRef _listItemRecord;
        private RecordRef _listRecord;
        private TrimStringProperty _listType;
        private TrimStringProperty _listURL;
        private TrimStringProperty _modifiedTitle;
        private TrimProperty<SpListItemOriginator> _originator;
        private TrimStringProperty _relationship;
        private TrimProperty<SpManagedItemStatus> _status;
        private TrimProperty<bool> _synchPending;
        private TrimStringProperty _uniqueId;
        private TrimProperty<bool> _viewable;

        /// <summary>
        /// Reset the synchronization flag
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(Name = "ResetSynchronizationFlag", DataType = "object", IsRequired = false, Verb = "POST", Description = "Reset the Synchronization flag used by the SharePoint event processor.")]
        [MainActionRoute]
        public ResetSynchronizationFlag ResetSynchronizationFlag { get; set; }
        
        /// <inheritdoc/>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.SharePointItem; }

        /// <summary>
        /// Get or set IsDocument
        /// </summary>
        [DataMember(Name = "SharePointItemIsDocument")]
        [ApiMember(Name = "SharePointItemIsDocument", DataType = "boolean", IsRequired = false)]
	    public TrimProperty<bool> IsDocument
        {
	        // IsDocument is one of three members here with no verb in ApiMember, along with
	        // Relationship and Status; every other member of this class is listed only for GET.
	        get
            {
                // Boolean wrapper keyed by PropertyIds.SharePointItemIsDocument, using the same
                // read-then-store step as the other classes.
                _isDocument = setPropertyValue<TrimProperty<bool>>(_isDocument, PropertyIds.SharePointItemIsDocument);
                return _isDocument;
                
            }
            
            set  
            {
                _isDocument = value;
            }

        }

        /// <summary>
        /// Get or set ItemURL
        /// </summary>
        [DataMember(Name = "SharePointItemItemURL")]
        [ApiMember(Name = "SharePointItemItemURL", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimStringProperty ItemURL
        {
	        get
            {
                // ItemURL is stored as a plain string wrapper; this getter does not parse or check
                // its format.
                _itemURL = setPropertyValue<TrimStringProperty>(_itemURL, PropertyIds.SharePointItemItemURL);
                return _itemURL;
                
            }
            
            set  
            {
                _itemURL = value;
            }

        }

        /// <summary>
        /// Get or set ListGUID
        /// </summary>
        [DataMember(Name = "SharePointItemListGUID")]
        [ApiMember(Name = "SharePointItemListGUID", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimStringProperty ListGUID
        {
	        get
            {
                // ListGUID is kept as a TrimStringProperty rather than a Guid, so its text is
                // passed on as given.
                _listGUID = setPropertyValue<TrimStringProperty>(_listGUID, PropertyIds.SharePointItemListGUID);
                return _listGUID;
                
            }
            
            set  
            {
                _listGUID = value;
            }

        }

        /// <summary>
        /// Get or set ListItemId
        /// </summary>
        [DataMember(Name = "SharePointItemListItemId")]
        [ApiMember(Name = "SharePointItemListItemId", DataType = "integer", IsRequired = false, Verb = "GET")]
	    public TrimProperty<long> ListItemId
        {
	        // ListItemId uses TrimProperty<long> while ApiMember calls it "integer", so the
	        // documented type does not show the 64-bit width.
	        get
            {
                _listItemId = setPropertyValue<TrimProperty<long>>(_listItemId, PropertyIds.SharePointItemListItemId);
                return _listItemId;
                
            }
            
            set  
            {
                _listItemId = value;
            }

        }

        /// <summary>
        /// Get or set ListItemRecord
        /// </summary>
        [DataMember(Name = "SharePointItemListItemRecord")]
        [ApiMember(Name = "SharePointItemListItemRecord", DataType = "object", IsRequired = false, Verb = "GET")]
	    public RecordRef ListItemRecord
        {
	        get
            {
                // ListItemRecord and ListRecord are RecordRef values, each read with its own
                // PropertyIds key; setting one has no effect on the other.
                _listItemRecord = setPropertyValue<RecordRef>(_listItemRecord, PropertyIds.SharePointItemListItemRecord);
                return _listItemRecord;
                
            }
            
            set  
            {
                _listItemRecord = value;
            }

        }

        /// <summary>
        /// Get or set ListRecord
        /// </summary>
        [DataMember(Name = "SharePointItemListRecord")]
        [ApiMember(Name = "SharePointItemListRecord", DataType = "object", IsRequired = false, Verb = "GET")]
	    public RecordRef ListRecord
        {
	        get
            {
                // Same read-then-store step as ListItemRecord, but for the record tied to the list
                // as a whole under PropertyIds.SharePointItemListRecord.
                _listRecord = setPropertyValue<RecordRef>(_listRecord, PropertyIds.SharePointItemListRecord);
                return _listRecord;
                
            }
            
            set  
            {
                _listRecord = value;
            }

        }

        /// <summary>
        /// Get or set ListType
        /// </summary>
        [DataMember(Name = "SharePointItemListType")]
        [ApiMember(Name = "SharePointItemListType", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimStringProperty ListType
        {
	        get
            {
                // ListType is a free string wrapper with no allowable-values list, unlike
                // Originator and Status, which list their enum values.
                _listType = setPropertyValue<TrimStringProperty>(_listType, PropertyIds.SharePointItemListType);
                return _listType;
                
            }
            
            set  
            {
                _listType = value;
            }

        }

        /// <summary>
        /// Get or set ListURL
        /// </summary>
        [DataMember(Name = "SharePointItemListURL")]
        [ApiMember(Name = "SharePointItemListURL", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimStringProperty ListURL
        {
	        get
            {
                // ListURL, like ItemURL, is a GET-only string wrapper with no format check in the
                // getter or setter.
                _listURL = setPropertyValue<TrimStringProperty>(_listURL, PropertyIds.SharePointItemListURL);
                return _listURL;
                
            }
            
            set  
            {
                _listURL = value;
            }

        }

        /// <summary>
        /// Get or set ModifiedTitle
        /// </summary>
        [DataMember(Name = "SharePointItemModifiedTitle")]
        [ApiMember(Name = "SharePointItemModifiedTitle", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimStringProperty ModifiedTitle
        {
	        get
            {
                // ModifiedTitle is read with its own key and is independent of the other string
                // members.
                _modifiedTitle = setPropertyValue<TrimStringProperty>(_modifiedTitle, PropertyIds.SharePointItemModifiedTitle);
                return _modifiedTitle;
                
            }
            
            set  
            {
                _modifiedTitle = value;
            }

        }

        /// <summary>
        /// Get or set Originator
        /// </summary>
        [DataMember(Name = "SharePointItemOriginator")]
        [ApiAllowableValues("SharePointItemOriginator", typeof(SpListItemOriginator))]
        [ApiMember(Name = "SharePointItemOriginator", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimProperty<SpListItemOriginator> Originator
        {
	        // Originator is an enum wrapper whose allowed values come from SpListItemOriginator.
	        // It is documented as a GET-only string.
	        get
            {
                // The type argument TrimProperty<SpListItemOriginator> matches the field, as every
                // getter in this file requires.
                _originator = setPropertyValue<TrimProperty<SpListItemOriginator> >(_originator, PropertyIds.SharePointItemOriginator);
                return _originator;
                
            }
            
            set  
            {
                _originator = value;
            }

        }

        /// <summary>
        /// Get or set Relationship
        /// </summary>
        [DataMember(Name = "SharePointItemRelationship")]
        [ApiMember(Name = "SharePointItemRelationship", DataType = "string", IsRequired = false)]
	    public TrimStringProperty Relationship
        {
	        get
            {
                // Relationship is a string wrapper without a GET-only verb, so the API description
                // offers it on this POST request.
                _relationship = setPropertyValue<TrimStringProperty>(_relationship, PropertyIds.SharePointItemRelationship);
                return _relationship;
                
            }
            
            set  
            {
                _relationship = value;
            }

        }

        /// <summary>
        /// Get or set Status
        /// </summary>
        /// <remarks>
        /// The Synchronization Status of an item in a SharePoint view.
        /// </remarks>
        [DataMember(Name = "SharePointItemStatus")]
        [ApiAllowableValues("SharePointItemStatus", typeof(SpManagedItemStatus))]
        [ApiMember(Name = "SharePointItemStatus", DataType = "string", IsRequired = false)]
	    public TrimProperty<SpManagedItemStatus> Status
        {
	        // Status uses SpManagedItemStatus for its allowed values and, like Relationship,
	        // carries no verb restriction.
	        get
            {
                // Read-then-store keyed by PropertyIds.SharePointItemStatus; assigning Status only
                // stores the wrapper until the next read.
                _status = setPropertyValue<TrimProperty<SpManagedItemStatus> >(_status, PropertyIds.SharePointItemStatus);
                return _status;
                
            }
            
            set  
            {
                _status = value;
            }

        }

        /// <summary>
        /// Get or set SynchPending
        /// </summary>
        [DataMember(Name = "SharePointItemSynchPending")]
        [ApiMember(Name = "SharePointItemSynchPending", DataType = "boolean", IsRequired = false, Verb = "GET")]
	    public TrimProperty<bool> SynchPending
        {
	        get
            {
                // SynchPending is a GET-only boolean wrapper; it is a separate member from the
                // ResetSynchronizationFlag action property, and neither accessor here touches the
                // other.
                _synchPending = setPropertyValue<TrimProperty<bool>>(_synchPending, PropertyIds.SharePointItemSynchPending);
                return _synchPending;
                
            }
            
            set  
            {
                _synchPending = value;
            }

        }

        /// <summary>
        /// Get or set UniqueId
        /// </summary>
        [DataMember(Name = "SharePointItemUniqueId")]
        [ApiMember(Name = "SharePointItemUniqueId", DataType = "string", IsRequired = false, Verb = "GET")]
	    public TrimStringProperty UniqueId
        {
	        get
            {
                // UniqueId is kept as a string wrapper and looked up under
                // PropertyIds.SharePointItemUniqueId.
                _uniqueId = setPropertyValue<TrimStringProperty>(_uniqueId, PropertyIds.SharePointItemUniqueId);
                return _uniqueId;
                
            }
            
            set  
            {
                _uniqueId = value;
            }

        }

        /// <summary>
        /// Get or set Viewable
        /// </summary>
        [DataMember(Name = "SharePointItemViewable")]
        [ApiMember(Name = "SharePointItemViewable", DataType = "boolean", IsRequired = false, Verb = "GET")]
	    public TrimProperty<bool> Viewable
        {
	        get
            {
                // Viewable is the last GET-only boolean wrapper and follows the same pattern: the
                // field is passed to setPropertyValue, overwritten with the result, then returned.
                _viewable = setPropertyValue<TrimProperty<bool>>(_viewable, PropertyIds.SharePointItemViewable);
                return _viewable;
                
            }
            
            set  
            {
                _viewable = value;
            }

        }
    }
}
