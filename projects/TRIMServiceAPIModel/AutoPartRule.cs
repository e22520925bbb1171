/*
 * Carries an automatic part rule as a ServiceStack request DTO that is accepted by POST on
 * /AutoPartRule. Through IReturn, it declares AutoPartRulesResponse as the typed-client response.
 * It also implements INewCopy, ITrimNotes and ITrimAccessControl. Most getters send their backing
 * field through the inherited setPropertyValue with a PropertyIds key and store the result before
 * returning it. The three access-control members use literal string keys instead. NewType and
 * NotesUpdateType are auto-properties that never go through setPropertyValue. Name is the one
 * member here documented as required.
 */
using System;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Api("Update a AutoPartRule object.")]
	[Route("/AutoPartRule", "POST")]
	[DataContract]
    public class AutoPartRule : TrimMainObject, INewCopy, ITrimNotes, IReturn<AutoPartRulesResponse>, ITrimAccessControl
    {
        /// <summary>
        /// Gets the Notes as a multi-line string
        /// </summary>
        [DataMember(Name = "AutoPartRuleNotes")]
        [ApiMember(Name = "AutoPartRuleNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                // Notes is read through PropertyIds.AutoPartRuleNotes. How an update to it is
                // applied is carried separately, in the NotesUpdateType auto-property below.
                _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.AutoPartRuleNotes);
                return _notes;
            }
            set { _notes = value; }
        }

        /// <summary>
        /// This field is null until it is assigned. The getter reassigns it on each read.
        /// </summary>
        private TrimStringProperty _notes;

        /// <summary>
        /// Gets or sets the NewType value - for a POST/CREATE method
        /// </summary>
        [DataMember(Name = "AutoPartRuleNewType")]
        [ApiMember(Name = "AutoPartRuleNewType", DataType = "string", IsRequired = false, Verb = "POST",
            Description = "Leave as Default unless creating a New Copy.")]
        [ApiAllowableValues("AutoPartRuleNewType", new[] {"Default", "Copy"})]
        public NewType? NewType { get; set; }

        /// <summary>
        /// Gets or sets the type of update to be applied to Notes. 
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("NotesUpdateType", typeof (NotesUpdateType))]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// Gets or sets the AccessControlList attribute
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            // The getter is keyed by the literal "AccessControlList", which matches its DataMember
            // name. This member has no ApiMember attribute, so it is missing from the API member
            // documentation.
            get
            {
                // The read-and-store pattern here is the same as for the PropertyIds-keyed
                // members; only the kind of key differs.
                _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList");
                return _accessControlList;
            }
            set { _accessControlList = value; }
        }

        private TrimAccessControlList _accessControlList;

        /// <summary>
        /// Returns the allowed access control sets for this object
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public String[] AllowedAccessControls
        {
            // The array is fetched through setPropertyValue with the literal key
            // "AllowedAccessControls". It is serialized under that same name and has no ApiMember
            // documentation.
            get
            {
                _allowedAccessControls = setPropertyValue<String[]>(_allowedAccessControls, "AllowedAccessControls");
                return _allowedAccessControls;
            }
            set { _allowedAccessControls = value; }
        }

        /// <summary>
        /// The field is declared with the string alias while the property uses String. Both name
        /// the same System.String[] type.
        /// </summary>
        private string[] _allowedAccessControls;

        /// <summary>
        /// The serialized name here is "AutoPartRuleAccessControl", but the key passed to
        /// setPropertyValue is "AccessControl". These two differ, whereas for the other
        /// string-keyed members they match.
        /// </summary>
        [DataMember(Name = "AutoPartRuleAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                _accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl");
                return _accessControl;
            }
            set { _accessControl = value; }
        }

        private TrimStringProperty _accessControl;


        /// <summary>
        /// This reports this DTO's object type to the base class.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AutoPartRule;
        }
		
        /// <summary>
        /// The limit is documented as an integer and wrapped in TrimProperty&lt;int&gt;. No range
        /// is checked here.
        /// </summary>
        [DataMember(Name = "AutoPartRuleContentLimit")]
		[ApiMember(Name="AutoPartRuleContentLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ContentLimit
        {
            get
            {
                _contentLimit = setPropertyValue<TrimProperty<int>>(_contentLimit, PropertyIds.AutoPartRuleContentLimit);
                return _contentLimit;
            }
            set { _contentLimit = value; }	
        }
        private TrimProperty<int> _contentLimit;
		
        /// <summary>
        /// The permitted values are the AprDateTypes names, documented as a string.
        /// </summary>
        [DataMember(Name = "AutoPartRuleDateType")]
		[ApiMember(Name="AutoPartRuleDateType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AutoPartRuleDateType", typeof(AprDateTypes))]
        public TrimProperty<AprDateTypes> DateType
        {
            get
            {
                _dateType = setPropertyValue<TrimProperty<AprDateTypes>>(_dateType, PropertyIds.AutoPartRuleDateType);
                return _dateType;
            }
            set { _dateType = value; }	
        }
        private TrimProperty<AprDateTypes> _dateType;
		
        /// <summary>
        /// This is documented as an integer. DelayType below carries DateInterval names and is read
        /// through a separate key.
        /// </summary>
        [DataMember(Name = "AutoPartRuleDelayInterval")]
		[ApiMember(Name="AutoPartRuleDelayInterval", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> DelayInterval
        {
            get
            {
                _delayInterval = setPropertyValue<TrimProperty<int>>(_delayInterval, PropertyIds.AutoPartRuleDelayInterval);
                return _delayInterval;
            }
            set { _delayInterval = value; }	
        }
        private TrimProperty<int> _delayInterval;
		
        /// <summary>
        /// The enum value is documented as a string, and the permitted values are taken from
        /// DateInterval.
        /// </summary>
        [DataMember(Name = "AutoPartRuleDelayType")]
		[ApiMember(Name="AutoPartRuleDelayType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AutoPartRuleDelayType", typeof(DateInterval))]
        public TrimProperty<DateInterval> DelayType
        {
            get
            {
                _delayType = setPropertyValue<TrimProperty<DateInterval>>(_delayType, PropertyIds.AutoPartRuleDelayType);
                return _delayType;
            }
            set { _delayType = value; }	
        }
        private TrimProperty<DateInterval> _delayType;
		
        /// <summary>
        /// This member is documented for GET only, like the Description members on the other DTOs.
        /// </summary>
        [DataMember(Name = "AutoPartRuleDescription")]
		[ApiMember(Name="AutoPartRuleDescription", DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.AutoPartRuleDescription);
                return _description;
            }
            set { _description = value; }	
        }
        private TrimStringProperty _description;
		
        /// <summary>
        /// TrimDateTime is a wrapper, so the fixed date is documented as an object.
        /// </summary>
        [DataMember(Name = "AutoPartRuleFixedDate")]
		[ApiMember(Name="AutoPartRuleFixedDate", DataType = "object", IsRequired = false)]
        public TrimDateTime FixedDate
        {
            get
            {
                _fixedDate = setPropertyValue<TrimDateTime>(_fixedDate, PropertyIds.AutoPartRuleFixedDate);
                return _fixedDate;
            }
            set { _fixedDate = value; }	
        }
        private TrimDateTime _fixedDate;
		
        /// <summary>
        /// IsRequired = true marks Name as required in the ServiceStack API metadata. Every other
        /// documented member in these DTOs is optional.
        /// </summary>
        [DataMember(Name = "AutoPartRuleName")]
		[ApiMember(Name="AutoPartRuleName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.AutoPartRuleName);
                return _name;
            }
            set { _name = value; }	
        }
        private TrimStringProperty _name;
		
        /// <summary>
        /// The permitted values are the AprType names, documented as a string.
        /// </summary>
        [DataMember(Name = "AutoPartRulePartRuleType")]
		[ApiMember(Name="AutoPartRulePartRuleType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AutoPartRulePartRuleType", typeof(AprType))]
        public TrimProperty<AprType> PartRuleType
        {
            get
            {
                _partRuleType = setPropertyValue<TrimProperty<AprType>>(_partRuleType, PropertyIds.AutoPartRulePartRuleType);
                return _partRuleType;
            }
            set { _partRuleType = value; }	
        }
        private TrimProperty<AprType> _partRuleType;
		
        /// <summary>
        /// This is a field definition reference, documented as an object.
        /// </summary>
        [DataMember(Name = "AutoPartRuleUserDefinedDateField")]
		[ApiMember(Name="AutoPartRuleUserDefinedDateField", DataType = "object", IsRequired = false)]
        public FieldDefinitionRef UserDefinedDateField
        {
            get
            {
                // Like every PropertyIds-keyed getter above, this stores setPropertyValue's result
                // in the field before returning it.
                _userDefinedDateField = setPropertyValue<FieldDefinitionRef>(_userDefinedDateField, PropertyIds.AutoPartRuleUserDefinedDateField);
                return _userDefinedDateField;
            }
            set { _userDefinedDateField = value; }	
        }
        private FieldDefinitionRef _userDefinedDateField;
    }
}
