/*
 * Defines the ServiceStack request body for a POST to /RecordType, which answers with a
 * RecordTypesResponse. Most values sit in a private backing field behind a property. On every
 * read, the getter passes the field and a key to setPropertyValue and keeps whatever comes back.
 * The key is a plain string for the first group of properties and a PropertyIds member for the
 * rest. Setters just store the incoming value. Action members, such as user labels, date range,
 * favorites ordering, field usage and audit events, are plain auto-properties tagged for the
 * main-object action route. DataMember names fix the wire keys, and most of them carry a
 * RecordType prefix that the C# names drop.
 */
using ServiceStack;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{

    /// <summary>
    /// These attributes bind the class to POST /RecordType and make the generated API docs always
    /// show it as a body parameter. IReturn&lt;RecordTypesResponse&gt; fixes the typed response
    /// that a ServiceStack client deserializes. Because the class carries DataContract, only
    /// members marked DataMember reach the serializer. A new property without that attribute is
    /// left off the wire.
    /// </summary>
    [Route("/RecordType", "POST")]
    [Api("Update a RecordType object.", BodyParameter = GenerateBodyParameter.Always)]
    [DataContract]
    public class RecordType : TrimMainObject, IReturn<RecordTypesResponse>, INewCopy, ITrimNotes, ITrimAccessControl, ITrimCustomIcon
    {
        /// <summary>
        /// Backing field for VisibleTasks. It stays null until the setter runs or the getter stores
        /// what setPropertyValue returns.
        /// </summary>
        private CommandIds[] _visibleTasks;
        /// <summary>
        /// This wire key has no RecordType prefix, unlike the properties region further down, so
        /// clients must send exactly VisibleTasks.
        /// </summary>
        [DataMember(Name = "VisibleTasks")]
        public CommandIds[] VisibleTasks
        {
            get
            {
                // Each read passes the current field and the string key "VisibleTasks" to
                // setPropertyValue, then writes the result back into the field before returning
                // it. A read can therefore change stored state. After any read, the field holds
                // the call's result rather than simply the value last assigned.
                _visibleTasks = this.setPropertyValue<CommandIds[]>(_visibleTasks, "VisibleTasks"); return _visibleTasks;

            }
            // The setter skips setPropertyValue and stores the array as given, null included. The
            // helper first sees the value on the next read.
            set { _visibleTasks = value; }
        }

        /// <summary>
        /// Holds the Events array behind EnabledActiveAuditEvents. It uses the same
        /// read-through-helper pattern as VisibleTasks.
        /// </summary>
        private Events[] _enabledActiveAuditEvents;
        [DataMember(Name = "EnabledActiveAuditEvents")]
        public Events[] EnabledActiveAuditEvents
        {
            get
            {
                // Keyed by the plain string "EnabledActiveAuditEvents". Whatever the helper
                // returns becomes the stored array before it is handed back.
                _enabledActiveAuditEvents = this.setPropertyValue<Events[]>(_enabledActiveAuditEvents, "EnabledActiveAuditEvents"); return _enabledActiveAuditEvents;

            }
            // Direct assignment. Nothing here checks which Events values the array holds or
            // whether it has duplicates.
            set { _enabledActiveAuditEvents = value; }
        }

        #region Main Standard User Label Actions
        /// <summary>
        /// Action payloads like this one are auto-properties with no backing field and no
        /// setPropertyValue call, so a read returns exactly what the deserializer assigned. The
        /// DataMember has no Name, so the wire key is the property name itself.
        /// MainObjectActionProperty and MainActionRoute tag it for action routing rather than for
        /// the property-reading path used elsewhere in the class.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "SetUserLabel", Description = "Allows for the setting of a user label.", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public SetUserLabel SetUserLabel { get; set; }

        /// <summary>
        /// Removal counterpart to SetUserLabel. Nothing in this class makes the two exclusive, so
        /// one request body can carry both. Both are optional in the docs.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "RemoveUserLabel", Description = "Allows for the removal of an object from a user label.", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public RemoveUserLabel RemoveUserLabel { get; set; }
        #endregion

        #region Main Standard Date Range Action
        /// <summary>
        /// Uses the same optional action pattern. It is distinct from the ActiveFrom, ActiveTo and
        /// IsActive properties below, which are read through setPropertyValue instead of being
        /// returned as assigned.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "SetActiveDateRange", Description = "", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public SetActiveDateRange SetActiveDateRange { get; set; }
        #endregion

        #region Main Standard Favorites Action
        /// <summary>
        /// Carries an ordering change as one object. Like the other action slots it never passes
        /// through setPropertyValue, so if the client leaves it out, it reads back as null.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "ChangePositionWithinFavorites", Description = "When search for favorites they wil be returned in this order unless another sort is used.", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }
        #endregion

        #region Main Standard UserLabel Action
        /// <summary>
        /// Mirrors ChangePositionWithinFavorites for user-label ordering. Both are plain
        /// auto-properties, so assigning null clears them with no further effect inside this class.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "ChangePositionWithinUserLabel", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }
        #endregion

        /// <summary>
        /// Takes a whole SetUsesField object rather than a flag. Its wire key is the bare property
        /// name, unlike the RecordType-prefixed keys of the settings further down.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "SetUsesField", Description = "Set a Field Definition to be used by a Record Type.", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public SetUsesField SetUsesField { get; set; }

        /// <summary>
        /// Paired with SetUsesField. The two are separate members, and nothing here reconciles a
        /// body that sets a field and removes one in the same request.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "RemoveUsesField", Description = "Remove a Field Definition to be used by a Record Type.", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public RemoveUsesField RemoveUsesField { get; set; }

        #region Auditing Actions

        /// <summary>
        /// Single-event audit action. It is independent of the EnabledActiveAuditEvents array near
        /// the top of the class, which goes through setPropertyValue while this member does not.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "EnableOneActiveAuditEvent", Description = "Turns on or off the logging of the nominated event within the active audit event log", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public EnableOneActiveAuditEvent EnableOneActiveAuditEvent { get; set; }

        /// <summary>
        /// Bulk counterpart to EnableOneActiveAuditEvent. Both are optional, and this class applies
        /// no precedence between them when both are present.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty()]
        [ApiMember(Name = "EnableAllActiveAuditEvents", Description = "Turns on the the logging of all events within the active audit event log", Verb = "POST", ExcludeInSchema = false, DataType = "object", IsRequired = false)]
        [MainActionRoute()]
        public EnableAllActiveAuditEvents EnableAllActiveAuditEvents { get; set; }
        #endregion

        #region intellisense pull down @security server stuff

        /// <summary>
        /// Backing field for SecurityProfile. It is null until assigned or until the getter stores
        /// the helper's result.
        /// </summary>
        private TrimSecurityProfile _securityProfile;

        /// <summary>
        /// The wire key matches the C# name here, with no RecordType prefix.
        /// </summary>
        [DataMember(Name = "SecurityProfile")]
        public TrimSecurityProfile SecurityProfile
        {
            get
            {
                // Passes the string key "SecurityProfile" with the current field. The returned
                // profile replaces the field before the return statement on the next line reads
                // it.
                _securityProfile = this.setPropertyValue<TrimSecurityProfile>(_securityProfile, "SecurityProfile");
                return _securityProfile;

            }
            set
            {
                // Stores the profile object reference as given. Changes the caller later makes to
                // that object are visible through this property.
                _securityProfile = value;
            }
        }
        #endregion

        #region intellisense pull down @acl server stuff

        /// <summary>
        /// Separate from AccessControlList further down, although both hold a
        /// TrimAccessControlList. Each has its own field and its own string key.
        /// </summary>
        private TrimAccessControlList _defaultAccessControlList;

        [DataMember(Name = "DefaultAccessControlList")]
        public TrimAccessControlList DefaultAccessControlList
        {
            get
            {
                // Uses the string key "DefaultAccessControlList". The result overwrites the field,
                // so a value set through the setter may be replaced on read.
                _defaultAccessControlList = this.setPropertyValue<TrimAccessControlList>(_defaultAccessControlList, "DefaultAccessControlList");
                return _defaultAccessControlList;

            }
            set
            {
                _defaultAccessControlList = value;
            }
        }
        #endregion

        /// <summary>
        /// Overrides the base hook with the fixed value BaseObjectTypes.RecordType. It does not
        /// depend on any field, so every instance reports the same type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordType;
        }

        #region NewCopy stuff

        /// <summary>
        /// Nullable auto-property whose wire key is RecordTypeNewType, so null stands for an
        /// omitted value. The docs advertise only the strings Default and Copy. It has no backing
        /// field and is never routed through setPropertyValue.
        /// </summary>
        [DataMember(Name = "RecordTypeNewType")]
        [ApiAllowableValues("RecordTypeNewType", new string[] { "Default", "Copy" })]
        [ApiMember(Name = "RecordTypeNewType", DataType = "string", IsRequired = false, Verb = "POST", Description = "Leave as Default unless creating a New Copy.")]
        public NewType? NewType
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// Backing list for ChildAutoSubFolders. It is null until something assigns it.
        /// </summary>
        private List<RecordTypeAutoSubFolder> _childAutoSubFolders;
        [DataMember(Name = "ChildAutoSubFolders")]
        public List<RecordTypeAutoSubFolder> ChildAutoSubFolders
        {
            get
            {
                // The helper receives the current list and its result replaces it. After a read,
                // the field may hold a different List instance from the one that was assigned.
                _childAutoSubFolders = this.setPropertyValue<List<RecordTypeAutoSubFolder>>(_childAutoSubFolders, "ChildAutoSubFolders"); return _childAutoSubFolders;

            }
            // Stores the caller's list reference itself. Later additions or removals the caller
            // makes on that list show through this property.
            set { _childAutoSubFolders = value; }
        }

        /// <summary>
        /// A second access-control list, kept apart from DefaultAccessControlList by its own field
        /// and key.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            get
            {
                // Keyed by "AccessControlList". The wire key is the same name, so the getter key
                // and the serialized name match here.
                _accessControlList = this.setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList"); return _accessControlList;

            }
            set { _accessControlList = value; }
        }

        /// <summary>
        /// Plain string array with no wrapper type. Its contents are whatever the client or the
        /// helper supplies, and nothing here checks for duplicates.
        /// </summary>
        private string[] _allowedAccessControls;
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            get
            {
                // The read-through pattern holds for arrays too. The array returned here may be a
                // different instance from the one assigned.
                _allowedAccessControls = this.setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls;

            }
            set { _allowedAccessControls = value; }
        }

        #region properties

        /// <summary>
        /// From here to IsActive, the wire keys carry the RecordType prefix, but the getters still
        /// pass plain string keys.
        /// </summary>
        private TrimStringProperty _accessControl;
        [DataMember(Name = "RecordTypeAccessControl")]
        public TrimStringProperty AccessControl
        {
            get
            {
                // The key passed to setPropertyValue is "AccessControl", while the wire key is
                // RecordTypeAccessControl. The two names differ, so renaming one does not rename
                // the other.
                _accessControl = this.setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl"); return _accessControl;
            }

            set { _accessControl = value; }
        }

        /// <summary>
        /// TrimDateTime wrapper rather than a bare DateTime, so an absent value is a null wrapper,
        /// not a default date.
        /// </summary>
        private TrimDateTime _activeFrom;
        [DataMember(Name = "RecordTypeActiveFrom")]
        public TrimDateTime ActiveFrom
        {
            get
            {
                // Keyed by the string "ActiveFrom", which drops the RecordType prefix used in its
                // DataMember name.
                _activeFrom = this.setPropertyValue<TrimDateTime>(_activeFrom, "ActiveFrom"); return _activeFrom;
            }

            set { _activeFrom = value; }
        }

        /// <summary>
        /// Paired with ActiveFrom. The two are separate fields, and this class never compares them,
        /// so an ActiveTo earlier than ActiveFrom is not rejected here.
        /// </summary>
        private TrimDateTime _activeTo;
        [DataMember(Name = "RecordTypeActiveTo")]
        public TrimDateTime ActiveTo
        {
            get
            {
                // Same read-through step as ActiveFrom, with the string key "ActiveTo".
                _activeTo = this.setPropertyValue<TrimDateTime>(_activeTo, "ActiveTo"); return _activeTo;
            }

            set { _activeTo = value; }
        }

        /// <summary>
        /// TrimStringProperty wrapper read with the string key "ActiveDescription". It is not
        /// derived from ActiveFrom or ActiveTo in this class.
        /// </summary>
        private TrimStringProperty _activeDescription;
        [DataMember(Name = "RecordTypeActiveDescription")]
        public TrimStringProperty ActiveDescription
        {
            get
            {
                _activeDescription = this.setPropertyValue<TrimStringProperty>(_activeDescription, "ActiveDescription"); return _activeDescription;
            }

            set { _activeDescription = value; }
        }
        
        /// <summary>
        /// Last property keyed by a plain string. The getters after it switch to PropertyIds
        /// members.
        /// </summary>
        private TrimProperty<bool> _isActive;
        [DataMember(Name = "RecordTypeIsActive")]
        public TrimProperty<bool> IsActive
        {
            get
            {
                // The bool sits inside TrimProperty<bool>, so the property itself can be null when
                // nothing was sent, as distinct from false.
                _isActive = this.setPropertyValue<TrimProperty<bool>>(_isActive, "IsActive"); return _isActive;
            }

            set { _isActive = value; }
        }

        private TrimStringProperty _accessExclusions;
        /// <summary>
        /// ApiMember marks this one with the GET verb, unlike the many neighbours that set no verb.
        /// The docs entry differs, but the getter and setter work the same way.
        /// </summary>
        [DataMember(Name = "RecordTypeAccessExclusions")]
        [ApiMember(Name = "RecordTypeAccessExclusions", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty AccessExclusions
        {
            get
            {
                // The first getter keyed by a PropertyIds member. Below, the DataMember name, the
                // ApiMember name and the PropertyIds member share the RecordType-prefixed
                // spelling, so a rename must keep all three in step.
                _accessExclusions = this.setPropertyValue<TrimStringProperty>(_accessExclusions, PropertyIds.RecordTypeAccessExclusions); return _accessExclusions;
            }

            set { _accessExclusions = value; }
        }

        private TrimProperty<bool> _acknowledgeRequests;
        /// <summary>
        /// The docs describe it as a bare boolean, but the C# type is the TrimProperty&lt;bool&gt;
        /// wrapper, so the JSON shape follows the wrapper.
        /// </summary>
        [DataMember(Name = "RecordTypeAcknowledgeRequests")]
        [ApiMember(Name = "RecordTypeAcknowledgeRequests", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AcknowledgeRequests
        {
            get
            {
                // Passes PropertyIds.RecordTypeAcknowledgeRequests, and the helper's result
                // becomes the stored wrapper.
                _acknowledgeRequests = this.setPropertyValue<TrimProperty<bool>>(_acknowledgeRequests, PropertyIds.RecordTypeAcknowledgeRequests); return _acknowledgeRequests;
            }

            set { _acknowledgeRequests = value; }
        }

        /// <summary>
        /// A reference type (ActionDefRef) rather than a TrimProperty wrapper. The docs list its
        /// DataType as object.
        /// </summary>
        private ActionDefRef _action;
        [DataMember(Name = "RecordTypeAction")]
        [ApiMember(Name = "RecordTypeAction", DataType = "object", IsRequired = false)]
        public ActionDefRef Action
        {
            get
            {
                // The same field-in, result-out step applies to reference objects. A read can
                // replace the ActionDefRef instance that was assigned.
                _action = this.setPropertyValue<ActionDefRef>(_action, PropertyIds.RecordTypeAction); return _action;
            }

            set { _action = value; }
        }

        /// <summary>
        /// Boolean wrapper. Like every flag here, it is optional in the docs, and an omitted value
        /// stays a null wrapper until the helper supplies one.
        /// </summary>
        private TrimProperty<bool> _addContentsWhenClosed;
        [DataMember(Name = "RecordTypeAddContentsWhenClosed")]
        [ApiMember(Name = "RecordTypeAddContentsWhenClosed", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AddContentsWhenClosed
        {
            get
            {
                _addContentsWhenClosed = this.setPropertyValue<TrimProperty<bool>>(_addContentsWhenClosed, PropertyIds.RecordTypeAddContentsWhenClosed); return _addContentsWhenClosed;
            }

            set { _addContentsWhenClosed = value; }
        }

        /// <summary>
        /// Independent of HideFreeTextTitle further down. The two flags are separate fields, and
        /// this class applies no rule linking them.
        /// </summary>
        private TrimProperty<bool> _allowBlankFreeTextTitle;
        [DataMember(Name = "RecordTypeAllowBlankFreeTextTitle")]
        [ApiMember(Name = "RecordTypeAllowBlankFreeTextTitle", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowBlankFreeTextTitle
        {
            get
            {
                _allowBlankFreeTextTitle = this.setPropertyValue<TrimProperty<bool>>(_allowBlankFreeTextTitle, PropertyIds.RecordTypeAllowBlankFreeTextTitle); return _allowBlankFreeTextTitle;
            }

            set { _allowBlankFreeTextTitle = value; }
        }

        /// <summary>
        /// Not cross-checked against ExtensionLimit. Each is read through its own PropertyIds key.
        /// </summary>
        private TrimProperty<bool> _allowMultipleExtensions;
        [DataMember(Name = "RecordTypeAllowMultipleExtensions")]
        [ApiMember(Name = "RecordTypeAllowMultipleExtensions", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowMultipleExtensions
        {
            get
            {
                _allowMultipleExtensions = this.setPropertyValue<TrimProperty<bool>>(_allowMultipleExtensions, PropertyIds.RecordTypeAllowMultipleExtensions); return _allowMultipleExtensions;
            }

            set { _allowMultipleExtensions = value; }
        }

        /// <summary>
        /// One of several part-related members, with MaximumParts, UsePartNumber,
        /// CompressPartNumber, PartSeparator and NewPartCreationRule. None is checked against the
        /// others here.
        /// </summary>
        private TrimProperty<bool> _allowParts;
        [DataMember(Name = "RecordTypeAllowParts")]
        [ApiMember(Name = "RecordTypeAllowParts", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowParts
        {
            get
            {
                _allowParts = this.setPropertyValue<TrimProperty<bool>>(_allowParts, PropertyIds.RecordTypeAllowParts); return _allowParts;
            }

            set { _allowParts = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeAllowReplace. The setter accepts null.
        /// </summary>
        private TrimProperty<bool> _allowReplace;
        [DataMember(Name = "RecordTypeAllowReplace")]
        [ApiMember(Name = "RecordTypeAllowReplace", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowReplace
        {
            get
            {
                _allowReplace = this.setPropertyValue<TrimProperty<bool>>(_allowReplace, PropertyIds.RecordTypeAllowReplace); return _allowReplace;
            }

            set { _allowReplace = value; }
        }

        /// <summary>
        /// Sits with VersionNumbering, FinalisePreviousVersion, PurgePreviousVersion and
        /// OldVersionPurgeStyle. Each is stored and read separately, with no combined validation in
        /// this class.
        /// </summary>
        private TrimProperty<bool> _allowVersions;
        [DataMember(Name = "RecordTypeAllowVersions")]
        [ApiMember(Name = "RecordTypeAllowVersions", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowVersions
        {
            get
            {
                _allowVersions = this.setPropertyValue<TrimProperty<bool>>(_allowVersions, PropertyIds.RecordTypeAllowVersions); return _allowVersions;
            }

            set { _allowVersions = value; }
        }

        /// <summary>
        /// Boolean wrapper. Its read goes through setPropertyValue like the rest of this region, so
        /// the stored wrapper can change on access.
        /// </summary>
        private TrimProperty<bool> _alwaysAuditSecurityBreaches;
        [DataMember(Name = "RecordTypeAlwaysAuditSecurityBreaches")]
        [ApiMember(Name = "RecordTypeAlwaysAuditSecurityBreaches", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AlwaysAuditSecurityBreaches
        {
            get
            {
                _alwaysAuditSecurityBreaches = this.setPropertyValue<TrimProperty<bool>>(_alwaysAuditSecurityBreaches, PropertyIds.RecordTypeAlwaysAuditSecurityBreaches); return _alwaysAuditSecurityBreaches;
            }

            set { _alwaysAuditSecurityBreaches = value; }
        }

        /// <summary>
        /// Separate from AnnotateWhenReadOnly. A client may set either, both or neither.
        /// </summary>
        private TrimProperty<bool> _annotateOnly;
        [DataMember(Name = "RecordTypeAnnotateOnly")]
        [ApiMember(Name = "RecordTypeAnnotateOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AnnotateOnly
        {
            get
            {
                _annotateOnly = this.setPropertyValue<TrimProperty<bool>>(_annotateOnly, PropertyIds.RecordTypeAnnotateOnly); return _annotateOnly;
            }

            set { _annotateOnly = value; }
        }

        /// <summary>
        /// Keyed by PropertyIds.RecordTypeAnnotateWhenReadOnly. The naming of field, wire key and
        /// PropertyIds member follows the shared pattern.
        /// </summary>
        private TrimProperty<bool> _annotateWhenReadOnly;
        [DataMember(Name = "RecordTypeAnnotateWhenReadOnly")]
        [ApiMember(Name = "RecordTypeAnnotateWhenReadOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AnnotateWhenReadOnly
        {
            get
            {
                _annotateWhenReadOnly = this.setPropertyValue<TrimProperty<bool>>(_annotateWhenReadOnly, PropertyIds.RecordTypeAnnotateWhenReadOnly); return _annotateWhenReadOnly;
            }

            set { _annotateWhenReadOnly = value; }
        }

        /// <summary>
        /// LocationRef reference, one of four LocationRef members in the class along with
        /// HomeLocation, OwnerLocation and PsoNewHomeLoc. Each has its own field and key.
        /// </summary>
        private LocationRef _assignee;
        [DataMember(Name = "RecordTypeAssignee")]
        [ApiMember(Name = "RecordTypeAssignee", DataType = "object", IsRequired = false)]
        public LocationRef Assignee
        {
            get
            {
                _assignee = this.setPropertyValue<LocationRef>(_assignee, PropertyIds.RecordTypeAssignee); return _assignee;
            }

            set { _assignee = value; }
        }

        /// <summary>
        /// First of three offline audit flags (create, delete, modify). Each reads through its own
        /// PropertyIds key.
        /// </summary>
        private TrimProperty<bool> _auditCreateEventsOffline;
        [DataMember(Name = "RecordTypeAuditCreateEventsOffline")]
        [ApiMember(Name = "RecordTypeAuditCreateEventsOffline", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AuditCreateEventsOffline
        {
            get
            {
                _auditCreateEventsOffline = this.setPropertyValue<TrimProperty<bool>>(_auditCreateEventsOffline, PropertyIds.RecordTypeAuditCreateEventsOffline); return _auditCreateEventsOffline;
            }

            set { _auditCreateEventsOffline = value; }
        }

        /// <summary>
        /// Same pattern as AuditCreateEventsOffline. Changing one of the three never touches the
        /// others.
        /// </summary>
        private TrimProperty<bool> _auditDeleteEventsOffline;
        [DataMember(Name = "RecordTypeAuditDeleteEventsOffline")]
        [ApiMember(Name = "RecordTypeAuditDeleteEventsOffline", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AuditDeleteEventsOffline
        {
            get
            {
                _auditDeleteEventsOffline = this.setPropertyValue<TrimProperty<bool>>(_auditDeleteEventsOffline, PropertyIds.RecordTypeAuditDeleteEventsOffline); return _auditDeleteEventsOffline;
            }

            set { _auditDeleteEventsOffline = value; }
        }

        /// <summary>
        /// Last of the offline audit trio. A null wrapper here means no value was supplied or
        /// returned.
        /// </summary>
        private TrimProperty<bool> _auditModifyEventsOffline;
        [DataMember(Name = "RecordTypeAuditModifyEventsOffline")]
        [ApiMember(Name = "RecordTypeAuditModifyEventsOffline", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AuditModifyEventsOffline
        {
            get
            {
                _auditModifyEventsOffline = this.setPropertyValue<TrimProperty<bool>>(_auditModifyEventsOffline, PropertyIds.RecordTypeAuditModifyEventsOffline); return _auditModifyEventsOffline;
            }

            set { _auditModifyEventsOffline = value; }
        }

        /// <summary>
        /// Enum-valued wrapper. ApiAllowableValues with typeof(AuthorizationMethods) makes the docs
        /// list the enum's member names as the allowed strings, which is why DataType is string
        /// rather than integer.
        /// </summary>
        private TrimProperty<AuthorizationMethods> _authorizationMethod;
        [DataMember(Name = "RecordTypeAuthorizationMethod")]
        [ApiAllowableValues("RecordTypeAuthorizationMethod", typeof(AuthorizationMethods))]
        [ApiMember(Name = "RecordTypeAuthorizationMethod", DataType = "string", IsRequired = false)]
        public TrimProperty<AuthorizationMethods> AuthorizationMethod
        {
            get
            {
                _authorizationMethod = this.setPropertyValue<TrimProperty<AuthorizationMethods>>(_authorizationMethod, PropertyIds.RecordTypeAuthorizationMethod); return _authorizationMethod;
            }

            set { _authorizationMethod = value; }
        }

        /// <summary>
        /// Integer wrapper. The docs type is integer, and nothing here bounds the value, so zero or
        /// a negative number passes through unchanged.
        /// </summary>
        private TrimProperty<int> _authorizerReminderDays;
        [DataMember(Name = "RecordTypeAuthorizerReminderDays")]
        [ApiMember(Name = "RecordTypeAuthorizerReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> AuthorizerReminderDays
        {
            get
            {
                // Passes PropertyIds.RecordTypeAuthorizerReminderDays. Whatever comes back
                // replaces the stored TrimProperty<int>.
                _authorizerReminderDays = this.setPropertyValue<TrimProperty<int>>(_authorizerReminderDays, PropertyIds.RecordTypeAuthorizerReminderDays); return _authorizerReminderDays;
            }

            set { _authorizerReminderDays = value; }
        }

        /// <summary>
        /// Boolean wrapper, optional like the other flags.
        /// </summary>
        private TrimProperty<bool> _autoFinalize;
        [DataMember(Name = "RecordTypeAutoFinalize")]
        [ApiMember(Name = "RecordTypeAutoFinalize", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoFinalize
        {
            get
            {
                _autoFinalize = this.setPropertyValue<TrimProperty<bool>>(_autoFinalize, PropertyIds.RecordTypeAutoFinalize); return _autoFinalize;
            }

            set { _autoFinalize = value; }
        }

        /// <summary>
        /// Separate from AutoRenderPDF. The two render flags have independent fields and keys.
        /// </summary>
        private TrimProperty<bool> _autoRenderOCR;
        [DataMember(Name = "RecordTypeAutoRenderOCR")]
        [ApiMember(Name = "RecordTypeAutoRenderOCR", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoRenderOCR
        {
            get
            {
                _autoRenderOCR = this.setPropertyValue<TrimProperty<bool>>(_autoRenderOCR, PropertyIds.RecordTypeAutoRenderOCR); return _autoRenderOCR;
            }

            set { _autoRenderOCR = value; }
        }

        /// <summary>
        /// Keyed by PropertyIds.RecordTypeAutoRenderPDF. It is not derived from AutoRenderOCR.
        /// </summary>
        private TrimProperty<bool> _autoRenderPDF;
        [DataMember(Name = "RecordTypeAutoRenderPDF")]
        [ApiMember(Name = "RecordTypeAutoRenderPDF", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoRenderPDF
        {
            get
            {
                _autoRenderPDF = this.setPropertyValue<TrimProperty<bool>>(_autoRenderPDF, PropertyIds.RecordTypeAutoRenderPDF); return _autoRenderPDF;
            }

            set { _autoRenderPDF = value; }
        }

        /// <summary>
        /// Marked with the GET verb in its ApiMember, like AccessExclusions, NeedsClassification,
        /// NumberingIsManual, SecCompliant and StoreType. Its accessors follow the same
        /// read-through pattern as the rest.
        /// </summary>
        private TrimProperty<bool> _basicMetadataOnly;
        [DataMember(Name = "RecordTypeBasicMetadataOnly")]
        [ApiMember(Name = "RecordTypeBasicMetadataOnly", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> BasicMetadataOnly
        {
            get
            {
                _basicMetadataOnly = this.setPropertyValue<TrimProperty<bool>>(_basicMetadataOnly, PropertyIds.RecordTypeBasicMetadataOnly); return _basicMetadataOnly;
            }

            set { _basicMetadataOnly = value; }
        }

        /// <summary>
        /// Boolean wrapper read through its own PropertyIds key.
        /// </summary>
        private TrimProperty<bool> _belongsToAMatter;
        [DataMember(Name = "RecordTypeBelongsToAMatter")]
        [ApiMember(Name = "RecordTypeBelongsToAMatter", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> BelongsToAMatter
        {
            get
            {
                _belongsToAMatter = this.setPropertyValue<TrimProperty<bool>>(_belongsToAMatter, PropertyIds.RecordTypeBelongsToAMatter); return _belongsToAMatter;
            }

            set { _belongsToAMatter = value; }
        }

        /// <summary>
        /// Integer wrapper with no range check in this class. Zero and negative values reach the
        /// helper as sent.
        /// </summary>
        private TrimProperty<int> _borrowingLimit;
        [DataMember(Name = "RecordTypeBorrowingLimit")]
        [ApiMember(Name = "RecordTypeBorrowingLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> BorrowingLimit
        {
            get
            {
                _borrowingLimit = this.setPropertyValue<TrimProperty<int>>(_borrowingLimit, PropertyIds.RecordTypeBorrowingLimit); return _borrowingLimit;
            }

            set { _borrowingLimit = value; }
        }
        /// <summary>
        /// Boolean wrapper following the standard pattern. The setter accepts null.
        /// </summary>
        private TrimProperty<bool> _canHaveSharePointItems;
        [DataMember(Name = "RecordTypeCanHaveSharePointItems")]
        [ApiMember(Name = "RecordTypeCanHaveSharePointItems", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CanHaveSharePointItems
        {
            get
            {
                _canHaveSharePointItems = this.setPropertyValue<TrimProperty<bool>>(_canHaveSharePointItems, PropertyIds.RecordTypeCanHaveSharePointItems); return _canHaveSharePointItems;
            }

            set { _canHaveSharePointItems = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is one of several ReadOnly-related flags, including
        /// AnnotateWhenReadOnly and MoveWhenReadOnly, each independent here.
        /// </summary>
        private TrimProperty<bool> _changeTitleWhenReadOnly;
        [DataMember(Name = "RecordTypeChangeTitleWhenReadOnly")]
        [ApiMember(Name = "RecordTypeChangeTitleWhenReadOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ChangeTitleWhenReadOnly
        {
            get
            {
                _changeTitleWhenReadOnly = this.setPropertyValue<TrimProperty<bool>>(_changeTitleWhenReadOnly, PropertyIds.RecordTypeChangeTitleWhenReadOnly); return _changeTitleWhenReadOnly;
            }

            set { _changeTitleWhenReadOnly = value; }
        }

        /// <summary>
        /// Uses the GeneralExceptionHandling enum, which it shares with
        /// ContentsWithDifferentDisposal. The docs list that enum's names as allowed strings for
        /// both.
        /// </summary>
        private TrimProperty<GeneralExceptionHandling> _checkDuplicateTitles;
        [DataMember(Name = "RecordTypeCheckDuplicateTitles")]
        [ApiAllowableValues("RecordTypeCheckDuplicateTitles", typeof(GeneralExceptionHandling))]
        [ApiMember(Name = "RecordTypeCheckDuplicateTitles", DataType = "string", IsRequired = false)]
        public TrimProperty<GeneralExceptionHandling> CheckDuplicateTitles
        {
            get
            {
                _checkDuplicateTitles = this.setPropertyValue<TrimProperty<GeneralExceptionHandling>>(_checkDuplicateTitles, PropertyIds.RecordTypeCheckDuplicateTitles); return _checkDuplicateTitles;
            }

            set { _checkDuplicateTitles = value; }
        }

        /// <summary>
        /// ClassificationRef reference. Its presence is not tied in this class to
        /// ClassificationMandatory or NeedsClassification.
        /// </summary>
        private ClassificationRef _classification;
        [DataMember(Name = "RecordTypeClassification")]
        [ApiMember(Name = "RecordTypeClassification", DataType = "object", IsRequired = false)]
        public ClassificationRef Classification
        {
            get
            {
                _classification = this.setPropertyValue<ClassificationRef>(_classification, PropertyIds.RecordTypeClassification); return _classification;
            }

            set { _classification = value; }
        }

        /// <summary>
        /// Boolean wrapper that sits alongside Classification. No check here requires
        /// Classification to be set when this is true.
        /// </summary>
        private TrimProperty<bool> _classificationMandatory;
        [DataMember(Name = "RecordTypeClassificationMandatory")]
        [ApiMember(Name = "RecordTypeClassificationMandatory", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ClassificationMandatory
        {
            get
            {
                _classificationMandatory = this.setPropertyValue<TrimProperty<bool>>(_classificationMandatory, PropertyIds.RecordTypeClassificationMandatory); return _classificationMandatory;
            }

            set { _classificationMandatory = value; }
        }

        /// <summary>
        /// Enum wrapper over RecordClass. The docs take its value as one of the enum's names.
        /// </summary>
        private TrimProperty<RecordClass> _classOfRecord;
        [DataMember(Name = "RecordTypeClassOfRecord")]
        [ApiAllowableValues("RecordTypeClassOfRecord", typeof(RecordClass))]
        [ApiMember(Name = "RecordTypeClassOfRecord", DataType = "string", IsRequired = false)]
        public TrimProperty<RecordClass> ClassOfRecord
        {
            get
            {
                _classOfRecord = this.setPropertyValue<TrimProperty<RecordClass>>(_classOfRecord, PropertyIds.RecordTypeClassOfRecord); return _classOfRecord;
            }

            set { _classOfRecord = value; }
        }

        /// <summary>
        /// Boolean wrapper in the part-numbering group. It is stored independently of UsePartNumber
        /// and PartSeparator.
        /// </summary>
        private TrimProperty<bool> _compressPartNumber;
        [DataMember(Name = "RecordTypeCompressPartNumber")]
        [ApiMember(Name = "RecordTypeCompressPartNumber", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CompressPartNumber
        {
            get
            {
                _compressPartNumber = this.setPropertyValue<TrimProperty<bool>>(_compressPartNumber, PropertyIds.RecordTypeCompressPartNumber); return _compressPartNumber;
            }

            set { _compressPartNumber = value; }
        }

        /// <summary>
        /// Separate from ConfirmPreview. Both are plain boolean wrappers.
        /// </summary>
        private TrimProperty<bool> _confirmEachNumber;
        [DataMember(Name = "RecordTypeConfirmEachNumber")]
        [ApiMember(Name = "RecordTypeConfirmEachNumber", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ConfirmEachNumber
        {
            get
            {
                _confirmEachNumber = this.setPropertyValue<TrimProperty<bool>>(_confirmEachNumber, PropertyIds.RecordTypeConfirmEachNumber); return _confirmEachNumber;
            }

            set { _confirmEachNumber = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeConfirmPreview.
        /// </summary>
        private TrimProperty<bool> _confirmPreview;
        [DataMember(Name = "RecordTypeConfirmPreview")]
        [ApiMember(Name = "RecordTypeConfirmPreview", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ConfirmPreview
        {
            get
            {
                _confirmPreview = this.setPropertyValue<TrimProperty<bool>>(_confirmPreview, PropertyIds.RecordTypeConfirmPreview); return _confirmPreview;
            }

            set { _confirmPreview = value; }
        }

        /// <summary>
        /// ContainerRule and ContentsRule both use the ContainmentRule enum, but they have separate
        /// fields and keys, so setting one leaves the other untouched.
        /// </summary>
        private TrimProperty<ContainmentRule> _containerRule;
        [DataMember(Name = "RecordTypeContainerRule")]
        [ApiAllowableValues("RecordTypeContainerRule", typeof(ContainmentRule))]
        [ApiMember(Name = "RecordTypeContainerRule", DataType = "string", IsRequired = false)]
        public TrimProperty<ContainmentRule> ContainerRule
        {
            get
            {
                _containerRule = this.setPropertyValue<TrimProperty<ContainmentRule>>(_containerRule, PropertyIds.RecordTypeContainerRule); return _containerRule;
            }

            set { _containerRule = value; }
        }

        /// <summary>
        /// Paired with ContainerRule. The docs list the same ContainmentRule names for both.
        /// </summary>
        private TrimProperty<ContainmentRule> _contentsRule;
        [DataMember(Name = "RecordTypeContentsRule")]
        [ApiAllowableValues("RecordTypeContentsRule", typeof(ContainmentRule))]
        [ApiMember(Name = "RecordTypeContentsRule", DataType = "string", IsRequired = false)]
        public TrimProperty<ContainmentRule> ContentsRule
        {
            get
            {
                _contentsRule = this.setPropertyValue<TrimProperty<ContainmentRule>>(_contentsRule, PropertyIds.RecordTypeContentsRule); return _contentsRule;
            }

            set { _contentsRule = value; }
        }

        /// <summary>
        /// Second member typed by GeneralExceptionHandling. It is independent of
        /// CheckDuplicateTitles despite the shared enum.
        /// </summary>
        private TrimProperty<GeneralExceptionHandling> _contentsWithDifferentDisposal;
        [DataMember(Name = "RecordTypeContentsWithDifferentDisposal")]
        [ApiAllowableValues("RecordTypeContentsWithDifferentDisposal", typeof(GeneralExceptionHandling))]
        [ApiMember(Name = "RecordTypeContentsWithDifferentDisposal", DataType = "string", IsRequired = false)]
        public TrimProperty<GeneralExceptionHandling> ContentsWithDifferentDisposal
        {
            get
            {
                _contentsWithDifferentDisposal = this.setPropertyValue<TrimProperty<GeneralExceptionHandling>>(_contentsWithDifferentDisposal, PropertyIds.RecordTypeContentsWithDifferentDisposal); return _contentsWithDifferentDisposal;
            }

            set { _contentsWithDifferentDisposal = value; }
        }

        /// <summary>
        /// Integer wrapper with no bounds applied here.
        /// </summary>
        private TrimProperty<int> _daysDue;
        [DataMember(Name = "RecordTypeDaysDue")]
        [ApiMember(Name = "RecordTypeDaysDue", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> DaysDue
        {
            get
            {
                _daysDue = this.setPropertyValue<TrimProperty<int>>(_daysDue, PropertyIds.RecordTypeDaysDue); return _daysDue;
            }

            set { _daysDue = value; }
        }

        /// <summary>
        /// JurisdictionRef reference. The docs show it as an object.
        /// </summary>
        private JurisdictionRef _defaultJurisdiction;
        [DataMember(Name = "RecordTypeDefaultJurisdiction")]
        [ApiMember(Name = "RecordTypeDefaultJurisdiction", DataType = "object", IsRequired = false)]
        public JurisdictionRef DefaultJurisdiction
        {
            get
            {
                _defaultJurisdiction = this.setPropertyValue<JurisdictionRef>(_defaultJurisdiction, PropertyIds.RecordTypeDefaultJurisdiction); return _defaultJurisdiction;
            }

            set { _defaultJurisdiction = value; }
        }

        /// <summary>
        /// RecordRef reference, unlike NumberFromType and PsoBoxRTY, which point at RecordTypeRef.
        /// </summary>
        private RecordRef _defaultSeries;
        [DataMember(Name = "RecordTypeDefaultSeries")]
        [ApiMember(Name = "RecordTypeDefaultSeries", DataType = "object", IsRequired = false)]
        public RecordRef DefaultSeries
        {
            get
            {
                _defaultSeries = this.setPropertyValue<RecordRef>(_defaultSeries, PropertyIds.RecordTypeDefaultSeries); return _defaultSeries;
            }

            set { _defaultSeries = value; }
        }

        /// <summary>
        /// Enum wrapper over RecordDisp. The docs list its names as allowed strings.
        /// </summary>
        private TrimProperty<RecordDisp> _disposition;
        [DataMember(Name = "RecordTypeDisposition")]
        [ApiAllowableValues("RecordTypeDisposition", typeof(RecordDisp))]
        [ApiMember(Name = "RecordTypeDisposition", DataType = "string", IsRequired = false)]
        public TrimProperty<RecordDisp> Disposition
        {
            get
            {
                _disposition = this.setPropertyValue<TrimProperty<RecordDisp>>(_disposition, PropertyIds.RecordTypeDisposition); return _disposition;
            }

            set { _disposition = value; }
        }

        /// <summary>
        /// First of several DocumentProfiling flags (author, comments, dates, geography, keyword,
        /// number of pages). Each has its own field and PropertyIds key.
        /// </summary>
        private TrimProperty<bool> _documentProfilingAuthor;
        [DataMember(Name = "RecordTypeDocumentProfilingAuthor")]
        [ApiMember(Name = "RecordTypeDocumentProfilingAuthor", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentProfilingAuthor
        {
            get
            {
                _documentProfilingAuthor = this.setPropertyValue<TrimProperty<bool>>(_documentProfilingAuthor, PropertyIds.RecordTypeDocumentProfilingAuthor); return _documentProfilingAuthor;
            }

            set { _documentProfilingAuthor = value; }
        }

        /// <summary>
        /// Boolean wrapper in the DocumentProfiling group.
        /// </summary>
        private TrimProperty<bool> _documentProfilingComments;
        [DataMember(Name = "RecordTypeDocumentProfilingComments")]
        [ApiMember(Name = "RecordTypeDocumentProfilingComments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentProfilingComments
        {
            get
            {
                _documentProfilingComments = this.setPropertyValue<TrimProperty<bool>>(_documentProfilingComments, PropertyIds.RecordTypeDocumentProfilingComments); return _documentProfilingComments;
            }

            set { _documentProfilingComments = value; }
        }

        /// <summary>
        /// Same pattern as the other DocumentProfiling flags. It is not derived from them.
        /// </summary>
        private TrimProperty<bool> _documentProfilingDates;
        [DataMember(Name = "RecordTypeDocumentProfilingDates")]
        [ApiMember(Name = "RecordTypeDocumentProfilingDates", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentProfilingDates
        {
            get
            {
                _documentProfilingDates = this.setPropertyValue<TrimProperty<bool>>(_documentProfilingDates, PropertyIds.RecordTypeDocumentProfilingDates); return _documentProfilingDates;
            }

            set { _documentProfilingDates = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeDocumentProfilingGeography.
        /// </summary>
        private TrimProperty<bool> _documentProfilingGeography;
        [DataMember(Name = "RecordTypeDocumentProfilingGeography")]
        [ApiMember(Name = "RecordTypeDocumentProfilingGeography", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentProfilingGeography
        {
            get
            {
                _documentProfilingGeography = this.setPropertyValue<TrimProperty<bool>>(_documentProfilingGeography, PropertyIds.RecordTypeDocumentProfilingGeography); return _documentProfilingGeography;
            }

            set { _documentProfilingGeography = value; }
        }

        /// <summary>
        /// Boolean wrapper in the DocumentProfiling group.
        /// </summary>
        private TrimProperty<bool> _documentProfilingKeyword;
        [DataMember(Name = "RecordTypeDocumentProfilingKeyword")]
        [ApiMember(Name = "RecordTypeDocumentProfilingKeyword", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentProfilingKeyword
        {
            get
            {
                _documentProfilingKeyword = this.setPropertyValue<TrimProperty<bool>>(_documentProfilingKeyword, PropertyIds.RecordTypeDocumentProfilingKeyword); return _documentProfilingKeyword;
            }

            set { _documentProfilingKeyword = value; }
        }

        /// <summary>
        /// Last boolean of the DocumentProfiling group.
        /// </summary>
        private TrimProperty<bool> _documentProfilingNumberOfPages;
        [DataMember(Name = "RecordTypeDocumentProfilingNumberOfPages")]
        [ApiMember(Name = "RecordTypeDocumentProfilingNumberOfPages", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentProfilingNumberOfPages
        {
            get
            {
                _documentProfilingNumberOfPages = this.setPropertyValue<TrimProperty<bool>>(_documentProfilingNumberOfPages, PropertyIds.RecordTypeDocumentProfilingNumberOfPages); return _documentProfilingNumberOfPages;
            }

            set { _documentProfilingNumberOfPages = value; }
        }

        /// <summary>
        /// A FieldDefinitionRef reference rather than a flag, so the docs show it as an object.
        /// </summary>
        private FieldDefinitionRef _documentProfilingTagsAsField;
        [DataMember(Name = "RecordTypeDocumentProfilingTagsAsField")]
        [ApiMember(Name = "RecordTypeDocumentProfilingTagsAsField", DataType = "object", IsRequired = false)]
        public FieldDefinitionRef DocumentProfilingTagsAsField
        {
            get
            {
                _documentProfilingTagsAsField = this.setPropertyValue<FieldDefinitionRef>(_documentProfilingTagsAsField, PropertyIds.RecordTypeDocumentProfilingTagsAsField); return _documentProfilingTagsAsField;
            }

            set { _documentProfilingTagsAsField = value; }
        }

        /// <summary>
        /// Uses AutoProfilingTitleOptions, which it shares with EmailProfilingTitleOption. The two
        /// settings have separate fields.
        /// </summary>
        private TrimProperty<AutoProfilingTitleOptions> _documentProfilingTitleOption;
        [DataMember(Name = "RecordTypeDocumentProfilingTitleOption")]
        [ApiAllowableValues("RecordTypeDocumentProfilingTitleOption", typeof(AutoProfilingTitleOptions))]
        [ApiMember(Name = "RecordTypeDocumentProfilingTitleOption", DataType = "string", IsRequired = false)]
        public TrimProperty<AutoProfilingTitleOptions> DocumentProfilingTitleOption
        {
            get
            {
                _documentProfilingTitleOption = this.setPropertyValue<TrimProperty<AutoProfilingTitleOptions>>(_documentProfilingTitleOption, PropertyIds.RecordTypeDocumentProfilingTitleOption); return _documentProfilingTitleOption;
            }

            set { _documentProfilingTitleOption = value; }
        }

        /// <summary>
        /// Integer wrapper. It is one of several reminder-day counts, with AuthorizerReminderDays,
        /// FinalReminderDays, FollowupReminderDays and ReviewerReminderDays, none checked against
        /// the others.
        /// </summary>
        private TrimProperty<int> _editorReminderDays;
        [DataMember(Name = "RecordTypeEditorReminderDays")]
        [ApiMember(Name = "RecordTypeEditorReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> EditorReminderDays
        {
            get
            {
                _editorReminderDays = this.setPropertyValue<TrimProperty<int>>(_editorReminderDays, PropertyIds.RecordTypeEditorReminderDays); return _editorReminderDays;
            }

            set { _editorReminderDays = value; }
        }

        /// <summary>
        /// First of the EmailProfiling members. Each reads through its own PropertyIds key.
        /// </summary>
        private TrimProperty<bool> _emailProfilingContactMustExist;
        [DataMember(Name = "RecordTypeEmailProfilingContactMustExist")]
        [ApiMember(Name = "RecordTypeEmailProfilingContactMustExist", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailProfilingContactMustExist
        {
            get
            {
                _emailProfilingContactMustExist = this.setPropertyValue<TrimProperty<bool>>(_emailProfilingContactMustExist, PropertyIds.RecordTypeEmailProfilingContactMustExist); return _emailProfilingContactMustExist;
            }

            set { _emailProfilingContactMustExist = value; }
        }

        /// <summary>
        /// Integer wrapper. Nothing here caps the count or rejects zero.
        /// </summary>
        private TrimProperty<int> _emailProfilingMaxContacts;
        [DataMember(Name = "RecordTypeEmailProfilingMaxContacts")]
        [ApiMember(Name = "RecordTypeEmailProfilingMaxContacts", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> EmailProfilingMaxContacts
        {
            get
            {
                _emailProfilingMaxContacts = this.setPropertyValue<TrimProperty<int>>(_emailProfilingMaxContacts, PropertyIds.RecordTypeEmailProfilingMaxContacts); return _emailProfilingMaxContacts;
            }

            set { _emailProfilingMaxContacts = value; }
        }

        /// <summary>
        /// Boolean wrapper in the EmailProfiling group.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetAddressee;
        [DataMember(Name = "RecordTypeEmailProfilingSetAddressee")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetAddressee", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailProfilingSetAddressee
        {
            get
            {
                _emailProfilingSetAddressee = this.setPropertyValue<TrimProperty<bool>>(_emailProfilingSetAddressee, PropertyIds.RecordTypeEmailProfilingSetAddressee); return _emailProfilingSetAddressee;
            }

            set { _emailProfilingSetAddressee = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeEmailProfilingSetAuthor.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetAuthor;
        [DataMember(Name = "RecordTypeEmailProfilingSetAuthor")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetAuthor", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailProfilingSetAuthor
        {
            get
            {
                _emailProfilingSetAuthor = this.setPropertyValue<TrimProperty<bool>>(_emailProfilingSetAuthor, PropertyIds.RecordTypeEmailProfilingSetAuthor); return _emailProfilingSetAuthor;
            }

            set { _emailProfilingSetAuthor = value; }
        }

        /// <summary>
        /// Separate from EmailProfilingSetCc. Both are independent boolean wrappers.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetBcc;
        [DataMember(Name = "RecordTypeEmailProfilingSetBcc")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetBcc", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailProfilingSetBcc
        {
            get
            {
                _emailProfilingSetBcc = this.setPropertyValue<TrimProperty<bool>>(_emailProfilingSetBcc, PropertyIds.RecordTypeEmailProfilingSetBcc); return _emailProfilingSetBcc;
            }

            set { _emailProfilingSetBcc = value; }
        }

        /// <summary>
        /// Boolean wrapper in the EmailProfiling group.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetCc;
        [DataMember(Name = "RecordTypeEmailProfilingSetCc")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetCc", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailProfilingSetCc
        {
            get
            {
                _emailProfilingSetCc = this.setPropertyValue<TrimProperty<bool>>(_emailProfilingSetCc, PropertyIds.RecordTypeEmailProfilingSetCc); return _emailProfilingSetCc;
            }

            set { _emailProfilingSetCc = value; }
        }

        /// <summary>
        /// Second member typed by AutoProfilingTitleOptions. It is independent of
        /// DocumentProfilingTitleOption.
        /// </summary>
        private TrimProperty<AutoProfilingTitleOptions> _emailProfilingTitleOption;
        [DataMember(Name = "RecordTypeEmailProfilingTitleOption")]
        [ApiAllowableValues("RecordTypeEmailProfilingTitleOption", typeof(AutoProfilingTitleOptions))]
        [ApiMember(Name = "RecordTypeEmailProfilingTitleOption", DataType = "string", IsRequired = false)]
        public TrimProperty<AutoProfilingTitleOptions> EmailProfilingTitleOption
        {
            get
            {
                _emailProfilingTitleOption = this.setPropertyValue<TrimProperty<AutoProfilingTitleOptions>>(_emailProfilingTitleOption, PropertyIds.RecordTypeEmailProfilingTitleOption); return _emailProfilingTitleOption;
            }

            set { _emailProfilingTitleOption = value; }
        }

        /// <summary>
        /// Boolean wrapper following the standard read-through pattern.
        /// </summary>
        private TrimProperty<bool> _endUsersCanModify;
        [DataMember(Name = "RecordTypeEndUsersCanModify")]
        [ApiMember(Name = "RecordTypeEndUsersCanModify", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EndUsersCanModify
        {
            get
            {
                _endUsersCanModify = this.setPropertyValue<TrimProperty<bool>>(_endUsersCanModify, PropertyIds.RecordTypeEndUsersCanModify); return _endUsersCanModify;
            }

            set { _endUsersCanModify = value; }
        }

        /// <summary>
        /// The property shares its name with its enum type. Within the class, C# still resolves
        /// EsoActionType in typeof and in generic arguments to the type, so the attribute and the
        /// field declaration compile as written.
        /// </summary>
        private TrimProperty<EsoActionType> _esoActionType;
        [DataMember(Name = "RecordTypeEsoActionType")]
        [ApiAllowableValues("RecordTypeEsoActionType", typeof(EsoActionType))]
        [ApiMember(Name = "RecordTypeEsoActionType", DataType = "string", IsRequired = false)]
        public TrimProperty<EsoActionType> EsoActionType
        {
            get
            {
                _esoActionType = this.setPropertyValue<TrimProperty<EsoActionType>>(_esoActionType, PropertyIds.RecordTypeEsoActionType); return _esoActionType;
            }

            set { _esoActionType = value; }
        }

        /// <summary>
        /// Boolean wrapper in the Eso group.
        /// </summary>
        private TrimProperty<bool> _esoAllowEvents;
        [DataMember(Name = "RecordTypeEsoAllowEvents")]
        [ApiMember(Name = "RecordTypeEsoAllowEvents", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EsoAllowEvents
        {
            get
            {
                _esoAllowEvents = this.setPropertyValue<TrimProperty<bool>>(_esoAllowEvents, PropertyIds.RecordTypeEsoAllowEvents); return _esoAllowEvents;
            }

            set { _esoAllowEvents = value; }
        }

        /// <summary>
        /// Another property named after its enum type. The typeof in ApiAllowableValues resolves to
        /// the enum EsoDateType, not to the property.
        /// </summary>
        private TrimProperty<EsoDateType> _esoDateType;
        [DataMember(Name = "RecordTypeEsoDateType")]
        [ApiAllowableValues("RecordTypeEsoDateType", typeof(EsoDateType))]
        [ApiMember(Name = "RecordTypeEsoDateType", DataType = "string", IsRequired = false)]
        public TrimProperty<EsoDateType> EsoDateType
        {
            get
            {
                _esoDateType = this.setPropertyValue<TrimProperty<EsoDateType>>(_esoDateType, PropertyIds.RecordTypeEsoDateType); return _esoDateType;
            }

            set { _esoDateType = value; }
        }

        /// <summary>
        /// Boolean wrapper in the Eso group. This class does not make the other Eso members depend
        /// on it.
        /// </summary>
        private TrimProperty<bool> _esoEnable;
        [DataMember(Name = "RecordTypeEsoEnable")]
        [ApiMember(Name = "RecordTypeEsoEnable", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EsoEnable
        {
            get
            {
                _esoEnable = this.setPropertyValue<TrimProperty<bool>>(_esoEnable, PropertyIds.RecordTypeEsoEnable); return _esoEnable;
            }

            set { _esoEnable = value; }
        }

        /// <summary>
        /// Integer wrapper. It is paired in name with EsoYears, but the two are stored and read
        /// separately.
        /// </summary>
        private TrimProperty<int> _esoMonths;
        [DataMember(Name = "RecordTypeEsoMonths")]
        [ApiMember(Name = "RecordTypeEsoMonths", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> EsoMonths
        {
            get
            {
                _esoMonths = this.setPropertyValue<TrimProperty<int>>(_esoMonths, PropertyIds.RecordTypeEsoMonths); return _esoMonths;
            }

            set { _esoMonths = value; }
        }

        /// <summary>
        /// ElectronicStoreRef reference, also the type of EStore. The two members have distinct
        /// fields and keys.
        /// </summary>
        private ElectronicStoreRef _esoStoreUri;
        [DataMember(Name = "RecordTypeEsoStoreUri")]
        [ApiMember(Name = "RecordTypeEsoStoreUri", DataType = "object", IsRequired = false)]
        public ElectronicStoreRef EsoStoreUri
        {
            get
            {
                _esoStoreUri = this.setPropertyValue<ElectronicStoreRef>(_esoStoreUri, PropertyIds.RecordTypeEsoStoreUri); return _esoStoreUri;
            }

            set { _esoStoreUri = value; }
        }

        /// <summary>
        /// Integer wrapper with no bounds check here.
        /// </summary>
        private TrimProperty<int> _esoYears;
        [DataMember(Name = "RecordTypeEsoYears")]
        [ApiMember(Name = "RecordTypeEsoYears", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> EsoYears
        {
            get
            {
                _esoYears = this.setPropertyValue<TrimProperty<int>>(_esoYears, PropertyIds.RecordTypeEsoYears); return _esoYears;
            }

            set { _esoYears = value; }
        }

        /// <summary>
        /// Second ElectronicStoreRef member. It is not copied from or to EsoStoreUri.
        /// </summary>
        private ElectronicStoreRef _eStore;
        [DataMember(Name = "RecordTypeEStore")]
        [ApiMember(Name = "RecordTypeEStore", DataType = "object", IsRequired = false)]
        public ElectronicStoreRef EStore
        {
            get
            {
                _eStore = this.setPropertyValue<ElectronicStoreRef>(_eStore, PropertyIds.RecordTypeEStore); return _eStore;
            }

            set { _eStore = value; }
        }

        /// <summary>
        /// Integer wrapper. Not cross-checked with AllowMultipleExtensions.
        /// </summary>
        private TrimProperty<int> _extensionLimit;
        [DataMember(Name = "RecordTypeExtensionLimit")]
        [ApiMember(Name = "RecordTypeExtensionLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ExtensionLimit
        {
            get
            {
                _extensionLimit = this.setPropertyValue<TrimProperty<int>>(_extensionLimit, PropertyIds.RecordTypeExtensionLimit); return _extensionLimit;
            }

            set { _extensionLimit = value; }
        }

        /// <summary>
        /// String wrapper. The docs type is string, while the C# type is TrimStringProperty.
        /// </summary>
        private TrimStringProperty _externalId;
        [DataMember(Name = "RecordTypeExternalId")]
        [ApiMember(Name = "RecordTypeExternalId", DataType = "string", IsRequired = false)]
        public TrimStringProperty ExternalId
        {
            get
            {
                _externalId = this.setPropertyValue<TrimStringProperty>(_externalId, PropertyIds.RecordTypeExternalId); return _externalId;
            }

            set { _externalId = value; }
        }

        /// <summary>
        /// Boolean wrapper in the version-handling group.
        /// </summary>
        private TrimProperty<bool> _finalisePreviousVersion;
        [DataMember(Name = "RecordTypeFinalisePreviousVersion")]
        [ApiMember(Name = "RecordTypeFinalisePreviousVersion", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> FinalisePreviousVersion
        {
            get
            {
                _finalisePreviousVersion = this.setPropertyValue<TrimProperty<bool>>(_finalisePreviousVersion, PropertyIds.RecordTypeFinalisePreviousVersion); return _finalisePreviousVersion;
            }

            set { _finalisePreviousVersion = value; }
        }

        /// <summary>
        /// Integer wrapper among the reminder-day counts.
        /// </summary>
        private TrimProperty<int> _finalReminderDays;
        [DataMember(Name = "RecordTypeFinalReminderDays")]
        [ApiMember(Name = "RecordTypeFinalReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> FinalReminderDays
        {
            get
            {
                _finalReminderDays = this.setPropertyValue<TrimProperty<int>>(_finalReminderDays, PropertyIds.RecordTypeFinalReminderDays); return _finalReminderDays;
            }

            set { _finalReminderDays = value; }
        }

        /// <summary>
        /// Integer wrapper keyed by PropertyIds.RecordTypeFollowupReminderDays.
        /// </summary>
        private TrimProperty<int> _followupReminderDays;
        [DataMember(Name = "RecordTypeFollowupReminderDays")]
        [ApiMember(Name = "RecordTypeFollowupReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> FollowupReminderDays
        {
            get
            {
                _followupReminderDays = this.setPropertyValue<TrimProperty<int>>(_followupReminderDays, PropertyIds.RecordTypeFollowupReminderDays); return _followupReminderDays;
            }

            set { _followupReminderDays = value; }
        }

        /// <summary>
        /// Boolean wrapper, independent of AllowBlankFreeTextTitle.
        /// </summary>
        private TrimProperty<bool> _hideFreeTextTitle;
        [DataMember(Name = "RecordTypeHideFreeTextTitle")]
        [ApiMember(Name = "RecordTypeHideFreeTextTitle", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> HideFreeTextTitle
        {
            get
            {
                _hideFreeTextTitle = this.setPropertyValue<TrimProperty<bool>>(_hideFreeTextTitle, PropertyIds.RecordTypeHideFreeTextTitle); return _hideFreeTextTitle;
            }

            set { _hideFreeTextTitle = value; }
        }

        /// <summary>
        /// Boolean wrapper. It sits beside HomeLocation but does not depend on it here.
        /// </summary>
        private TrimProperty<bool> _homeCanBeSpace;
        [DataMember(Name = "RecordTypeHomeCanBeSpace")]
        [ApiMember(Name = "RecordTypeHomeCanBeSpace", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> HomeCanBeSpace
        {
            get
            {
                _homeCanBeSpace = this.setPropertyValue<TrimProperty<bool>>(_homeCanBeSpace, PropertyIds.RecordTypeHomeCanBeSpace); return _homeCanBeSpace;
            }

            set { _homeCanBeSpace = value; }
        }

        /// <summary>
        /// LocationRef reference read through its own PropertyIds key.
        /// </summary>
        private LocationRef _homeLocation;
        [DataMember(Name = "RecordTypeHomeLocation")]
        [ApiMember(Name = "RecordTypeHomeLocation", DataType = "object", IsRequired = false)]
        public LocationRef HomeLocation
        {
            get
            {
                _homeLocation = this.setPropertyValue<LocationRef>(_homeLocation, PropertyIds.RecordTypeHomeLocation); return _homeLocation;
            }

            set { _homeLocation = value; }
        }

        /// <summary>
        /// Enum wrapper over ContainerSecurityHandling, a different enum from InsecureDocument's
        /// DocumentSecurityHandling.
        /// </summary>
        private TrimProperty<ContainerSecurityHandling> _insecureContainer;
        [DataMember(Name = "RecordTypeInsecureContainer")]
        [ApiAllowableValues("RecordTypeInsecureContainer", typeof(ContainerSecurityHandling))]
        [ApiMember(Name = "RecordTypeInsecureContainer", DataType = "string", IsRequired = false)]
        public TrimProperty<ContainerSecurityHandling> InsecureContainer
        {
            get
            {
                _insecureContainer = this.setPropertyValue<TrimProperty<ContainerSecurityHandling>>(_insecureContainer, PropertyIds.RecordTypeInsecureContainer); return _insecureContainer;
            }

            set { _insecureContainer = value; }
        }

        /// <summary>
        /// Enum wrapper over DocumentSecurityHandling. The docs list that enum's names.
        /// </summary>
        private TrimProperty<DocumentSecurityHandling> _insecureDocument;
        [DataMember(Name = "RecordTypeInsecureDocument")]
        [ApiAllowableValues("RecordTypeInsecureDocument", typeof(DocumentSecurityHandling))]
        [ApiMember(Name = "RecordTypeInsecureDocument", DataType = "string", IsRequired = false)]
        public TrimProperty<DocumentSecurityHandling> InsecureDocument
        {
            get
            {
                _insecureDocument = this.setPropertyValue<TrimProperty<DocumentSecurityHandling>>(_insecureDocument, PropertyIds.RecordTypeInsecureDocument); return _insecureDocument;
            }

            set { _insecureDocument = value; }
        }

        /// <summary>
        /// String wrapper rather than an integer, so whatever text the helper or client provides is
        /// kept as is.
        /// </summary>
        private TrimStringProperty _lastNumber;
        [DataMember(Name = "RecordTypeLastNumber")]
        [ApiMember(Name = "RecordTypeLastNumber", DataType = "string", IsRequired = false)]
        public TrimStringProperty LastNumber
        {
            get
            {
                _lastNumber = this.setPropertyValue<TrimStringProperty>(_lastNumber, PropertyIds.RecordTypeLastNumber); return _lastNumber;
            }

            set { _lastNumber = value; }
        }

        /// <summary>
        /// Integer wrapper with no range applied in this class.
        /// </summary>
        private TrimProperty<int> _level;
        [DataMember(Name = "RecordTypeLevel")]
        [ApiMember(Name = "RecordTypeLevel", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Level
        {
            get
            {
                _level = this.setPropertyValue<TrimProperty<int>>(_level, PropertyIds.RecordTypeLevel); return _level;
            }

            set { _level = value; }
        }

        /// <summary>
        /// Integer wrapper. No minimum or maximum is enforced here.
        /// </summary>
        private TrimProperty<int> _maximumContents;
        [DataMember(Name = "RecordTypeMaximumContents")]
        [ApiMember(Name = "RecordTypeMaximumContents", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> MaximumContents
        {
            get
            {
                _maximumContents = this.setPropertyValue<TrimProperty<int>>(_maximumContents, PropertyIds.RecordTypeMaximumContents); return _maximumContents;
            }

            set { _maximumContents = value; }
        }

        /// <summary>
        /// Integer wrapper in the part group. It is not checked against AllowParts.
        /// </summary>
        private TrimProperty<int> _maximumParts;
        [DataMember(Name = "RecordTypeMaximumParts")]
        [ApiMember(Name = "RecordTypeMaximumParts", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> MaximumParts
        {
            get
            {
                _maximumParts = this.setPropertyValue<TrimProperty<int>>(_maximumParts, PropertyIds.RecordTypeMaximumParts); return _maximumParts;
            }

            set { _maximumParts = value; }
        }

        /// <summary>
        /// Enum wrapper over MediaTypes.
        /// </summary>
        private TrimProperty<MediaTypes> _mediaType;
        [DataMember(Name = "RecordTypeMediaType")]
        [ApiAllowableValues("RecordTypeMediaType", typeof(MediaTypes))]
        [ApiMember(Name = "RecordTypeMediaType", DataType = "string", IsRequired = false)]
        public TrimProperty<MediaTypes> MediaType
        {
            get
            {
                _mediaType = this.setPropertyValue<TrimProperty<MediaTypes>>(_mediaType, PropertyIds.RecordTypeMediaType); return _mediaType;
            }

            set { _mediaType = value; }
        }

        /// <summary>
        /// Boolean wrapper among the ReadOnly-related flags.
        /// </summary>
        private TrimProperty<bool> _moveWhenReadOnly;
        [DataMember(Name = "RecordTypeMoveWhenReadOnly")]
        [ApiMember(Name = "RecordTypeMoveWhenReadOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> MoveWhenReadOnly
        {
            get
            {
                _moveWhenReadOnly = this.setPropertyValue<TrimProperty<bool>>(_moveWhenReadOnly, PropertyIds.RecordTypeMoveWhenReadOnly); return _moveWhenReadOnly;
            }

            set { _moveWhenReadOnly = value; }
        }

        private TrimStringProperty _name;
        /// <summary>
        /// The only member in this class whose ApiMember has IsRequired = true. That flag only
        /// shapes the docs, because the getter and setter treat it like every other property.
        /// </summary>
        [DataMember(Name = "RecordTypeName")]
        [ApiMember(Name = "RecordTypeName", DataType = "string", IsRequired = true)]
        public TrimStringProperty Name
        {
            get
            {
                // Passes PropertyIds.RecordTypeName. The stored name wrapper is whatever the
                // helper returns.
                _name = this.setPropertyValue<TrimStringProperty>(_name, PropertyIds.RecordTypeName); return _name;
            }

            set { _name = value; }
        }

        /// <summary>
        /// Boolean wrapper. It does not depend on AuthorizationMethod in this class.
        /// </summary>
        private TrimProperty<bool> _needsAuthorizationProcess;
        [DataMember(Name = "RecordTypeNeedsAuthorizationProcess")]
        [ApiMember(Name = "RecordTypeNeedsAuthorizationProcess", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NeedsAuthorizationProcess
        {
            get
            {
                _needsAuthorizationProcess = this.setPropertyValue<TrimProperty<bool>>(_needsAuthorizationProcess, PropertyIds.RecordTypeNeedsAuthorizationProcess); return _needsAuthorizationProcess;
            }

            set { _needsAuthorizationProcess = value; }
        }

        /// <summary>
        /// Marked with the GET verb in its ApiMember. It sits beside ClassificationMandatory but is
        /// a separate field.
        /// </summary>
        private TrimProperty<bool> _needsClassification;
        [DataMember(Name = "RecordTypeNeedsClassification")]
        [ApiMember(Name = "RecordTypeNeedsClassification", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> NeedsClassification
        {
            get
            {
                _needsClassification = this.setPropertyValue<TrimProperty<bool>>(_needsClassification, PropertyIds.RecordTypeNeedsClassification); return _needsClassification;
            }

            set { _needsClassification = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is not tied here to ReviewerReminderDays or ReviewersCanEdit.
        /// </summary>
        private TrimProperty<bool> _needsReviewProcess;
        [DataMember(Name = "RecordTypeNeedsReviewProcess")]
        [ApiMember(Name = "RecordTypeNeedsReviewProcess", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NeedsReviewProcess
        {
            get
            {
                _needsReviewProcess = this.setPropertyValue<TrimProperty<bool>>(_needsReviewProcess, PropertyIds.RecordTypeNeedsReviewProcess); return _needsReviewProcess;
            }

            set { _needsReviewProcess = value; }
        }

        /// <summary>
        /// AutoPartRuleRef reference in the part group.
        /// </summary>
        private AutoPartRuleRef _newPartCreationRule;
        [DataMember(Name = "RecordTypeNewPartCreationRule")]
        [ApiMember(Name = "RecordTypeNewPartCreationRule", DataType = "object", IsRequired = false)]
        public AutoPartRuleRef NewPartCreationRule
        {
            get
            {
                _newPartCreationRule = this.setPropertyValue<AutoPartRuleRef>(_newPartCreationRule, PropertyIds.RecordTypeNewPartCreationRule); return _newPartCreationRule;
            }

            set { _newPartCreationRule = value; }
        }

        /// <summary>
        /// Auto-property with no backing field and no setPropertyValue call, unlike Notes just
        /// below. A read returns exactly what was deserialized, and its wire key has no RecordType
        /// prefix.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// String wrapper keyed by PropertyIds.RecordTypeNotes. This class does not combine it with
        /// NotesUpdateType.
        /// </summary>
        private TrimStringProperty _notes;
        [DataMember(Name = "RecordTypeNotes")]
        [ApiMember(Name = "RecordTypeNotes", DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = this.setPropertyValue<TrimStringProperty>(_notes, PropertyIds.RecordTypeNotes); return _notes;
            }

            set { _notes = value; }
        }

        /// <summary>
        /// Enum wrapper over NotesInsertStyles.
        /// </summary>
        private TrimProperty<NotesInsertStyles> _notesInsertStyle;
        [DataMember(Name = "RecordTypeNotesInsertStyle")]
        [ApiAllowableValues("RecordTypeNotesInsertStyle", typeof(NotesInsertStyles))]
        [ApiMember(Name = "RecordTypeNotesInsertStyle", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesInsertStyles> NotesInsertStyle
        {
            get
            {
                _notesInsertStyle = this.setPropertyValue<TrimProperty<NotesInsertStyles>>(_notesInsertStyle, PropertyIds.RecordTypeNotesInsertStyle); return _notesInsertStyle;
            }

            set { _notesInsertStyle = value; }
        }

        /// <summary>
        /// A RecordTypeRef, so this record type can name another record type here. The class does
        /// not prevent it from naming itself.
        /// </summary>
        private RecordTypeRef _numberFromType;
        [DataMember(Name = "RecordTypeNumberFromType")]
        [ApiMember(Name = "RecordTypeNumberFromType", DataType = "object", IsRequired = false)]
        public RecordTypeRef NumberFromType
        { 
            get
            {
                _numberFromType = this.setPropertyValue<RecordTypeRef>(_numberFromType, PropertyIds.RecordTypeNumberFromType); return _numberFromType;
            }

            set { _numberFromType = value; }
        }

        /// <summary>
        /// Marked with the GET verb in its ApiMember. It is stored independently of NumberMethod.
        /// </summary>
        private TrimProperty<bool> _numberingIsManual;
        [DataMember(Name = "RecordTypeNumberingIsManual")]
        [ApiMember(Name = "RecordTypeNumberingIsManual", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> NumberingIsManual
        {
            get
            {
                _numberingIsManual = this.setPropertyValue<TrimProperty<bool>>(_numberingIsManual, PropertyIds.RecordTypeNumberingIsManual); return _numberingIsManual;
            }

            set { _numberingIsManual = value; }
        }

        /// <summary>
        /// Enum wrapper over NumberingMethods. The docs list its names as the allowed strings.
        /// </summary>
        private TrimProperty<NumberingMethods> _numberMethod;
        [DataMember(Name = "RecordTypeNumberMethod")]
        [ApiAllowableValues("RecordTypeNumberMethod", typeof(NumberingMethods))]
        [ApiMember(Name = "RecordTypeNumberMethod", DataType = "string", IsRequired = false)]
        public TrimProperty<NumberingMethods> NumberMethod
        {
            get
            {
                _numberMethod = this.setPropertyValue<TrimProperty<NumberingMethods>>(_numberMethod, PropertyIds.RecordTypeNumberMethod); return _numberMethod;
            }

            set { _numberMethod = value; }
        }

        /// <summary>
        /// String wrapper. The pattern text is not parsed or checked in this class.
        /// </summary>
        private TrimStringProperty _numberPattern;
        [DataMember(Name = "RecordTypeNumberPattern")]
        [ApiMember(Name = "RecordTypeNumberPattern", DataType = "string", IsRequired = false)]
        public TrimStringProperty NumberPattern
        {
            get
            {
                _numberPattern = this.setPropertyValue<TrimStringProperty>(_numberPattern, PropertyIds.RecordTypeNumberPattern); return _numberPattern;
            }

            set { _numberPattern = value; }
        }

        /// <summary>
        /// Enum wrapper over OldVersionPurgeOptions in the version-handling group.
        /// </summary>
        private TrimProperty<OldVersionPurgeOptions> _oldVersionPurgeStyle;
        [DataMember(Name = "RecordTypeOldVersionPurgeStyle")]
        [ApiAllowableValues("RecordTypeOldVersionPurgeStyle", typeof(OldVersionPurgeOptions))]
        [ApiMember(Name = "RecordTypeOldVersionPurgeStyle", DataType = "string", IsRequired = false)]
        public TrimProperty<OldVersionPurgeOptions> OldVersionPurgeStyle
        {
            get
            {
                _oldVersionPurgeStyle = this.setPropertyValue<TrimProperty<OldVersionPurgeOptions>>(_oldVersionPurgeStyle, PropertyIds.RecordTypeOldVersionPurgeStyle); return _oldVersionPurgeStyle;
            }

            set { _oldVersionPurgeStyle = value; }
        }

        /// <summary>
        /// LocationRef reference read through its own key.
        /// </summary>
        private LocationRef _ownerLocation;
        [DataMember(Name = "RecordTypeOwnerLocation")]
        [ApiMember(Name = "RecordTypeOwnerLocation", DataType = "object", IsRequired = false)]
        public LocationRef OwnerLocation
        {
            get
            {
                _ownerLocation = this.setPropertyValue<LocationRef>(_ownerLocation, PropertyIds.RecordTypeOwnerLocation); return _ownerLocation;
            }

            set { _ownerLocation = value; }
        }

        /// <summary>
        /// String wrapper in the part group. Its content is not checked here.
        /// </summary>
        private TrimStringProperty _partSeparator;
        [DataMember(Name = "RecordTypePartSeparator")]
        [ApiMember(Name = "RecordTypePartSeparator", DataType = "string", IsRequired = false)]
        public TrimStringProperty PartSeparator
        {
            get
            {
                _partSeparator = this.setPropertyValue<TrimStringProperty>(_partSeparator, PropertyIds.RecordTypePartSeparator); return _partSeparator;
            }

            set { _partSeparator = value; }
        }

        /// <summary>
        /// StorePoolRef reference, shown as an object in the docs.
        /// </summary>
        private StorePoolRef _pool;
        [DataMember(Name = "RecordTypePool")]
        [ApiMember(Name = "RecordTypePool", DataType = "object", IsRequired = false)]
        public StorePoolRef Pool
        {
            get
            {
                _pool = this.setPropertyValue<StorePoolRef>(_pool, PropertyIds.RecordTypePool); return _pool;
            }

            set { _pool = value; }
        }

        /// <summary>
        /// Boolean wrapper following the standard pattern.
        /// </summary>
        private TrimProperty<bool> _preserveRevisions;
        [DataMember(Name = "RecordTypePreserveRevisions")]
        [ApiMember(Name = "RecordTypePreserveRevisions", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PreserveRevisions
        {
            get
            {
                _preserveRevisions = this.setPropertyValue<TrimProperty<bool>>(_preserveRevisions, PropertyIds.RecordTypePreserveRevisions); return _preserveRevisions;
            }

            set { _preserveRevisions = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is not linked here to RetentionSchedule or Disposition.
        /// </summary>
        private TrimProperty<bool> _preventDispChangeIfNoSchedule;
        [DataMember(Name = "RecordTypePreventDispChangeIfNoSchedule")]
        [ApiMember(Name = "RecordTypePreventDispChangeIfNoSchedule", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PreventDispChangeIfNoSchedule
        {
            get
            {
                _preventDispChangeIfNoSchedule = this.setPropertyValue<TrimProperty<bool>>(_preventDispChangeIfNoSchedule, PropertyIds.RecordTypePreventDispChangeIfNoSchedule); return _preventDispChangeIfNoSchedule;
            }

            set { _preventDispChangeIfNoSchedule = value; }
        }

        /// <summary>
        /// Shares its name with the PsoActionType enum. As with the Eso members, typeof and the
        /// generic argument resolve to the type.
        /// </summary>
        private TrimProperty<PsoActionType> _psoActionType;
        [DataMember(Name = "RecordTypePsoActionType")]
        [ApiAllowableValues("RecordTypePsoActionType", typeof(PsoActionType))]
        [ApiMember(Name = "RecordTypePsoActionType", DataType = "string", IsRequired = false)]
        public TrimProperty<PsoActionType> PsoActionType
        {
            get
            {
                _psoActionType = this.setPropertyValue<TrimProperty<PsoActionType>>(_psoActionType, PropertyIds.RecordTypePsoActionType); return _psoActionType;
            }

            set { _psoActionType = value; }
        }

        /// <summary>
        /// RecordTypeRef reference, like NumberFromType. It has its own field and key.
        /// </summary>
        private RecordTypeRef _psoBoxRTY;
        [DataMember(Name = "RecordTypePsoBoxRTY")]
        [ApiMember(Name = "RecordTypePsoBoxRTY", DataType = "object", IsRequired = false)]
        public RecordTypeRef PsoBoxRTY
        {
            get
            {
                _psoBoxRTY = this.setPropertyValue<RecordTypeRef>(_psoBoxRTY, PropertyIds.RecordTypePsoBoxRTY); return _psoBoxRTY;
            }

            set { _psoBoxRTY = value; }
        }

        /// <summary>
        /// Property and enum share the name PsoDateType. The typeof in the attribute resolves to
        /// the enum.
        /// </summary>
        private TrimProperty<PsoDateType> _psoDateType;
        [DataMember(Name = "RecordTypePsoDateType")]
        [ApiAllowableValues("RecordTypePsoDateType", typeof(PsoDateType))]
        [ApiMember(Name = "RecordTypePsoDateType", DataType = "string", IsRequired = false)]
        public TrimProperty<PsoDateType> PsoDateType
        {
            get
            {
                _psoDateType = this.setPropertyValue<TrimProperty<PsoDateType>>(_psoDateType, PropertyIds.RecordTypePsoDateType); return _psoDateType;
            }

            set { _psoDateType = value; }
        }

        /// <summary>
        /// Boolean wrapper in the Pso group. The other Pso members are not gated on it here.
        /// </summary>
        private TrimProperty<bool> _psoEnable;
        [DataMember(Name = "RecordTypePsoEnable")]
        [ApiMember(Name = "RecordTypePsoEnable", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PsoEnable
        {
            get
            {
                _psoEnable = this.setPropertyValue<TrimProperty<bool>>(_psoEnable, PropertyIds.RecordTypePsoEnable); return _psoEnable;
            }

            set { _psoEnable = value; }
        }

        /// <summary>
        /// Integer wrapper. It is paired in name with PsoYears, but each is stored separately.
        /// </summary>
        private TrimProperty<int> _psoMonths;
        [DataMember(Name = "RecordTypePsoMonths")]
        [ApiMember(Name = "RecordTypePsoMonths", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> PsoMonths
        {
            get
            {
                _psoMonths = this.setPropertyValue<TrimProperty<int>>(_psoMonths, PropertyIds.RecordTypePsoMonths); return _psoMonths;
            }

            set { _psoMonths = value; }
        }

        /// <summary>
        /// LocationRef reference in the Pso group.
        /// </summary>
        private LocationRef _psoNewHomeLoc;
        [DataMember(Name = "RecordTypePsoNewHomeLoc")]
        [ApiMember(Name = "RecordTypePsoNewHomeLoc", DataType = "object", IsRequired = false)]
        public LocationRef PsoNewHomeLoc
        {
            get
            {
                _psoNewHomeLoc = this.setPropertyValue<LocationRef>(_psoNewHomeLoc, PropertyIds.RecordTypePsoNewHomeLoc); return _psoNewHomeLoc;
            }

            set { _psoNewHomeLoc = value; }
        }

        /// <summary>
        /// Integer wrapper with no bounds check in this class.
        /// </summary>
        private TrimProperty<int> _psoYears;
        [DataMember(Name = "RecordTypePsoYears")]
        [ApiMember(Name = "RecordTypePsoYears", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> PsoYears
        {
            get
            {
                _psoYears = this.setPropertyValue<TrimProperty<int>>(_psoYears, PropertyIds.RecordTypePsoYears); return _psoYears;
            }

            set { _psoYears = value; }
        }

        /// <summary>
        /// Boolean wrapper in the version-handling group. It is independent of
        /// OldVersionPurgeStyle.
        /// </summary>
        private TrimProperty<bool> _purgePreviousVersion;
        [DataMember(Name = "RecordTypePurgePreviousVersion")]
        [ApiMember(Name = "RecordTypePurgePreviousVersion", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PurgePreviousVersion
        {
            get
            {
                _purgePreviousVersion = this.setPropertyValue<TrimProperty<bool>>(_purgePreviousVersion, PropertyIds.RecordTypePurgePreviousVersion); return _purgePreviousVersion;
            }

            set { _purgePreviousVersion = value; }
        }

        /// <summary>
        /// Boolean wrapper following the standard pattern.
        /// </summary>
        private TrimProperty<bool> _resetAtYearEnd;
        [DataMember(Name = "RecordTypeResetAtYearEnd")]
        [ApiMember(Name = "RecordTypeResetAtYearEnd", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ResetAtYearEnd
        {
            get
            {
                _resetAtYearEnd = this.setPropertyValue<TrimProperty<bool>>(_resetAtYearEnd, PropertyIds.RecordTypeResetAtYearEnd); return _resetAtYearEnd;
            }

            set { _resetAtYearEnd = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeRestrictExtractAndPrint.
        /// </summary>
        private TrimProperty<bool> _restrictExtractAndPrint;
        [DataMember(Name = "RecordTypeRestrictExtractAndPrint")]
        [ApiMember(Name = "RecordTypeRestrictExtractAndPrint", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RestrictExtractAndPrint
        {
            get
            {
                _restrictExtractAndPrint = this.setPropertyValue<TrimProperty<bool>>(_restrictExtractAndPrint, PropertyIds.RecordTypeRestrictExtractAndPrint); return _restrictExtractAndPrint;
            }

            set { _restrictExtractAndPrint = value; }
        }

        /// <summary>
        /// ScheduleRef reference. It is not tied in this class to UseRetention.
        /// </summary>
        private ScheduleRef _retentionSchedule;
        [DataMember(Name = "RecordTypeRetentionSchedule")]
        [ApiMember(Name = "RecordTypeRetentionSchedule", DataType = "object", IsRequired = false)]
        public ScheduleRef RetentionSchedule
        {
            get
            {
                _retentionSchedule = this.setPropertyValue<ScheduleRef>(_retentionSchedule, PropertyIds.RecordTypeRetentionSchedule); return _retentionSchedule;
            }

            set { _retentionSchedule = value; }
        }

        /// <summary>
        /// Integer wrapper among the reminder-day counts.
        /// </summary>
        private TrimProperty<int> _reviewerReminderDays;
        [DataMember(Name = "RecordTypeReviewerReminderDays")]
        [ApiMember(Name = "RecordTypeReviewerReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ReviewerReminderDays
        {
            get
            {
                _reviewerReminderDays = this.setPropertyValue<TrimProperty<int>>(_reviewerReminderDays, PropertyIds.RecordTypeReviewerReminderDays); return _reviewerReminderDays;
            }

            set { _reviewerReminderDays = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is separate from NeedsReviewProcess.
        /// </summary>
        private TrimProperty<bool> _reviewersCanEdit;
        [DataMember(Name = "RecordTypeReviewersCanEdit")]
        [ApiMember(Name = "RecordTypeReviewersCanEdit", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ReviewersCanEdit
        {
            get
            {
                _reviewersCanEdit = this.setPropertyValue<TrimProperty<bool>>(_reviewersCanEdit, PropertyIds.RecordTypeReviewersCanEdit); return _reviewersCanEdit;
            }

            set { _reviewersCanEdit = value; }
        }

        /// <summary>
        /// RecordTypeRef reference at the head of the Sap group.
        /// </summary>
        private RecordTypeRef _sapContainerRecordType;
        [DataMember(Name = "RecordTypeSapContainerRecordType")]
        [ApiMember(Name = "RecordTypeSapContainerRecordType", DataType = "object", IsRequired = false)]
        public RecordTypeRef SapContainerRecordType
        {
            get
            {
                _sapContainerRecordType = this.setPropertyValue<RecordTypeRef>(_sapContainerRecordType, PropertyIds.RecordTypeSapContainerRecordType); return _sapContainerRecordType;
            }

            set { _sapContainerRecordType = value; }
        }

        /// <summary>
        /// Boolean wrapper in the Sap group.
        /// </summary>
        private TrimProperty<bool> _sapCreateContact;
        [DataMember(Name = "RecordTypeSapCreateContact")]
        [ApiMember(Name = "RecordTypeSapCreateContact", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SapCreateContact
        {
            get
            {
                _sapCreateContact = this.setPropertyValue<TrimProperty<bool>>(_sapCreateContact, PropertyIds.RecordTypeSapCreateContact); return _sapCreateContact;
            }

            set { _sapCreateContact = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is not tied here to SapContainerRecordType.
        /// </summary>
        private TrimProperty<bool> _sapCreateContainers;
        [DataMember(Name = "RecordTypeSapCreateContainers")]
        [ApiMember(Name = "RecordTypeSapCreateContainers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SapCreateContainers
        {
            get
            {
                _sapCreateContainers = this.setPropertyValue<TrimProperty<bool>>(_sapCreateContainers, PropertyIds.RecordTypeSapCreateContainers); return _sapCreateContainers;
            }

            set { _sapCreateContainers = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is independent of SapUseCountryCode.
        /// </summary>
        private TrimProperty<bool> _sapCreateCountries;
        [DataMember(Name = "RecordTypeSapCreateCountries")]
        [ApiMember(Name = "RecordTypeSapCreateCountries", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SapCreateCountries
        {
            get
            {
                _sapCreateCountries = this.setPropertyValue<TrimProperty<bool>>(_sapCreateCountries, PropertyIds.RecordTypeSapCreateCountries); return _sapCreateCountries;
            }

            set { _sapCreateCountries = value; }
        }

        /// <summary>
        /// Boolean wrapper in the Sap group.
        /// </summary>
        private TrimProperty<bool> _sapCreateCreatorLoc;
        [DataMember(Name = "RecordTypeSapCreateCreatorLoc")]
        [ApiMember(Name = "RecordTypeSapCreateCreatorLoc", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SapCreateCreatorLoc
        {
            get
            {
                _sapCreateCreatorLoc = this.setPropertyValue<TrimProperty<bool>>(_sapCreateCreatorLoc, PropertyIds.RecordTypeSapCreateCreatorLoc); return _sapCreateCreatorLoc;
            }

            set { _sapCreateCreatorLoc = value; }
        }

        /// <summary>
        /// Separate from SapUseDeleteDate. Both are independent boolean wrappers.
        /// </summary>
        private TrimProperty<bool> _sapForceDeleteDate;
        [DataMember(Name = "RecordTypeSapForceDeleteDate")]
        [ApiMember(Name = "RecordTypeSapForceDeleteDate", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SapForceDeleteDate
        {
            get
            {
                _sapForceDeleteDate = this.setPropertyValue<TrimProperty<bool>>(_sapForceDeleteDate, PropertyIds.RecordTypeSapForceDeleteDate); return _sapForceDeleteDate;
            }

            set { _sapForceDeleteDate = value; }
        }

        /// <summary>
        /// String wrapper stored as supplied.
        /// </summary>
        private TrimStringProperty _sapRepositoryId;
        [DataMember(Name = "RecordTypeSapRepositoryId")]
        [ApiMember(Name = "RecordTypeSapRepositoryId", DataType = "string", IsRequired = false)]
        public TrimStringProperty SapRepositoryId
        {
            get
            {
                _sapRepositoryId = this.setPropertyValue<TrimStringProperty>(_sapRepositoryId, PropertyIds.RecordTypeSapRepositoryId); return _sapRepositoryId;
            }

            set { _sapRepositoryId = value; }
        }

        /// <summary>
        /// String wrapper. The template text is not interpreted in this class.
        /// </summary>
        private TrimStringProperty _sapTitleTemplate;
        [DataMember(Name = "RecordTypeSapTitleTemplate")]
        [ApiMember(Name = "RecordTypeSapTitleTemplate", DataType = "string", IsRequired = false)]
        public TrimStringProperty SapTitleTemplate
        {
            get
            {
                _sapTitleTemplate = this.setPropertyValue<TrimStringProperty>(_sapTitleTemplate, PropertyIds.RecordTypeSapTitleTemplate); return _sapTitleTemplate;
            }

            set { _sapTitleTemplate = value; }
        }

        /// <summary>
        /// Second template string, with its own field and key, distinct from SapTitleTemplate.
        /// </summary>
        private TrimStringProperty _sapTitleTemplateKS;
        [DataMember(Name = "RecordTypeSapTitleTemplateKS")]
        [ApiMember(Name = "RecordTypeSapTitleTemplateKS", DataType = "string", IsRequired = false)]
        public TrimStringProperty SapTitleTemplateKS
        {
            get
            {
                _sapTitleTemplateKS = this.setPropertyValue<TrimStringProperty>(_sapTitleTemplateKS, PropertyIds.RecordTypeSapTitleTemplateKS); return _sapTitleTemplateKS;
            }

            set { _sapTitleTemplateKS = value; }
        }
        /// <summary>
        /// Boolean wrapper in the Sap group.
        /// </summary>
        private TrimProperty<bool> _sapUseCountryCode;
        [DataMember(Name = "RecordTypeSapUseCountryCode")]
        [ApiMember(Name = "RecordTypeSapUseCountryCode", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SapUseCountryCode
        {
            get
            {
                _sapUseCountryCode = this.setPropertyValue<TrimProperty<bool>>(_sapUseCountryCode, PropertyIds.RecordTypeSapUseCountryCode); return _sapUseCountryCode;
            }

            set { _sapUseCountryCode = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeSapUseDeleteDate.
        /// </summary>
        private TrimProperty<bool> _sapUseDeleteDate;
        [DataMember(Name = "RecordTypeSapUseDeleteDate")]
        [ApiMember(Name = "RecordTypeSapUseDeleteDate", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SapUseDeleteDate
        {
            get
            {
                _sapUseDeleteDate = this.setPropertyValue<TrimProperty<bool>>(_sapUseDeleteDate, PropertyIds.RecordTypeSapUseDeleteDate); return _sapUseDeleteDate;
            }

            set { _sapUseDeleteDate = value; }
        }

        /// <summary>
        /// Marked with the GET verb in its ApiMember. Otherwise it is a standard boolean wrapper.
        /// </summary>
        private TrimProperty<bool> _secCompliant;
        [DataMember(Name = "RecordTypeSecCompliant")]
        [ApiMember(Name = "RecordTypeSecCompliant", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> SecCompliant
        {
            get
            {
                _secCompliant = this.setPropertyValue<TrimProperty<bool>>(_secCompliant, PropertyIds.RecordTypeSecCompliant); return _secCompliant;
            }

            set { _secCompliant = value; }
        }

        /// <summary>
        /// Boolean wrapper following the standard pattern.
        /// </summary>
        private TrimProperty<bool> _setDueDateFromActions;
        [DataMember(Name = "RecordTypeSetDueDateFromActions")]
        [ApiMember(Name = "RecordTypeSetDueDateFromActions", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SetDueDateFromActions
        {
            get
            {
                _setDueDateFromActions = this.setPropertyValue<TrimProperty<bool>>(_setDueDateFromActions, PropertyIds.RecordTypeSetDueDateFromActions); return _setDueDateFromActions;
            }

            set { _setDueDateFromActions = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeSetLastActionOnView.
        /// </summary>
        private TrimProperty<bool> _setLastActionOnView;
        [DataMember(Name = "RecordTypeSetLastActionOnView")]
        [ApiMember(Name = "RecordTypeSetLastActionOnView", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SetLastActionOnView
        {
            get
            {
                _setLastActionOnView = this.setPropertyValue<TrimProperty<bool>>(_setLastActionOnView, PropertyIds.RecordTypeSetLastActionOnView); return _setLastActionOnView;
            }

            set { _setLastActionOnView = value; }
        }

        /// <summary>
        /// A string wrapper, not an enum, so any text is accepted here.
        /// </summary>
        private TrimStringProperty _sortOrder;
        [DataMember(Name = "RecordTypeSortOrder")]
        [ApiMember(Name = "RecordTypeSortOrder", DataType = "string", IsRequired = false)]
        public TrimStringProperty SortOrder
        {
            get
            {
                _sortOrder = this.setPropertyValue<TrimStringProperty>(_sortOrder, PropertyIds.RecordTypeSortOrder); return _sortOrder;
            }

            set { _sortOrder = value; }
        }

        /// <summary>
        /// WorkflowTemplateRef reference, shown as an object in the docs.
        /// </summary>
        private WorkflowTemplateRef _startupTemplate;
        [DataMember(Name = "RecordTypeStartupTemplate")]
        [ApiMember(Name = "RecordTypeStartupTemplate", DataType = "object", IsRequired = false)]
        public WorkflowTemplateRef StartupTemplate
        {
            get
            {
                _startupTemplate = this.setPropertyValue<WorkflowTemplateRef>(_startupTemplate, PropertyIds.RecordTypeStartupTemplate); return _startupTemplate;
            }

            set { _startupTemplate = value; }
        }

        /// <summary>
        /// Enum wrapper over UseStoreType, and the last member marked with the GET verb in its
        /// ApiMember.
        /// </summary>
        private TrimProperty<UseStoreType> _storeType;
        [DataMember(Name = "RecordTypeStoreType")]
        [ApiAllowableValues("RecordTypeStoreType", typeof(UseStoreType))]
        [ApiMember(Name = "RecordTypeStoreType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<UseStoreType> StoreType
        {
            get
            {
                _storeType = this.setPropertyValue<TrimProperty<UseStoreType>>(_storeType, PropertyIds.RecordTypeStoreType); return _storeType;
            }

            set { _storeType = value; }
        }

        /// <summary>
        /// Boolean wrapper following the standard pattern.
        /// </summary>
        private TrimProperty<bool> _suppressContentIndexing;
        [DataMember(Name = "RecordTypeSuppressContentIndexing")]
        [ApiMember(Name = "RecordTypeSuppressContentIndexing", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SuppressContentIndexing
        {
            get
            {
                _suppressContentIndexing = this.setPropertyValue<TrimProperty<bool>>(_suppressContentIndexing, PropertyIds.RecordTypeSuppressContentIndexing); return _suppressContentIndexing;
            }

            set { _suppressContentIndexing = value; }
        }

        /// <summary>
        /// Enum wrapper over TitlingMethods. It is not checked against the free-text title flags.
        /// </summary>
        private TrimProperty<TitlingMethods> _titlingMethod;
        [DataMember(Name = "RecordTypeTitlingMethod")]
        [ApiAllowableValues("RecordTypeTitlingMethod", typeof(TitlingMethods))]
        [ApiMember(Name = "RecordTypeTitlingMethod", DataType = "string", IsRequired = false)]
        public TrimProperty<TitlingMethods> TitlingMethod
        {
            get
            {
                _titlingMethod = this.setPropertyValue<TrimProperty<TitlingMethods>>(_titlingMethod, PropertyIds.RecordTypeTitlingMethod); return _titlingMethod;
            }

            set { _titlingMethod = value; }
        }

        /// <summary>
        /// Enum wrapper over Icons. The docs list the enum names rather than numbers.
        /// </summary>
        private TrimProperty<Icons> _trimIconId;
        [DataMember(Name = "RecordTypeTrimIconId")]
        [ApiAllowableValues("RecordTypeTrimIconId", typeof(Icons))]
        [ApiMember(Name = "RecordTypeTrimIconId", DataType = "string", IsRequired = false)]
        public TrimProperty<Icons> TrimIconId
        {
            get
            {
                _trimIconId = this.setPropertyValue<TrimProperty<Icons>>(_trimIconId, PropertyIds.RecordTypeTrimIconId); return _trimIconId;
            }

            set { _trimIconId = value; }
        }

        /// <summary>
        /// Boolean wrapper keyed by PropertyIds.RecordTypeUseCensus.
        /// </summary>
        private TrimProperty<bool> _useCensus;
        [DataMember(Name = "RecordTypeUseCensus")]
        [ApiMember(Name = "RecordTypeUseCensus", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseCensus
        {
            get
            {
                _useCensus = this.setPropertyValue<TrimProperty<bool>>(_useCensus, PropertyIds.RecordTypeUseCensus); return _useCensus;
            }

            set { _useCensus = value; }
        }

        /// <summary>
        /// Boolean wrapper in the part group.
        /// </summary>
        private TrimProperty<bool> _usePartNumber;
        [DataMember(Name = "RecordTypeUsePartNumber")]
        [ApiMember(Name = "RecordTypeUsePartNumber", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UsePartNumber
        {
            get
            {
                _usePartNumber = this.setPropertyValue<TrimProperty<bool>>(_usePartNumber, PropertyIds.RecordTypeUsePartNumber); return _usePartNumber;
            }

            set { _usePartNumber = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is stored apart from RetentionSchedule.
        /// </summary>
        private TrimProperty<bool> _useRetention;
        [DataMember(Name = "RecordTypeUseRetention")]
        [ApiMember(Name = "RecordTypeUseRetention", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseRetention
        {
            get
            {
                _useRetention = this.setPropertyValue<TrimProperty<bool>>(_useRetention, PropertyIds.RecordTypeUseRetention); return _useRetention;
            }

            set { _useRetention = value; }
        }

        /// <summary>
        /// Enum wrapper over RecordBehaviour.
        /// </summary>
        private TrimProperty<RecordBehaviour> _usualBehaviour;
        [DataMember(Name = "RecordTypeUsualBehaviour")]
        [ApiAllowableValues("RecordTypeUsualBehaviour", typeof(RecordBehaviour))]
        [ApiMember(Name = "RecordTypeUsualBehaviour", DataType = "string", IsRequired = false)]
        public TrimProperty<RecordBehaviour> UsualBehaviour
        {
            get
            {
                _usualBehaviour = this.setPropertyValue<TrimProperty<RecordBehaviour>>(_usualBehaviour, PropertyIds.RecordTypeUsualBehaviour); return _usualBehaviour;
            }

            set { _usualBehaviour = value; }
        }

        /// <summary>
        /// Boolean wrapper in the version-handling group.
        /// </summary>
        private TrimProperty<bool> _versionNumbering;
        [DataMember(Name = "RecordTypeVersionNumbering")]
        [ApiMember(Name = "RecordTypeVersionNumbering", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> VersionNumbering
        {
            get
            {
                _versionNumbering = this.setPropertyValue<TrimProperty<bool>>(_versionNumbering, PropertyIds.RecordTypeVersionNumbering); return _versionNumbering;
            }

            set { _versionNumbering = value; }
        }

        /// <summary>
        /// Boolean wrapper. It is not tied here to DefaultSeries.
        /// </summary>
        private TrimProperty<bool> _withinSeries;
        [DataMember(Name = "RecordTypeWithinSeries")]
        [ApiMember(Name = "RecordTypeWithinSeries", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> WithinSeries
        {
            get
            {
                _withinSeries = this.setPropertyValue<TrimProperty<bool>>(_withinSeries, PropertyIds.RecordTypeWithinSeries); return _withinSeries;
            }

            set { _withinSeries = value; }
        }

        /// <summary>
        /// Last property in the class, an enum wrapper over XdmsSystem. Its read passes
        /// PropertyIds.RecordTypeXdmsSystemName to setPropertyValue and keeps the result, like the
        /// rest of the region.
        /// </summary>
        private TrimProperty<XdmsSystem> _xdmsSystemName;
        [DataMember(Name = "RecordTypeXdmsSystemName")]
        [ApiAllowableValues("RecordTypeXdmsSystemName", typeof(XdmsSystem))]
        [ApiMember(Name = "RecordTypeXdmsSystemName", DataType = "string", IsRequired = false)]
        public TrimProperty<XdmsSystem> XdmsSystemName
        {
            get
            {
                _xdmsSystemName = this.setPropertyValue<TrimProperty<XdmsSystem>>(_xdmsSystemName, PropertyIds.RecordTypeXdmsSystemName); return _xdmsSystemName;
            }

            set { _xdmsSystemName = value; }
        }
        #endregion

    }
}
