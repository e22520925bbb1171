namespace IXVEVO.GARROLOR.ServiceModel
{
    using System.Runtime.Serialization;
    using ServiceStack;
    using TrimDataSets;


    /// <summary>
    /// Reference object for a thesaurus keyword. Every property getter passes its backing field
    /// through setPropertyValue before returning it, so a read may replace the field; the
    /// serializer reads through the getters too.
    /// </summary>
    [DataContract]
    public class KeywordRef : TrimMainObjectRef
    {
        /// <summary>
        /// Reports the object type of this reference; the base class decides how the value is used.
        /// Changing it changes which type this object claims to be.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Keyword;
        }

        /// <summary>
        /// Backing fields stay unset until a getter or setter runs; the getter stores whatever
        /// setPropertyValue returns, so later reads see that stored value.
        /// </summary>
        TrimAccessControlList _accessControlList;
        /// <summary>
        /// Access control list of containing object where supplied
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                // Only the field is passed, with no property id, unlike the keyword-specific
                // properties further down. The field is overwritten with the result, so a value
                // assigned through the setter is handed back to setPropertyValue on the next read.
                _accessControlList = setPropertyValue(_accessControlList);
                return _accessControlList;
            }
            set
            {
                _accessControlList = value;
            }
        }

        string[] _allowedAccessControls;

        /// <summary>
        /// Array holding allowed access controls
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // Plain string array rather than a wrapped property, passed without a property id
                // like the other access-control members.
                _allowedAccessControls = setPropertyValue(_allowedAccessControls);
                return _allowedAccessControls;
            }
            set
            {
                _allowedAccessControls = value;
            }
        }

        /// <summary>
        /// The serialized name carries the Keyword prefix while the C# property does not; clients
        /// bind to the DataMember name, so renaming the property leaves the contract unchanged.
        /// </summary>
        TrimStringProperty _accessControl;
        /// <summary>
        /// Access control of TRIM object
        /// </summary>
        [DataMember(Name = "KeywordAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                _accessControl = setPropertyValue(_accessControl);
                return _accessControl;
            }
            set
            {
                _accessControl = value;
            }
        }

        /// <summary>
        /// The active-period members (ActiveFrom, ActiveTo, ActiveDescription, IsActive) carry no
        /// ApiMember attribute and are passed without a property id.
        /// </summary>
        TrimDateTime _activeFrom;
        /// <summary>
        /// Start date and time that the keyword is active from
        /// </summary>
        [DataMember(Name = "KeywordActiveFrom")]
        public TrimDateTime ActiveFrom
        {
            get
            {
                _activeFrom = setPropertyValue(_activeFrom);
                return _activeFrom;
            }
            set
            {
                _activeFrom = value;
            }
        }

        TrimDateTime _activeTo;
        /// <summary>
        /// End date and time that the keyword is active to
        /// </summary>
        [DataMember(Name = "KeywordActiveTo")]
        public TrimDateTime ActiveTo
        {
            get
            {
                _activeTo = setPropertyValue(_activeTo);
                return _activeTo;
            }
            set
            {
                _activeTo = value;
            }
        }

        TrimStringProperty _activeDescription;
        /// <summary>
        /// Description of the keyword active period
        /// </summary>
        [DataMember(Name = "KeywordActiveDescription")]
        public TrimStringProperty ActiveDescription
        {
            get
            {
                _activeDescription = setPropertyValue(_activeDescription);
                return _activeDescription;
            }
            set
            {
                _activeDescription = value;
            }
        }

        /// <summary>
        /// Read together with ActiveFrom and ActiveTo: per its summary this can be false even when
        /// the Active attribute is true, so it should not be derived from either alone.
        /// </summary>
        TrimProperty<bool> _isActive;
        /// <summary>
        /// True if the keyword is currently active. This field indicates the active status
        /// of all keywords, regardless of their date ranges or Active attribute. False
        /// indicates that a keyword is inactive because it is marked as terminated or it
        /// has an inactive date range. However, IsActive might be False while the Active
        /// attribute is true if the keyword is pending or has expired.
        /// </summary>
        [DataMember(Name = "KeywordIsActive")]
        public TrimProperty<bool> IsActive
        {
            get
            {
                _isActive = setPropertyValue(_isActive);
                return _isActive;
            }
            set
            {
                _isActive = value;
            }
        }

        /// <summary>
        /// From here on each getter passes the matching PropertyIds value; the id must belong to
        /// this property, because a wrong id is handed to setPropertyValue without any check here.
        /// </summary>
        TrimProperty<bool> _hasRelatedKeywords;
        /// <summary>
        /// True if the keyword is linked to another by an existing Related Keyword entry.
        /// </summary>
        [DataMember(Name = "KeywordHasRelatedKeywords")]
        [ApiMember(Name = "KeywordHasRelatedKeywords", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> HasRelatedKeywords
        {
            get
            {
                _hasRelatedKeywords = setPropertyValue(_hasRelatedKeywords, PropertyIds.KeywordHasRelatedKeywords);
                return _hasRelatedKeywords;
            }
            set
            {
                _hasRelatedKeywords = value;
            }
        }

        /// <summary>
        /// Uniqueness across all keywords is a rule of the summary; nothing in this class enforces
        /// it.
        /// </summary>
        TrimStringProperty _identificationNumber;
        /// <summary>
        /// The external identification number of the keyword, which can be used when
        /// importing data from external sources. The value must be unique across all
        /// keywords in the database.
        /// </summary>
        [DataMember(Name = "KeywordIdentificationNumber")]
        [ApiMember(Name = "KeywordIdentificationNumber", DataType = "string", IsRequired = false)]
        public TrimStringProperty IdentificationNumber
        {
            get
            {
                _identificationNumber = setPropertyValue(_identificationNumber, PropertyIds.KeywordIdentificationNumber);
                return _identificationNumber;
            }
            set
            {
                _identificationNumber = value;
            }
        }

        TrimProperty<bool> _isAPrimaryTerm;
        /// <summary>
        /// True if the term is a primary term by containing the auto-generated Primary
        /// keyword. The Primary keyword MUST exist in the TRIM database for IsAPrimaryTerm
        /// to be true for a term.
        /// </summary>
        [DataMember(Name = "KeywordIsAPrimaryTerm")]
        [ApiMember(Name = "KeywordIsAPrimaryTerm", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IsAPrimaryTerm
        {
            get
            {
                _isAPrimaryTerm = setPropertyValue(_isAPrimaryTerm, PropertyIds.KeywordIsAPrimaryTerm);
                return _isAPrimaryTerm;
            }
            set
            {
                _isAPrimaryTerm = value;
            }
        }

        TrimProperty<bool> _isForbidden;
        /// <summary>
        /// True indicates that the keyword is Forbidden, preventing its use when applied
        /// to an Object (record, container, or document).
        /// </summary>
        [DataMember(Name = "KeywordIsForbidden")]
        [ApiMember(Name = "KeywordIsForbidden", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsForbidden
        {
            get
            {
                _isForbidden = setPropertyValue(_isForbidden, PropertyIds.KeywordIsForbidden);
                return _isForbidden;
            }
            set
            {
                _isForbidden = value;
            }
        }

        TrimProperty<bool> _isNodeLabel;
        /// <summary>
        /// True indicates whether the keyword acts as a "node label" preventing it from
        /// being attached to an object directly. It effectively behaves like a keyword group.
        /// </summary>
        [DataMember(Name = "KeywordIsNodeLabel")]
        [ApiMember(Name = "KeywordIsNodeLabel", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IsNodeLabel
        {
            get
            {
                _isNodeLabel = setPropertyValue(_isNodeLabel, PropertyIds.KeywordIsNodeLabel);
                return _isNodeLabel;
            }
            set
            {
                _isNodeLabel = value;
            }
        }

        TrimProperty<bool> _isPrompt;
        /// <summary>
        /// True if the Keyword is a Prompt. Meaning that it should not be indexed as a Keyword.
        /// </summary>
        [DataMember(Name = "KeywordIsPrompt")]
        [ApiMember(Name = "KeywordIsPrompt", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IsPrompt
        {
            get
            {
                _isPrompt = setPropertyValue(_isPrompt, PropertyIds.KeywordIsPrompt);
                return _isPrompt;
            }
            set
            {
                _isPrompt = value;
            }
        }

        /// <summary>
        /// The only member marked IsRequired; the 255-character limit and uniqueness in the summary
        /// are not checked in this class.
        /// </summary>
        TrimStringProperty _name;
        /// <summary>
        /// The name of the keyword. The keyword name must not exceed 255 characters in
        /// length and must be unique. (Required)
        /// </summary>
        [DataMember(Name = "KeywordName")]
        [ApiMember(Name = "KeywordName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue(_name, PropertyIds.KeywordName);
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        TrimStringProperty _notes;
        /// <summary>
        /// Keyword notes that appear on the Notes tab of the Keywords browse window.
        /// </summary>
        [DataMember(Name = "KeywordNotes")]
        [ApiMember(Name = "KeywordNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.KeywordNotes);
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }
        

        TrimStringProperty _source;
        /// <summary>
        /// The source that this keyword was generated from. This is usually left empty.
        /// </summary>
        [DataMember(Name = "KeywordSource")]
        [ApiMember(Name = "KeywordSource", DataType = "string", IsRequired = false)]
        public TrimStringProperty Source
        {
            get
            {
                _source = setPropertyValue(_source, PropertyIds.KeywordSource);
                return _source;
            }
            set
            {
                _source = value;
            }
        }
    }

}
