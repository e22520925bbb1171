/*
 * Holds two serializable reference types, one for saved searches and one for schedules. Both
 * derive from TrimMainObjectRef and report their object kind through getTrimType. Each exposed
 * property pairs a private backing field with a getter that passes the current field and a
 * property key to the inherited setPropertyValue, stores the result back in the field, and returns
 * it. Setters skip setPropertyValue and overwrite the field directly, so a value a caller assigns
 * becomes the first argument of the next getter call. DataMember attributes fix the wire names,
 * and ServiceStack ApiMember and ApiAllowableValues attributes add API metadata such as type,
 * required flag and permitted enum values.
 */
using ServiceStack;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Reference to a saved search; its getTrimType override returns BaseObjectTypes.SavedSearch.
    /// Because the class is marked DataContract, only members carrying DataMember are serialized,
    /// and they use the DataMember names rather than the C# property names. Every wire name here
    /// except the first two begins with SavedSearch. AccessControlList and AllowedAccessControls
    /// keep unprefixed names, the same as the matching pair in ScheduleRef.
    /// </summary>
    [DataContract]
    public class SavedSearchRef : TrimMainObjectRef
    {
        /// <summary>
        /// Derived type returns the appropriate TrimType for the class
        /// </summary>
        /// <returns>TrimType for this class</returns>
        override protected BaseObjectTypes getTrimType() { return BaseObjectTypes.SavedSearch; }

        #region Exposed properties

        /// <summary>
        /// Starts as null. Each read replaces it with whatever setPropertyValue returns when given
        /// this field, so what a caller sees depends on that call and not only on earlier
        /// assignments.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        /// <summary>
        /// Accecss control list
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            // Runs setPropertyValue on every read, even when the field is already set. The current
            // value is passed in first, so the call can hand it back or supply a different one.
            get
            {
                // The key is the literal string "AccessControlList", not a PropertyIds member, so
                // renaming the C# property leaves this key unchanged.
                _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList");
                // Returns the field after the reassignment, so the result is exactly what
                // setPropertyValue returned on this read.
                return (_accessControlList);
            }
            set
            {
                // Assigns without calling setPropertyValue. The assigned value only reaches
                // setPropertyValue when the getter next runs, as its first argument.
                _accessControlList = value;
            }
        }

        /// <summary>
        /// A bare string array rather than a Trim wrapper type, so null and an empty array remain
        /// distinct values. Either one is passed unchanged to setPropertyValue on read.
        /// </summary>
        private string[] _allowedAccessControls;
        /// <summary>
        /// The list of allowed access controls that you may set on this object.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // The type argument is string[], so setPropertyValue is asked for an array keyed
                // by the literal "AllowedAccessControls".
                _allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls");
                return (_allowedAccessControls);
            }
            set
            {
                _allowedAccessControls = value;
            }
        }

        /// <summary>
        /// Serialized as SavedSearchAccessControl but read through the key "AccessControl", so the
        /// wire name and the lookup key differ. It has no ApiMember attribute, which leaves it out
        /// of the API metadata the later properties carry.
        /// </summary>
        private TrimStringProperty _accessControl;
        /// <summary>
        /// Access Control                    description:Access Control
        /// </summary>
        [DataMember(Name = "SavedSearchAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                // Keyed by a literal string like the two members above. This is the last
                // SavedSearchRef property that does not use a PropertyIds member as its key.
                _accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl");
                return (_accessControl);
            }
            set
            {
                _accessControl = value;
            }
        }

        /// <summary>
        /// Starts the pattern the rest of the class follows: DataMember name, ApiMember name and
        /// PropertyIds member all spell SavedSearch plus the property name. ApiMember documents the
        /// value as a boolean even though the field holds a TrimProperty&lt;bool&gt; wrapper.
        /// </summary>
        private TrimProperty<bool> _activityDueSearchIncludesAuthorization;
        /// <summary>
        /// ActivityDueSearchIncludesAuthorization                    description:ActivityDueSearchIncludesAuthorization
        /// </summary>
        [DataMember(Name = "SavedSearchActivityDueSearchIncludesAuthorization")]
        [ApiMember(Name = "SavedSearchActivityDueSearchIncludesAuthorization", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ActivityDueSearchIncludesAuthorization
        {
            get
            {
                // Passes PropertyIds.SavedSearchActivityDueSearchIncludesAuthorization as the key,
                // where the members above passed a string. The type argument TrimProperty<bool>
                // must match the field's type for the assignment to compile.
                _activityDueSearchIncludesAuthorization = setPropertyValue<TrimProperty<bool>>(_activityDueSearchIncludesAuthorization, PropertyIds.SavedSearchActivityDueSearchIncludesAuthorization);
                return (_activityDueSearchIncludesAuthorization);
            }
            set
            {
                _activityDueSearchIncludesAuthorization = value;
            }
        }

        /// <summary>
        /// The field is a reference-type wrapper, so an unset flag is null rather than false until
        /// the setter or setPropertyValue supplies an object. Callers reading .Value-style data
        /// from it need to handle that null.
        /// </summary>
        private TrimProperty<bool> _activityDueSearchIncludesEscalated;
        /// <summary>
        /// ActivityDueSearchIncludesEscalated                    description:ActivityDueSearchIncludesEscalated
        /// </summary>
        [DataMember(Name = "SavedSearchActivityDueSearchIncludesEscalated")]
        [ApiMember(Name = "SavedSearchActivityDueSearchIncludesEscalated", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ActivityDueSearchIncludesEscalated
        {
            get
            {
                // Key and type argument follow the same naming as the field, so copying this line
                // for a new flag means changing all three together.
                _activityDueSearchIncludesEscalated = setPropertyValue<TrimProperty<bool>>(_activityDueSearchIncludesEscalated, PropertyIds.SavedSearchActivityDueSearchIncludesEscalated);
                return (_activityDueSearchIncludesEscalated);
            }
            set
            {
                _activityDueSearchIncludesEscalated = value;
            }
        }

        /// <summary>
        /// One of three assignee flags declared together with the same shape. Each is independent
        /// and has its own PropertyIds key and wire name.
        /// </summary>
        private TrimProperty<bool> _assigneeSearchIncludesDelegates;
        /// <summary>
        /// AssigneeSearchIncludesDelegates                    description:AssigneeSearchIncludesDelegates
        /// </summary>
        [DataMember(Name = "SavedSearchAssigneeSearchIncludesDelegates")]
        [ApiMember(Name = "SavedSearchAssigneeSearchIncludesDelegates", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AssigneeSearchIncludesDelegates
        {
            get
            {
                _assigneeSearchIncludesDelegates = setPropertyValue<TrimProperty<bool>>(_assigneeSearchIncludesDelegates, PropertyIds.SavedSearchAssigneeSearchIncludesDelegates);
                return (_assigneeSearchIncludesDelegates);
            }
            set
            {
                _assigneeSearchIncludesDelegates = value;
            }
        }

        /// <summary>
        /// Second assignee flag. It is declared IsRequired = false like its neighbours, so API
        /// metadata marks it optional.
        /// </summary>
        private TrimProperty<bool> _assigneeSearchIncludesGroups;
        /// <summary>
        /// AssigneeSearchIncludesGroups                    description:AssigneeSearchIncludesGroups
        /// </summary>
        [DataMember(Name = "SavedSearchAssigneeSearchIncludesGroups")]
        [ApiMember(Name = "SavedSearchAssigneeSearchIncludesGroups", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AssigneeSearchIncludesGroups
        {
            get
            {
                _assigneeSearchIncludesGroups = setPropertyValue<TrimProperty<bool>>(_assigneeSearchIncludesGroups, PropertyIds.SavedSearchAssigneeSearchIncludesGroups);
                return (_assigneeSearchIncludesGroups);
            }
            set
            {
                _assigneeSearchIncludesGroups = value;
            }
        }

        /// <summary>
        /// Third assignee flag. The DataMember and ApiMember names are written out twice and must
        /// stay identical for the serialized name to match the documented one.
        /// </summary>
        private TrimProperty<bool> _assigneeSearchIncludesPosition;
        /// <summary>
        /// AssigneeSearchIncludesPosition                    description:AssigneeSearchIncludesPosition
        /// </summary>
        [DataMember(Name = "SavedSearchAssigneeSearchIncludesPosition")]
        [ApiMember(Name = "SavedSearchAssigneeSearchIncludesPosition", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AssigneeSearchIncludesPosition
        {
            get
            {
                _assigneeSearchIncludesPosition = setPropertyValue<TrimProperty<bool>>(_assigneeSearchIncludesPosition, PropertyIds.SavedSearchAssigneeSearchIncludesPosition);
                return (_assigneeSearchIncludesPosition);
            }
            set
            {
                _assigneeSearchIncludesPosition = value;
            }
        }

        /// <summary>
        /// A permission-style flag exposed with the same read and write shape as the settings
        /// around it. No Verb is given, so ApiMember does not tie it to one HTTP verb.
        /// </summary>
        private TrimProperty<bool> _canEdit;
        /// <summary>
        /// CanEdit                    description:CanEdit
        /// </summary>
        [DataMember(Name = "SavedSearchCanEdit")]
        [ApiMember(Name = "SavedSearchCanEdit", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CanEdit
        {
            get
            {
                // Key PropertyIds.SavedSearchCanEdit. The setter below will accept any value,
                // since no check is done in this class.
                _canEdit = setPropertyValue<TrimProperty<bool>>(_canEdit, PropertyIds.SavedSearchCanEdit);
                return (_canEdit);
            }
            set
            {
                _canEdit = value;
            }
        }

        /// <summary>
        /// Companion flag to CanEdit with an identical declaration pattern; only the key and names
        /// differ.
        /// </summary>
        private TrimProperty<bool> _canExecute;
        /// <summary>
        /// CanExecute                    description:CanExecute
        /// </summary>
        [DataMember(Name = "SavedSearchCanExecute")]
        [ApiMember(Name = "SavedSearchCanExecute", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CanExecute
        {
            get
            {
                _canExecute = setPropertyValue<TrimProperty<bool>>(_canExecute, PropertyIds.SavedSearchCanExecute);
                return (_canExecute);
            }
            set
            {
                _canExecute = value;
            }
        }

        /// <summary>
        /// First of four DefaultIncludes flags (Content, Notes, Number, Title). Each is stored and
        /// read on its own, with no code here tying them together.
        /// </summary>
        private TrimProperty<bool> _defaultIncludesContent;
        /// <summary>
        /// DefaultIncludesContent                    description:DefaultIncludesContent
        /// </summary>
        [DataMember(Name = "SavedSearchDefaultIncludesContent")]
        [ApiMember(Name = "SavedSearchDefaultIncludesContent", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DefaultIncludesContent
        {
            get
            {
                _defaultIncludesContent = setPropertyValue<TrimProperty<bool>>(_defaultIncludesContent, PropertyIds.SavedSearchDefaultIncludesContent);
                return (_defaultIncludesContent);
            }
            set
            {
                _defaultIncludesContent = value;
            }
        }

        /// <summary>
        /// Same pattern as DefaultIncludesContent, keyed by
        /// PropertyIds.SavedSearchDefaultIncludesNotes.
        /// </summary>
        private TrimProperty<bool> _defaultIncludesNotes;
        /// <summary>
        /// DefaultIncludesNotes                    description:DefaultIncludesNotes
        /// </summary>
        [DataMember(Name = "SavedSearchDefaultIncludesNotes")]
        [ApiMember(Name = "SavedSearchDefaultIncludesNotes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DefaultIncludesNotes
        {
            get
            {
                _defaultIncludesNotes = setPropertyValue<TrimProperty<bool>>(_defaultIncludesNotes, PropertyIds.SavedSearchDefaultIncludesNotes);
                return (_defaultIncludesNotes);
            }
            set
            {
                _defaultIncludesNotes = value;
            }
        }

        /// <summary>
        /// Same pattern, keyed by PropertyIds.SavedSearchDefaultIncludesNumber.
        /// </summary>
        private TrimProperty<bool> _defaultIncludesNumber;
        /// <summary>
        /// DefaultIncludesNumber                    description:DefaultIncludesNumber
        /// </summary>
        [DataMember(Name = "SavedSearchDefaultIncludesNumber")]
        [ApiMember(Name = "SavedSearchDefaultIncludesNumber", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DefaultIncludesNumber
        {
            get
            {
                _defaultIncludesNumber = setPropertyValue<TrimProperty<bool>>(_defaultIncludesNumber, PropertyIds.SavedSearchDefaultIncludesNumber);
                return (_defaultIncludesNumber);
            }
            set
            {
                _defaultIncludesNumber = value;
            }
        }

        /// <summary>
        /// Last of the DefaultIncludes flags, keyed by PropertyIds.SavedSearchDefaultIncludesTitle.
        /// </summary>
        private TrimProperty<bool> _defaultIncludesTitle;
        /// <summary>
        /// DefaultIncludesTitle                    description:DefaultIncludesTitle
        /// </summary>
        [DataMember(Name = "SavedSearchDefaultIncludesTitle")]
        [ApiMember(Name = "SavedSearchDefaultIncludesTitle", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DefaultIncludesTitle
        {
            get
            {
                _defaultIncludesTitle = setPropertyValue<TrimProperty<bool>>(_defaultIncludesTitle, PropertyIds.SavedSearchDefaultIncludesTitle);
                return (_defaultIncludesTitle);
            }
            set
            {
                _defaultIncludesTitle = value;
            }
        }

        /// <summary>
        /// A TrimStringProperty wrapper documented to the API as DataType "string". The wire name
        /// is SavedSearchDescription, not Description.
        /// </summary>
        private TrimStringProperty _description;
        /// <summary>
        /// Description                    description:Description
        /// </summary>
        [DataMember(Name = "SavedSearchDescription")]
        [ApiMember(Name = "SavedSearchDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.SavedSearchDescription);
                return (_description);
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Text property stored as TrimStringProperty. Its content is carried as is, and nothing in
        /// this class parses or validates it.
        /// </summary>
        private TrimStringProperty _filterString;
        /// <summary>
        /// FilterString                    description:FilterString
        /// </summary>
        [DataMember(Name = "SavedSearchFilterString")]
        [ApiMember(Name = "SavedSearchFilterString", DataType = "string", IsRequired = false)]
        public TrimStringProperty FilterString
        {
            get
            {
                _filterString = setPropertyValue<TrimStringProperty>(_filterString, PropertyIds.SavedSearchFilterString);
                return (_filterString);
            }
            set
            {
                _filterString = value;
            }
        }

        /// <summary>
        /// Read through PropertyIds.SavedSearchFullName and kept separate from Name below. Each has
        /// its own field and key.
        /// </summary>
        private TrimStringProperty _fullName;
        /// <summary>
        /// FullName                    description:FullName
        /// </summary>
        [DataMember(Name = "SavedSearchFullName")]
        [ApiMember(Name = "SavedSearchFullName", DataType = "string", IsRequired = false)]
        public TrimStringProperty FullName
        {
            get
            {
                _fullName = setPropertyValue<TrimStringProperty>(_fullName, PropertyIds.SavedSearchFullName);
                return (_fullName);
            }
            set
            {
                _fullName = value;
            }
        }

        /// <summary>
        /// The field wraps the Icons enum, but ApiMember declares DataType "string".
        /// ApiAllowableValues takes the permitted values from typeof(Icons), so the documented
        /// values are the enum's names.
        /// </summary>
        private TrimProperty<Icons> _iconId;
        /// <summary>
        /// IconId                    description:IconId
        /// </summary>
        [DataMember(Name = "SavedSearchIconId")]
        [ApiAllowableValues("SavedSearchIconId", typeof (Icons))]
        [ApiMember(Name = "SavedSearchIconId", DataType = "string", IsRequired = false)]
        public TrimProperty<Icons> IconId
        {
            get
            {
                _iconId = setPropertyValue<TrimProperty<Icons>>(_iconId, PropertyIds.SavedSearchIconId);
                return (_iconId);
            }
            set
            {
                _iconId = value;
            }
        }

        /// <summary>
        /// Marked Verb = "GET" in ApiMember, so its API metadata is attached to GET only. The C#
        /// setter is still public and unrestricted.
        /// </summary>
        private TrimProperty<bool> _isGrouping;
        /// <summary>
        /// IsGrouping                    description:IsGrouping
        /// </summary>
        [DataMember(Name = "SavedSearchIsGrouping")]
        [ApiMember(Name = "SavedSearchIsGrouping", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsGrouping
        {
            get
            {
                _isGrouping = setPropertyValue<TrimProperty<bool>>(_isGrouping, PropertyIds.SavedSearchIsGrouping);
                return (_isGrouping);
            }
            set
            {
                _isGrouping = value;
            }
        }

        /// <summary>
        /// Also marked Verb = "GET", with the same get and set pair as the other flags.
        /// </summary>
        private TrimProperty<bool> _isOldFormat;
        /// <summary>
        /// IsOldFormat                    description:IsOldFormat
        /// </summary>
        [DataMember(Name = "SavedSearchIsOldFormat")]
        [ApiMember(Name = "SavedSearchIsOldFormat", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsOldFormat
        {
            get
            {
                _isOldFormat = setPropertyValue<TrimProperty<bool>>(_isOldFormat, PropertyIds.SavedSearchIsOldFormat);
                return (_isOldFormat);
            }
            set
            {
                _isOldFormat = value;
            }
        }

        /// <summary>
        /// The third GET-only flag in a row, keyed by PropertyIds.SavedSearchIsPublic.
        /// </summary>
        private TrimProperty<bool> _isPublic;
        /// <summary>
        /// IsPublic                    description:IsPublic
        /// </summary>
        [DataMember(Name = "SavedSearchIsPublic")]
        [ApiMember(Name = "SavedSearchIsPublic", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsPublic
        {
            get
            {
                _isPublic = setPropertyValue<TrimProperty<bool>>(_isPublic, PropertyIds.SavedSearchIsPublic);
                return (_isPublic);
            }
            set
            {
                _isPublic = value;
            }
        }

        /// <summary>
        /// A TrimDateTime wrapper documented with DataType "object", unlike the "string" and
        /// "boolean" types used for the other wrappers.
        /// </summary>
        private TrimDateTime _lastUsedOn;
        /// <summary>
        /// LastUsedOn                    description:LastUsedOn
        /// </summary>
        [DataMember(Name = "SavedSearchLastUsedOn")]
        [ApiMember(Name = "SavedSearchLastUsedOn", DataType = "object", IsRequired = false)]
        public TrimDateTime LastUsedOn
        {
            get
            {
                _lastUsedOn = setPropertyValue<TrimDateTime>(_lastUsedOn, PropertyIds.SavedSearchLastUsedOn);
                return (_lastUsedOn);
            }
            set
            {
                _lastUsedOn = value;
            }
        }

        /// <summary>
        /// The only SavedSearchRef member declared IsRequired = true in ApiMember. That flag is
        /// metadata only, since the setter here accepts null like every other setter.
        /// </summary>
        private TrimStringProperty _name;
        /// <summary>
        /// Name                    description:Name
        /// </summary>
        [DataMember(Name = "SavedSearchName")]
        [ApiMember(Name = "SavedSearchName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.SavedSearchName);
                return (_name);
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Wraps the same BaseObjectTypes enum that getTrimType returns from. This field is the
        /// stored property value, read through PropertyIds.SavedSearchObjectType, not the
        /// override's result.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _objectType;
        /// <summary>
        /// ObjectType                    description:ObjectType
        /// </summary>
        [DataMember(Name = "SavedSearchObjectType")]
        [ApiAllowableValues("SavedSearchObjectType", typeof (BaseObjectTypes))]
        [ApiMember(Name = "SavedSearchObjectType", DataType = "string", IsRequired = false)]
        public TrimProperty<BaseObjectTypes> ObjectType
        {
            get
            {
                // Returns whatever setPropertyValue produces for this key. It is not checked
                // against BaseObjectTypes.SavedSearch from getTrimType.
                _objectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_objectType, PropertyIds.SavedSearchObjectType);
                return (_objectType);
            }
            set
            {
                _objectType = value;
            }
        }

        /// <summary>
        /// Text property keyed by PropertyIds.SavedSearchQueryString and documented as a string.
        /// </summary>
        private TrimStringProperty _queryString;
        /// <summary>
        /// QueryString                    description:QueryString
        /// </summary>
        [DataMember(Name = "SavedSearchQueryString")]
        [ApiMember(Name = "SavedSearchQueryString", DataType = "string", IsRequired = false)]
        public TrimStringProperty QueryString
        {
            get
            {
                _queryString = setPropertyValue<TrimStringProperty>(_queryString, PropertyIds.SavedSearchQueryString);
                return (_queryString);
            }
            set
            {
                _queryString = value;
            }
        }

        /// <summary>
        /// Enum-backed like IconId. The permitted values come from ResultPostProcessingMethod, and
        /// the value is documented as a string.
        /// </summary>
        private TrimProperty<ResultPostProcessingMethod> _resultPostProcessing;
        /// <summary>
        /// ResultPostProcessing                    description:ResultPostProcessing
        /// </summary>
        [DataMember(Name = "SavedSearchResultPostProcessing")]
        [ApiAllowableValues("SavedSearchResultPostProcessing", typeof (ResultPostProcessingMethod))]
        [ApiMember(Name = "SavedSearchResultPostProcessing", DataType = "string", IsRequired = false)]
        public TrimProperty<ResultPostProcessingMethod> ResultPostProcessing
        {
            get
            {
                _resultPostProcessing = setPropertyValue<TrimProperty<ResultPostProcessingMethod>>(_resultPostProcessing, PropertyIds.SavedSearchResultPostProcessing);
                return (_resultPostProcessing);
            }
            set
            {
                _resultPostProcessing = value;
            }
        }

        /// <summary>
        /// Last SavedSearchRef property, a string wrapper keyed by
        /// PropertyIds.SavedSearchSortString.
        /// </summary>
        private TrimStringProperty _sortString;
        /// <summary>
        /// SortString                    description:SortString
        /// </summary>
        [DataMember(Name = "SavedSearchSortString")]
        [ApiMember(Name = "SavedSearchSortString", DataType = "string", IsRequired = false)]
        public TrimStringProperty SortString
        {
            get
            {
                _sortString = setPropertyValue<TrimStringProperty>(_sortString, PropertyIds.SavedSearchSortString);
                return (_sortString);
            }
            set
            {
                // Stores the value directly, like every other setter in both classes.
                _sortString = value;
            }
        }

        #endregion
    }

    /// <summary>
    /// Reference to a schedule; its getTrimType override returns BaseObjectTypes.Schedule. It uses
    /// the same field, getter and setter pattern as SavedSearchRef, with wire names prefixed
    /// Schedule apart from the first two.
    /// </summary>
    [DataContract]
    public class ScheduleRef : TrimMainObjectRef
    {
        /// <summary>
        /// Derived type returns the appropriate TrimType for the class
        /// </summary>
        /// <returns>TrimType for this class</returns>
        override protected BaseObjectTypes getTrimType() { return BaseObjectTypes.Schedule; }

        #region Exposed properties

        /// <summary>
        /// Same literal key and unprefixed wire name as SavedSearchRef.AccessControlList, so both
        /// types emit a member named AccessControlList.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        /// <summary>
        /// Accecss control list
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                // The type argument TrimAccessControlList and the key match the field above. This
                // class does not share state with the SavedSearchRef instance of the same name.
                _accessControlList = setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList");
                return (_accessControlList);
            }
            set
            {
                _accessControlList = value;
            }
        }

        /// <summary>
        /// Bare string array, handled as in SavedSearchRef: null and empty stay distinct and go to
        /// setPropertyValue unchanged.
        /// </summary>
        private string[] _allowedAccessControls;
        /// <summary>
        /// The list of allowed access controls that you may set on this object.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                _allowedAccessControls = setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls");
                return (_allowedAccessControls);
            }
            set
            {
                _allowedAccessControls = value;
            }
        }

        /// <summary>
        /// Serialized as ScheduleAccessControl while keyed by the literal "AccessControl". The wire
        /// name and the lookup key differ, as in SavedSearchRef.
        /// </summary>
        private TrimStringProperty _accessControl;
        /// <summary>
        /// Access Control                    description:Access Control
        /// </summary>
        [DataMember(Name = "ScheduleAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                // A literal string key, with no ApiMember metadata for this member.
                _accessControl = setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl");
                return (_accessControl);
            }
            set
            {
                _accessControl = value;
            }
        }

        /// <summary>
        /// Starts a group of four members (ActiveFrom, ActiveTo, ActiveDescription, IsActive) keyed
        /// by literal strings with no ApiMember attribute. Their DataMember names still carry the
        /// Schedule prefix.
        /// </summary>
        private TrimDateTime _activeFrom;
        /// <summary>
        /// ActiveFrom.
        /// </summary>
        [DataMember(Name = "ScheduleActiveFrom")]
        public TrimDateTime ActiveFrom
        {
            get
            {
                // The key "ActiveFrom" is a string literal. The field is a TrimDateTime wrapper,
                // so an unset date is null rather than a default DateTime.
                _activeFrom = setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom");
                return (_activeFrom);
            }
            set
            {
                _activeFrom = value;
            }
        }

        /// <summary>
        /// End-of-range counterpart to ActiveFrom. Nothing in this class checks that ActiveTo comes
        /// after ActiveFrom.
        /// </summary>
        private TrimDateTime _activeTo;
        /// <summary>
        /// ActiveTo.
        /// </summary>
        [DataMember(Name = "ScheduleActiveTo")]
        public TrimDateTime ActiveTo
        {
            get
            {
                // Keyed by the literal "ActiveTo" and typed TrimDateTime, the same as its partner.
                _activeTo = setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo");
                return (_activeTo);
            }
            set
            {
                _activeTo = value;
            }
        }

        /// <summary>
        /// String wrapper keyed by the literal "ActiveDescription". Its content is not derived from
        /// the two dates in this class.
        /// </summary>
        private TrimStringProperty _activeDescription;
        /// <summary>
        /// ActiveDescription.
        /// </summary>
        [DataMember(Name = "ScheduleActiveDescription")]
        public TrimStringProperty ActiveDescription
        {
            get
            {
                // Stores the result of setPropertyValue for "ActiveDescription". It is computed
                // nowhere in this type.
                _activeDescription = setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription");
                return (_activeDescription);
            }
            set
            {
                _activeDescription = value;
            }
        }

        /// <summary>
        /// Last member of the literal-keyed group. Its value comes only from the setter or
        /// setPropertyValue, not from comparing ActiveFrom and ActiveTo here.
        /// </summary>
        private TrimProperty<bool> _isActive;
        /// <summary>
        /// IsActive.
        /// </summary>
        [DataMember(Name = "ScheduleIsActive")]
        public TrimProperty<bool> IsActive
        {
            get
            {
                // Keyed by the literal "IsActive" with type argument TrimProperty<bool>.
                _isActive = setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive");
                return (_isActive);
            }
            set
            {
                _isActive = value;
            }
        }

        /// <summary>
        /// The first ScheduleRef member keyed by a PropertyIds member and carrying ApiMember. Verb
        /// = "GET" attaches its API metadata to GET only.
        /// </summary>
        private TrimStringProperty _actionSummary;
        /// <summary>
        /// ActionSummary                    description:ActionSummary
        /// </summary>
        [DataMember(Name = "ScheduleActionSummary")]
        [ApiMember(Name = "ScheduleActionSummary", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ActionSummary
        {
            get
            {
                _actionSummary = setPropertyValue<TrimStringProperty>(_actionSummary, PropertyIds.ScheduleActionSummary);
                return (_actionSummary);
            }
            set
            {
                _actionSummary = value;
            }
        }

        /// <summary>
        /// Boolean wrapper documented as "boolean"; null until assigned or supplied by
        /// setPropertyValue.
        /// </summary>
        private TrimProperty<bool> _canAttach;
        /// <summary>
        /// CanAttach                    description:CanAttach
        /// </summary>
        [DataMember(Name = "ScheduleCanAttach")]
        [ApiMember(Name = "ScheduleCanAttach", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CanAttach
        {
            get
            {
                _canAttach = setPropertyValue<TrimProperty<bool>>(_canAttach, PropertyIds.ScheduleCanAttach);
                return (_canAttach);
            }
            set
            {
                _canAttach = value;
            }
        }

        /// <summary>
        /// Same shape as CanAttach, keyed by PropertyIds.ScheduleCanOnlyDestroyInactive.
        /// </summary>
        private TrimProperty<bool> _canOnlyDestroyInactive;
        /// <summary>
        /// CanOnlyDestroyInactive                    description:CanOnlyDestroyInactive
        /// </summary>
        [DataMember(Name = "ScheduleCanOnlyDestroyInactive")]
        [ApiMember(Name = "ScheduleCanOnlyDestroyInactive", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CanOnlyDestroyInactive
        {
            get
            {
                _canOnlyDestroyInactive = setPropertyValue<TrimProperty<bool>>(_canOnlyDestroyInactive, PropertyIds.ScheduleCanOnlyDestroyInactive);
                return (_canOnlyDestroyInactive);
            }
            set
            {
                _canOnlyDestroyInactive = value;
            }
        }

        /// <summary>
        /// A TrimDateTime documented as DataType "object" and tied to GET in its metadata, like
        /// LastUsedOn in SavedSearchRef but with a Verb.
        /// </summary>
        private TrimDateTime _dateSuperseded;
        /// <summary>
        /// DateSuperseded                    description:DateSuperseded
        /// </summary>
        [DataMember(Name = "ScheduleDateSuperseded")]
        [ApiMember(Name = "ScheduleDateSuperseded", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateSuperseded
        {
            get
            {
                _dateSuperseded = setPropertyValue<TrimDateTime>(_dateSuperseded, PropertyIds.ScheduleDateSuperseded);
                return (_dateSuperseded);
            }
            set
            {
                _dateSuperseded = value;
            }
        }

        /// <summary>
        /// GET-only metadata; a string wrapper keyed by PropertyIds.ScheduleExpandedTitle and
        /// separate from Title below.
        /// </summary>
        private TrimStringProperty _expandedTitle;
        /// <summary>
        /// ExpandedTitle                    description:ExpandedTitle
        /// </summary>
        [DataMember(Name = "ScheduleExpandedTitle")]
        [ApiMember(Name = "ScheduleExpandedTitle", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ExpandedTitle
        {
            get
            {
                _expandedTitle = setPropertyValue<TrimStringProperty>(_expandedTitle, PropertyIds.ScheduleExpandedTitle);
                return (_expandedTitle);
            }
            set
            {
                _expandedTitle = value;
            }
        }

        /// <summary>
        /// GET-only flag. It is stored and read independently, and nothing here counts child
        /// schedules.
        /// </summary>
        private TrimProperty<bool> _hasChildSchedules;
        /// <summary>
        /// HasChildSchedules                    description:HasChildSchedules
        /// </summary>
        [DataMember(Name = "ScheduleHasChildSchedules")]
        [ApiMember(Name = "ScheduleHasChildSchedules", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> HasChildSchedules
        {
            get
            {
                _hasChildSchedules = setPropertyValue<TrimProperty<bool>>(_hasChildSchedules, PropertyIds.ScheduleHasChildSchedules);
                return (_hasChildSchedules);
            }
            set
            {
                _hasChildSchedules = value;
            }
        }

        /// <summary>
        /// Boolean setting with no Verb, so its metadata is not tied to GET.
        /// </summary>
        private TrimProperty<bool> _ignoreBlankDestroyTriggers;
        /// <summary>
        /// IgnoreBlankDestroyTriggers                    description:IgnoreBlankDestroyTriggers
        /// </summary>
        [DataMember(Name = "ScheduleIgnoreBlankDestroyTriggers")]
        [ApiMember(Name = "ScheduleIgnoreBlankDestroyTriggers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IgnoreBlankDestroyTriggers
        {
            get
            {
                _ignoreBlankDestroyTriggers = setPropertyValue<TrimProperty<bool>>(_ignoreBlankDestroyTriggers, PropertyIds.ScheduleIgnoreBlankDestroyTriggers);
                return (_ignoreBlankDestroyTriggers);
            }
            set
            {
                _ignoreBlankDestroyTriggers = value;
            }
        }

        /// <summary>
        /// Same pattern, keyed by PropertyIds.ScheduleIsAgencySpecific.
        /// </summary>
        private TrimProperty<bool> _isAgencySpecific;
        /// <summary>
        /// IsAgencySpecific                    description:IsAgencySpecific
        /// </summary>
        [DataMember(Name = "ScheduleIsAgencySpecific")]
        [ApiMember(Name = "ScheduleIsAgencySpecific", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IsAgencySpecific
        {
            get
            {
                _isAgencySpecific = setPropertyValue<TrimProperty<bool>>(_isAgencySpecific, PropertyIds.ScheduleIsAgencySpecific);
                return (_isAgencySpecific);
            }
            set
            {
                _isAgencySpecific = value;
            }
        }

        /// <summary>
        /// Declared IsRequired = true in ApiMember, as is Title below. Both are metadata flags
        /// only, and the setter does not enforce them.
        /// </summary>
        private TrimStringProperty _name;
        /// <summary>
        /// Name                    description:Name
        /// </summary>
        [DataMember(Name = "ScheduleName")]
        [ApiMember(Name = "ScheduleName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                _name = setPropertyValue<TrimStringProperty>(_name, PropertyIds.ScheduleName);
                return (_name);
            }
            set
            {
                _name = value;
            }
        }

        /// <summary>
        /// Free-text wrapper keyed by PropertyIds.ScheduleNotes and documented as a string.
        /// </summary>
        private TrimStringProperty _notes;
        /// <summary>
        /// Notes                    description:Notes
        /// </summary>
        [DataMember(Name = "ScheduleNotes")]
        [ApiMember(Name = "ScheduleNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue<TrimStringProperty>(_notes, PropertyIds.ScheduleNotes);
                return (_notes);
            }
            set
            {
                _notes = value;
            }
        }

        /// <summary>
        /// Typed as TrimStringProperty rather than System.Guid, so the value is carried and
        /// documented as a string and no format check happens here.
        /// </summary>
        private TrimStringProperty _policyCentreGUID;
        /// <summary>
        /// PolicyCentreGUID                    description:PolicyCentreGUID
        /// </summary>
        [DataMember(Name = "SchedulePolicyCentreGUID")]
        [ApiMember(Name = "SchedulePolicyCentreGUID", DataType = "string", IsRequired = false)]
        public TrimStringProperty PolicyCentreGUID
        {
            get
            {
                _policyCentreGUID = setPropertyValue<TrimStringProperty>(_policyCentreGUID, PropertyIds.SchedulePolicyCentreGUID);
                return (_policyCentreGUID);
            }
            set
            {
                _policyCentreGUID = value;
            }
        }

        /// <summary>
        /// A single TrimStringProperty despite the plural name. Any list structure within the text
        /// is not handled by this class.
        /// </summary>
        private TrimStringProperty _retainJurisdictions;
        /// <summary>
        /// RetainJurisdictions                    description:RetainJurisdictions
        /// </summary>
        [DataMember(Name = "ScheduleRetainJurisdictions")]
        [ApiMember(Name = "ScheduleRetainJurisdictions", DataType = "string", IsRequired = false)]
        public TrimStringProperty RetainJurisdictions
        {
            get
            {
                _retainJurisdictions = setPropertyValue<TrimStringProperty>(_retainJurisdictions, PropertyIds.ScheduleRetainJurisdictions);
                return (_retainJurisdictions);
            }
            set
            {
                _retainJurisdictions = value;
            }
        }

        /// <summary>
        /// Enum-backed by RetainOptions, documented as a string with allowable values taken from
        /// that enum.
        /// </summary>
        private TrimProperty<RetainOptions> _retention;
        /// <summary>
        /// Retention                    description:Retention
        /// </summary>
        [DataMember(Name = "ScheduleRetention")]
        [ApiAllowableValues("ScheduleRetention", typeof (RetainOptions))]
        [ApiMember(Name = "ScheduleRetention", DataType = "string", IsRequired = false)]
        public TrimProperty<RetainOptions> Retention
        {
            get
            {
                _retention = setPropertyValue<TrimProperty<RetainOptions>>(_retention, PropertyIds.ScheduleRetention);
                return (_retention);
            }
            set
            {
                _retention = value;
            }
        }

        /// <summary>
        /// String wrapper keyed by PropertyIds.ScheduleSource.
        /// </summary>
        private TrimStringProperty _source;
        /// <summary>
        /// Source                    description:Source
        /// </summary>
        [DataMember(Name = "ScheduleSource")]
        [ApiMember(Name = "ScheduleSource", DataType = "string", IsRequired = false)]
        public TrimStringProperty Source
        {
            get
            {
                _source = setPropertyValue<TrimStringProperty>(_source, PropertyIds.ScheduleSource);
                return (_source);
            }
            set
            {
                _source = value;
            }
        }

        /// <summary>
        /// First of two suppression flags. Each has its own key and field, and neither setter
        /// touches the other.
        /// </summary>
        private TrimProperty<bool> _suppressTriggerCalculationAlways;
        /// <summary>
        /// SuppressTriggerCalculationAlways                    description:SuppressTriggerCalculationAlways
        /// </summary>
        [DataMember(Name = "ScheduleSuppressTriggerCalculationAlways")]
        [ApiMember(Name = "ScheduleSuppressTriggerCalculationAlways", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SuppressTriggerCalculationAlways
        {
            get
            {
                _suppressTriggerCalculationAlways = setPropertyValue<TrimProperty<bool>>(_suppressTriggerCalculationAlways, PropertyIds.ScheduleSuppressTriggerCalculationAlways);
                return (_suppressTriggerCalculationAlways);
            }
            set
            {
                _suppressTriggerCalculationAlways = value;
            }
        }

        /// <summary>
        /// Second suppression flag, keyed by
        /// PropertyIds.ScheduleSuppressTriggerCalculationEventOnCommit.
        /// </summary>
        private TrimProperty<bool> _suppressTriggerCalculationEventOnCommit;
        /// <summary>
        /// SuppressTriggerCalculationEventOnCommit                    description:SuppressTriggerCalculationEventOnCommit
        /// </summary>
        [DataMember(Name = "ScheduleSuppressTriggerCalculationEventOnCommit")]
        [ApiMember(Name = "ScheduleSuppressTriggerCalculationEventOnCommit", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SuppressTriggerCalculationEventOnCommit
        {
            get
            {
                _suppressTriggerCalculationEventOnCommit = setPropertyValue<TrimProperty<bool>>(_suppressTriggerCalculationEventOnCommit, PropertyIds.ScheduleSuppressTriggerCalculationEventOnCommit);
                return (_suppressTriggerCalculationEventOnCommit);
            }
            set
            {
                _suppressTriggerCalculationEventOnCommit = value;
            }
        }

        /// <summary>
        /// The second required member in ScheduleRef alongside Name. Each has its own key and
        /// field, so setting one leaves the other null.
        /// </summary>
        private TrimStringProperty _title;
        /// <summary>
        /// Title                    description:Title
        /// </summary>
        [DataMember(Name = "ScheduleTitle")]
        [ApiMember(Name = "ScheduleTitle", DataType = "string", IsRequired = true)]
        public TrimStringProperty Title
        {
            get
            {
                _title = setPropertyValue<TrimStringProperty>(_title, PropertyIds.ScheduleTitle);
                return (_title);
            }
            set
            {
                _title = value;
            }
        }

        /// <summary>
        /// Last ScheduleRef property, a boolean wrapper keyed by
        /// PropertyIds.ScheduleUseEarliestDestroyDate.
        /// </summary>
        private TrimProperty<bool> _useEarliestDestroyDate;
        /// <summary>
        /// UseEarliestDestroyDate                    description:UseEarliestDestroyDate
        /// </summary>
        [DataMember(Name = "ScheduleUseEarliestDestroyDate")]
        [ApiMember(Name = "ScheduleUseEarliestDestroyDate", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseEarliestDestroyDate
        {
            get
            {
                // Reassigns and then returns the field, so a null returned by setPropertyValue
                // replaces any earlier value.
                _useEarliestDestroyDate = setPropertyValue<TrimProperty<bool>>(_useEarliestDestroyDate, PropertyIds.ScheduleUseEarliestDestroyDate);
                return (_useEarliestDestroyDate);
            }
            set
            {
                // Direct assignment; the value reaches setPropertyValue only on the next read.
                _useEarliestDestroyDate = value;
            }
        }

        #endregion
    }
    
}
