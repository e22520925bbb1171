/*
 * Models a record type as a ServiceStack data contract. The class derives from TrimMainObjectRef
 * and reports BaseObjectTypes.RecordType through its getTrimType override. Each setting pairs a
 * private backing field with a public property. The getter passes the field and a lookup key to
 * the inherited setPropertyValue, writes the result back into the field and returns it; the setter
 * stores its value untouched. A few early properties use string-literal keys and the rest use
 * PropertyIds members, while DataMember names fix the serialized names and ApiMember and
 * ApiAllowableValues describe members in ServiceStack's metadata.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// As a DataContract, only members marked DataMember are serialized by data-contract
    /// serializers; none of the private backing fields carry that attribute, so values leave and
    /// enter an instance only through the public properties and their accessors.
    /// </summary>
    [DataContract]
    public class RecordTypeRef
        : TrimMainObjectRef
    {
        /// <summary>
        /// Protected hook that TrimMainObjectRef requires of each subclass; here it returns a
        /// constant, so the answer never depends on any property value stored on the instance.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordType; 
        }

        #region AccessControlList

        /// <summary>
        /// Backing field for the access control list; it starts at its type's default and is
        /// overwritten with whatever setPropertyValue returns on each read, so a value assigned
        /// through the setter is what the next read hands to setPropertyValue.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        /// <summary>
        /// The wire name is exactly AccessControlList, without the RecordType prefix that most
        /// members below carry, and no ApiMember attribute is applied, so this member is absent
        /// from the API metadata.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList
        {
            // Each read calls setPropertyValue with the current field and the literal key
            // "AccessControlList", then stores the result before returning it. Reading can
            // therefore change the stored field, and serializing the object, which reads every
            // DataMember, triggers this call as well.
            get { _accessControlList = setPropertyValue(_accessControlList, "AccessControlList"); return _accessControlList; }
            // Unlike the getter, the setter skips setPropertyValue, so deserialization and direct
            // assignment place the value in the field exactly as given; any processing happens
            // only on the next read.
            set { _accessControlList = value; }
        }

        #endregion;

        #region AllowedAccessControls

        /// <summary>
        /// Plain string array rather than a Trim wrapper, so the field is null on a new instance;
        /// the first read therefore calls setPropertyValue(null, "AllowedAccessControls").
        /// </summary>
        private string[] _allowedAccessControls;
        /// <summary>
        /// The wire name and the getter's key are both the literal AllowedAccessControls; because
        /// both are strings rather than compile-time members, renaming the property changes neither
        /// of them.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls
        {
            // Same read-through pattern as AccessControlList: the returned array replaces the
            // field before it is returned, so callers receive whatever setPropertyValue produced,
            // not necessarily the array that was last assigned.
            get { _allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; }
            set { _allowedAccessControls = value; }
        }

        #endregion;

        #region AccessControl
        /// <summary>
        /// String-valued setting whose serialized name and lookup key differ: it is written as
        /// RecordTypeAccessControl, but the getter looks it up with the unprefixed literal
        /// "AccessControl". The two must be edited separately.
        /// </summary>
        private TrimStringProperty _accessControl;
        [DataMember(Name = "RecordTypeAccessControl")]
        public TrimStringProperty AccessControl
        {
            // The key here is a string, not a PropertyIds member, so a misspelt key would still
            // compile; only the code behind setPropertyValue sees it.
            get { _accessControl = setPropertyValue(_accessControl, "AccessControl"); return _accessControl; }
            set { _accessControl = value; }
        }
        #endregion
      
        #region ActiveFrom
        /// <summary>
        /// Start of the active period, typed TrimDateTime; it is serialized as RecordTypeActiveFrom
        /// while the getter passes the literal "ActiveFrom".
        /// </summary>
        private TrimDateTime _activeFrom;
        [DataMember(Name = "RecordTypeActiveFrom")]
        public TrimDateTime ActiveFrom
        {
            // The read-through happens on every access, not only the first, so code that reads
            // ActiveFrom in a loop calls setPropertyValue once per iteration.
            get { _activeFrom = setPropertyValue(_activeFrom, "ActiveFrom"); return _activeFrom; }
            set { _activeFrom = value; }
        }
        #endregion
      
        #region ActiveTo
        /// <summary>
        /// End of the active period, following the same scheme as ActiveFrom: prefixed wire name
        /// RecordTypeActiveTo and unprefixed string key "ActiveTo". No check relates it to
        /// ActiveFrom, so an end before the start is stored as given.
        /// </summary>
        private TrimDateTime _activeTo;
        [DataMember(Name = "RecordTypeActiveTo")]
        public TrimDateTime ActiveTo
        {
            get { _activeTo = setPropertyValue(_activeTo, "ActiveTo"); return _activeTo; }
            set { _activeTo = value; }
        }
        #endregion
      
        #region ActiveDescription
        /// <summary>
        /// Text form of the active state, held as TrimStringProperty; like the other string-keyed
        /// members in this block it has no ApiMember attribute and does not appear in the API
        /// metadata.
        /// </summary>
        private TrimStringProperty _activeDescription;
        [DataMember(Name = "RecordTypeActiveDescription")]
        public TrimStringProperty ActiveDescription
        {
            // Computed nowhere in this class: ActiveDescription is not derived from ActiveFrom,
            // ActiveTo or IsActive here, but read through setPropertyValue under its own key like
            // any other member.
            get { _activeDescription = setPropertyValue(_activeDescription, "ActiveDescription"); return _activeDescription; }
            set { _activeDescription = value; }
        }
        #endregion
      
        #region IsActive
        /// <summary>
        /// Boolean active flag wrapped in TrimProperty&lt;bool&gt;; it is the last member keyed by
        /// a string literal, since every getter from AccessExclusions onward passes a PropertyIds
        /// member instead.
        /// </summary>
        private TrimProperty<bool> _isActive;
        [DataMember(Name = "RecordTypeIsActive")]
        public TrimProperty<bool> IsActive
        {
            // Callers receive the wrapper object rather than a bare bool, so the flag has to be
            // read through TrimProperty<bool>.
            get { _isActive = setPropertyValue(_isActive, "IsActive"); return _isActive; }
            set { _isActive = value; }
        }
        #endregion
      
        #region AccessExclusions
        /// <summary>
        /// First member keyed by a PropertyIds value, here RecordTypeAccessExclusions, whose name
        /// matches both the DataMember name and the ApiMember name, so all three stay aligned.
        /// </summary>
        private TrimStringProperty _accessExclusions;
        /// <summary>
        /// The ApiMember below sets Verb to GET, which ServiceStack's metadata uses to list the
        /// member for GET only. Members whose ApiMember omits Verb are not narrowed this way.
        /// </summary>
        [DataMember(Name = "RecordTypeAccessExclusions")]
        [ApiMember(Name = "RecordTypeAccessExclusions", Verb = "GET", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty AccessExclusions
        {
            // With a PropertyIds key, a misspelt or removed id fails at compile time, unlike the
            // string-keyed members above.
            get { _accessExclusions = setPropertyValue(_accessExclusions, PropertyIds.RecordTypeAccessExclusions); return _accessExclusions; }
            set { _accessExclusions = value; }
        }
        #endregion
      
        #region AcknowledgeRequests
        /// <summary>
        /// Boolean wrapped in TrimProperty&lt;bool&gt;, documented as DataType boolean and keyed by
        /// PropertyIds.RecordTypeAcknowledgeRequests.
        /// </summary>
        private TrimProperty<bool> _acknowledgeRequests;
        [DataMember(Name = "RecordTypeAcknowledgeRequests")]
        [ApiMember(Name = "RecordTypeAcknowledgeRequests", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AcknowledgeRequests
        {
            get { _acknowledgeRequests = setPropertyValue(_acknowledgeRequests, PropertyIds.RecordTypeAcknowledgeRequests); return _acknowledgeRequests; }
            set { _acknowledgeRequests = value; }
        }
        #endregion
      
        #region AddContentsWhenClosed
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAddContentsWhenClosed; its ApiMember gives no
        /// Verb, so the metadata does not tie it to one HTTP verb.
        /// </summary>
        private TrimProperty<bool> _addContentsWhenClosed;
        [DataMember(Name = "RecordTypeAddContentsWhenClosed")]
        [ApiMember(Name = "RecordTypeAddContentsWhenClosed", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AddContentsWhenClosed
        {
            get { _addContentsWhenClosed = setPropertyValue(_addContentsWhenClosed, PropertyIds.RecordTypeAddContentsWhenClosed); return _addContentsWhenClosed; }
            set { _addContentsWhenClosed = value; }
        }
        #endregion
      
        #region AllowBlankFreeTextTitle
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAllowBlankFreeTextTitle; HideFreeTextTitle
        /// further down is read and written independently, and nothing in this class reconciles the
        /// two.
        /// </summary>
        private TrimProperty<bool> _allowBlankFreeTextTitle;
        [DataMember(Name = "RecordTypeAllowBlankFreeTextTitle")]
        [ApiMember(Name = "RecordTypeAllowBlankFreeTextTitle", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AllowBlankFreeTextTitle
        {
            get { _allowBlankFreeTextTitle = setPropertyValue(_allowBlankFreeTextTitle, PropertyIds.RecordTypeAllowBlankFreeTextTitle); return _allowBlankFreeTextTitle; }
            set { _allowBlankFreeTextTitle = value; }
        }
        #endregion
      
        #region AllowMultipleExtensions
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAllowMultipleExtensions; ExtensionLimit below is
        /// a separate integer member, and no accessor here links their values.
        /// </summary>
        private TrimProperty<bool> _allowMultipleExtensions;
        [DataMember(Name = "RecordTypeAllowMultipleExtensions")]
        [ApiMember(Name = "RecordTypeAllowMultipleExtensions", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AllowMultipleExtensions
        {
            get { _allowMultipleExtensions = setPropertyValue(_allowMultipleExtensions, PropertyIds.RecordTypeAllowMultipleExtensions); return _allowMultipleExtensions; }
            set { _allowMultipleExtensions = value; }
        }
        #endregion
      
        #region AllowParts
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAllowParts; the other part settings
        /// (MaximumParts, PartSeparator, UsePartNumber, CompressPartNumber) have their own fields
        /// and keys, and this flag does not gate them in this class.
        /// </summary>
        private TrimProperty<bool> _allowParts;
        [DataMember(Name = "RecordTypeAllowParts")]
        [ApiMember(Name = "RecordTypeAllowParts", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AllowParts
        {
            get { _allowParts = setPropertyValue(_allowParts, PropertyIds.RecordTypeAllowParts); return _allowParts; }
            set { _allowParts = value; }
        }
        #endregion
      
        #region AllowReplace
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAllowReplace, serialized as
        /// RecordTypeAllowReplace and marked optional in the metadata through IsRequired = false.
        /// </summary>
        private TrimProperty<bool> _allowReplace;
        [DataMember(Name = "RecordTypeAllowReplace")]
        [ApiMember(Name = "RecordTypeAllowReplace", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AllowReplace
        {
            get { _allowReplace = setPropertyValue(_allowReplace, PropertyIds.RecordTypeAllowReplace); return _allowReplace; }
            set { _allowReplace = value; }
        }
        #endregion
      
        #region AllowVersions
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAllowVersions; the version-related members
        /// further down (FinalisePreviousVersion, PurgePreviousVersion, OldVersionPurgeStyle,
        /// VersionNumbering) each keep their own backing field.
        /// </summary>
        private TrimProperty<bool> _allowVersions;
        [DataMember(Name = "RecordTypeAllowVersions")]
        [ApiMember(Name = "RecordTypeAllowVersions", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AllowVersions
        {
            get { _allowVersions = setPropertyValue(_allowVersions, PropertyIds.RecordTypeAllowVersions); return _allowVersions; }
            set { _allowVersions = value; }
        }
        #endregion
      
        #region AlwaysAuditSecurityBreaches
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAlwaysAuditSecurityBreaches; the getter returns
        /// the TrimProperty&lt;bool&gt; wrapper, not a bare bool.
        /// </summary>
        private TrimProperty<bool> _alwaysAuditSecurityBreaches;
        [DataMember(Name = "RecordTypeAlwaysAuditSecurityBreaches")]
        [ApiMember(Name = "RecordTypeAlwaysAuditSecurityBreaches", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AlwaysAuditSecurityBreaches
        {
            get { _alwaysAuditSecurityBreaches = setPropertyValue(_alwaysAuditSecurityBreaches, PropertyIds.RecordTypeAlwaysAuditSecurityBreaches); return _alwaysAuditSecurityBreaches; }
            set { _alwaysAuditSecurityBreaches = value; }
        }
        #endregion
      
        #region AnnotateOnly
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAnnotateOnly; AnnotateWhenReadOnly next to it is
        /// an independent flag with a separate field.
        /// </summary>
        private TrimProperty<bool> _annotateOnly;
        [DataMember(Name = "RecordTypeAnnotateOnly")]
        [ApiMember(Name = "RecordTypeAnnotateOnly", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AnnotateOnly
        {
            get { _annotateOnly = setPropertyValue(_annotateOnly, PropertyIds.RecordTypeAnnotateOnly); return _annotateOnly; }
            set { _annotateOnly = value; }
        }
        #endregion
      
        #region AnnotateWhenReadOnly
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAnnotateWhenReadOnly; it is one of several
        /// WhenReadOnly flags, along with ChangeTitleWhenReadOnly and MoveWhenReadOnly, that share
        /// the pattern but not a key.
        /// </summary>
        private TrimProperty<bool> _annotateWhenReadOnly;
        [DataMember(Name = "RecordTypeAnnotateWhenReadOnly")]
        [ApiMember(Name = "RecordTypeAnnotateWhenReadOnly", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AnnotateWhenReadOnly
        {
            get { _annotateWhenReadOnly = setPropertyValue(_annotateWhenReadOnly, PropertyIds.RecordTypeAnnotateWhenReadOnly); return _annotateWhenReadOnly; }
            set { _annotateWhenReadOnly = value; }
        }
        #endregion
      
        #region AuditCreateEventsOffline
        /// <summary>
        /// First of three offline audit flags (create, delete, modify). Each key is built from its
        /// own member name, here PropertyIds.RecordTypeAuditCreateEventsOffline.
        /// </summary>
        private TrimProperty<bool> _auditCreateEventsOffline;
        [DataMember(Name = "RecordTypeAuditCreateEventsOffline")]
        [ApiMember(Name = "RecordTypeAuditCreateEventsOffline", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AuditCreateEventsOffline
        {
            get { _auditCreateEventsOffline = setPropertyValue(_auditCreateEventsOffline, PropertyIds.RecordTypeAuditCreateEventsOffline); return _auditCreateEventsOffline; }
            set { _auditCreateEventsOffline = value; }
        }
        #endregion
      
        #region AuditDeleteEventsOffline
        /// <summary>
        /// Delete counterpart of the offline audit flags, keyed by
        /// PropertyIds.RecordTypeAuditDeleteEventsOffline. Copying a region to add a new member
        /// means changing the field, the key, the DataMember name and the ApiMember name together.
        /// </summary>
        private TrimProperty<bool> _auditDeleteEventsOffline;
        [DataMember(Name = "RecordTypeAuditDeleteEventsOffline")]
        [ApiMember(Name = "RecordTypeAuditDeleteEventsOffline", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AuditDeleteEventsOffline
        {
            // If this getter were left pointing at the create key after copying, it would still
            // compile but would request the create setting, because only the key argument
            // distinguishes these three getters.
            get { _auditDeleteEventsOffline = setPropertyValue(_auditDeleteEventsOffline, PropertyIds.RecordTypeAuditDeleteEventsOffline); return _auditDeleteEventsOffline; }
            set { _auditDeleteEventsOffline = value; }
        }
        #endregion
      
        #region AuditModifyEventsOffline
        /// <summary>
        /// Modify counterpart of the offline audit flags, keyed by
        /// PropertyIds.RecordTypeAuditModifyEventsOffline.
        /// </summary>
        private TrimProperty<bool> _auditModifyEventsOffline;
        [DataMember(Name = "RecordTypeAuditModifyEventsOffline")]
        [ApiMember(Name = "RecordTypeAuditModifyEventsOffline", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AuditModifyEventsOffline
        {
            get { _auditModifyEventsOffline = setPropertyValue(_auditModifyEventsOffline, PropertyIds.RecordTypeAuditModifyEventsOffline); return _auditModifyEventsOffline; }
            set { _auditModifyEventsOffline = value; }
        }
        #endregion
      
        #region AuthorizationMethod
        /// <summary>
        /// Enum-valued setting of type AuthorizationMethods. The ApiMember declares DataType
        /// string, and ApiAllowableValues supplies the names of that enum as the accepted values in
        /// the metadata.
        /// </summary>
        private TrimProperty<AuthorizationMethods> _authorizationMethod;
        [DataMember(Name = "RecordTypeAuthorizationMethod")]
        [ApiAllowableValues("RecordTypeAuthorizationMethod", typeof(AuthorizationMethods))]
        [ApiMember(Name = "RecordTypeAuthorizationMethod", IsRequired = false, DataType = "string" )] 
        public TrimProperty<AuthorizationMethods> AuthorizationMethod
        {
            get { _authorizationMethod = setPropertyValue(_authorizationMethod, PropertyIds.RecordTypeAuthorizationMethod); return _authorizationMethod; }
            set { _authorizationMethod = value; }
        }
        #endregion
      
        #region AuthorizerReminderDays
        /// <summary>
        /// Integer count of days held in TrimProperty&lt;int&gt; and documented as integer; it is
        /// one of several reminder-day members (Editor, Final, Followup, Reviewer), each with its
        /// own key.
        /// </summary>
        private TrimProperty<int> _authorizerReminderDays;
        [DataMember(Name = "RecordTypeAuthorizerReminderDays")]
        [ApiMember(Name = "RecordTypeAuthorizerReminderDays", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> AuthorizerReminderDays
        {
            get { _authorizerReminderDays = setPropertyValue(_authorizerReminderDays, PropertyIds.RecordTypeAuthorizerReminderDays); return _authorizerReminderDays; }
            set { _authorizerReminderDays = value; }
        }
        #endregion
      
        #region AutoFinalize
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeAutoFinalize; FinalisePreviousVersion further
        /// down is a distinct member, spelled with s where this one uses z.
        /// </summary>
        private TrimProperty<bool> _autoFinalize;
        [DataMember(Name = "RecordTypeAutoFinalize")]
        [ApiMember(Name = "RecordTypeAutoFinalize", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AutoFinalize
        {
            get { _autoFinalize = setPropertyValue(_autoFinalize, PropertyIds.RecordTypeAutoFinalize); return _autoFinalize; }
            set { _autoFinalize = value; }
        }
        #endregion
      
        #region AutoRenderOCR
        /// <summary>
        /// Boolean keyed by the PropertyIds member spelled RecordTypeAutoRenderOCR, with the
        /// upper-case suffix kept in the field, property, wire and metadata names.
        /// </summary>
        private TrimProperty<bool> _autoRenderOCR;
        [DataMember(Name = "RecordTypeAutoRenderOCR")]
        [ApiMember(Name = "RecordTypeAutoRenderOCR", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AutoRenderOCR
        {
            get { _autoRenderOCR = setPropertyValue(_autoRenderOCR, PropertyIds.RecordTypeAutoRenderOCR); return _autoRenderOCR; }
            set { _autoRenderOCR = value; }
        }
        #endregion
      
        #region AutoRenderPDF
        /// <summary>
        /// Counterpart of AutoRenderOCR, keyed by PropertyIds.RecordTypeAutoRenderPDF; the two
        /// flags are stored separately and may both be set.
        /// </summary>
        private TrimProperty<bool> _autoRenderPDF;
        [DataMember(Name = "RecordTypeAutoRenderPDF")]
        [ApiMember(Name = "RecordTypeAutoRenderPDF", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> AutoRenderPDF
        {
            get { _autoRenderPDF = setPropertyValue(_autoRenderPDF, PropertyIds.RecordTypeAutoRenderPDF); return _autoRenderPDF; }
            set { _autoRenderPDF = value; }
        }
        #endregion
      
        #region BasicMetadataOnly
        /// <summary>
        /// Boolean whose ApiMember is limited to GET, as are the ApiMembers of AccessExclusions,
        /// NeedsClassification, NumberingIsManual, SecCompliant and StoreType.
        /// </summary>
        private TrimProperty<bool> _basicMetadataOnly;
        [DataMember(Name = "RecordTypeBasicMetadataOnly")]
        [ApiMember(Name = "RecordTypeBasicMetadataOnly", Verb = "GET", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> BasicMetadataOnly
        {
            get { _basicMetadataOnly = setPropertyValue(_basicMetadataOnly, PropertyIds.RecordTypeBasicMetadataOnly); return _basicMetadataOnly; }
            set { _basicMetadataOnly = value; }
        }
        #endregion
      
        #region BelongsToAMatter
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeBelongsToAMatter and serialized under the same
        /// name.
        /// </summary>
        private TrimProperty<bool> _belongsToAMatter;
        [DataMember(Name = "RecordTypeBelongsToAMatter")]
        [ApiMember(Name = "RecordTypeBelongsToAMatter", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> BelongsToAMatter
        {
            get { _belongsToAMatter = setPropertyValue(_belongsToAMatter, PropertyIds.RecordTypeBelongsToAMatter); return _belongsToAMatter; }
            set { _belongsToAMatter = value; }
        }
        #endregion
      
        #region BorrowingLimit
        /// <summary>
        /// Integer setting keyed by PropertyIds.RecordTypeBorrowingLimit; the setter performs no
        /// range check, so zero or negative values are stored unchanged.
        /// </summary>
        private TrimProperty<int> _borrowingLimit;
        [DataMember(Name = "RecordTypeBorrowingLimit")]
        [ApiMember(Name = "RecordTypeBorrowingLimit", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> BorrowingLimit
        {
            get { _borrowingLimit = setPropertyValue(_borrowingLimit, PropertyIds.RecordTypeBorrowingLimit); return _borrowingLimit; }
            set { _borrowingLimit = value; }
        }
        #endregion
      
        #region CanHaveSharePointItems
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeCanHaveSharePointItems, documented as an optional
        /// boolean.
        /// </summary>
        private TrimProperty<bool> _canHaveSharePointItems;
        [DataMember(Name = "RecordTypeCanHaveSharePointItems")]
        [ApiMember(Name = "RecordTypeCanHaveSharePointItems", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> CanHaveSharePointItems
        {
            get { _canHaveSharePointItems = setPropertyValue(_canHaveSharePointItems, PropertyIds.RecordTypeCanHaveSharePointItems); return _canHaveSharePointItems; }
            set { _canHaveSharePointItems = value; }
        }
        #endregion
      
        #region ChangeTitleWhenReadOnly
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeChangeTitleWhenReadOnly; the title-related
        /// members TitlingMethod, HideFreeTextTitle and AllowBlankFreeTextTitle are kept
        /// separately.
        /// </summary>
        private TrimProperty<bool> _changeTitleWhenReadOnly;
        [DataMember(Name = "RecordTypeChangeTitleWhenReadOnly")]
        [ApiMember(Name = "RecordTypeChangeTitleWhenReadOnly", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> ChangeTitleWhenReadOnly
        {
            get { _changeTitleWhenReadOnly = setPropertyValue(_changeTitleWhenReadOnly, PropertyIds.RecordTypeChangeTitleWhenReadOnly); return _changeTitleWhenReadOnly; }
            set { _changeTitleWhenReadOnly = value; }
        }
        #endregion
      
        #region CheckDuplicateTitles
        /// <summary>
        /// Typed with GeneralExceptionHandling, the same enum used by
        /// ContentsWithDifferentDisposal, so both members list the same allowable values in the
        /// metadata.
        /// </summary>
        private TrimProperty<GeneralExceptionHandling> _checkDuplicateTitles;
        [DataMember(Name = "RecordTypeCheckDuplicateTitles")]
        [ApiAllowableValues("RecordTypeCheckDuplicateTitles", typeof(GeneralExceptionHandling))]
        [ApiMember(Name = "RecordTypeCheckDuplicateTitles", IsRequired = false, DataType = "string" )] 
        public TrimProperty<GeneralExceptionHandling> CheckDuplicateTitles
        {
            get { _checkDuplicateTitles = setPropertyValue(_checkDuplicateTitles, PropertyIds.RecordTypeCheckDuplicateTitles); return _checkDuplicateTitles; }
            set { _checkDuplicateTitles = value; }
        }
        #endregion
      
        #region ClassificationMandatory
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeClassificationMandatory; NeedsClassification
        /// below is a separately keyed flag whose documentation is limited to GET.
        /// </summary>
        private TrimProperty<bool> _classificationMandatory;
        [DataMember(Name = "RecordTypeClassificationMandatory")]
        [ApiMember(Name = "RecordTypeClassificationMandatory", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> ClassificationMandatory
        {
            get { _classificationMandatory = setPropertyValue(_classificationMandatory, PropertyIds.RecordTypeClassificationMandatory); return _classificationMandatory; }
            set { _classificationMandatory = value; }
        }
        #endregion
      
        #region ClassOfRecord
        /// <summary>
        /// Enum setting of type RecordClass, documented as a string with that enum's names as
        /// allowable values and keyed by PropertyIds.RecordTypeClassOfRecord.
        /// </summary>
        private TrimProperty<RecordClass> _classOfRecord;
        [DataMember(Name = "RecordTypeClassOfRecord")]
        [ApiAllowableValues("RecordTypeClassOfRecord", typeof(RecordClass))]
        [ApiMember(Name = "RecordTypeClassOfRecord", IsRequired = false, DataType = "string" )] 
        public TrimProperty<RecordClass> ClassOfRecord
        {
            get { _classOfRecord = setPropertyValue(_classOfRecord, PropertyIds.RecordTypeClassOfRecord); return _classOfRecord; }
            set { _classOfRecord = value; }
        }
        #endregion
      
        #region CompressPartNumber
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeCompressPartNumber; it belongs with the
        /// part-numbering settings UsePartNumber and PartSeparator but has its own field.
        /// </summary>
        private TrimProperty<bool> _compressPartNumber;
        [DataMember(Name = "RecordTypeCompressPartNumber")]
        [ApiMember(Name = "RecordTypeCompressPartNumber", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> CompressPartNumber
        {
            get { _compressPartNumber = setPropertyValue(_compressPartNumber, PropertyIds.RecordTypeCompressPartNumber); return _compressPartNumber; }
            set { _compressPartNumber = value; }
        }
        #endregion
      
        #region ConfirmEachNumber
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeConfirmEachNumber. Numbering is also described by
        /// NumberMethod, NumberPattern, NumberingIsManual and LastNumber, each stored on its own.
        /// </summary>
        private TrimProperty<bool> _confirmEachNumber;
        [DataMember(Name = "RecordTypeConfirmEachNumber")]
        [ApiMember(Name = "RecordTypeConfirmEachNumber", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> ConfirmEachNumber
        {
            get { _confirmEachNumber = setPropertyValue(_confirmEachNumber, PropertyIds.RecordTypeConfirmEachNumber); return _confirmEachNumber; }
            set { _confirmEachNumber = value; }
        }
        #endregion
      
        #region ConfirmPreview
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeConfirmPreview.
        /// </summary>
        private TrimProperty<bool> _confirmPreview;
        [DataMember(Name = "RecordTypeConfirmPreview")]
        [ApiMember(Name = "RecordTypeConfirmPreview", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> ConfirmPreview
        {
            get { _confirmPreview = setPropertyValue(_confirmPreview, PropertyIds.RecordTypeConfirmPreview); return _confirmPreview; }
            set { _confirmPreview = value; }
        }
        #endregion
      
        #region ContainerRule
        /// <summary>
        /// Uses ContainmentRule, the same enum as ContentsRule below. The two members differ only
        /// in key and names, so their keys are the only thing distinguishing them to
        /// setPropertyValue.
        /// </summary>
        private TrimProperty<ContainmentRule> _containerRule;
        [DataMember(Name = "RecordTypeContainerRule")]
        [ApiAllowableValues("RecordTypeContainerRule", typeof(ContainmentRule))]
        [ApiMember(Name = "RecordTypeContainerRule", IsRequired = false, DataType = "string" )] 
        public TrimProperty<ContainmentRule> ContainerRule
        {
            get { _containerRule = setPropertyValue(_containerRule, PropertyIds.RecordTypeContainerRule); return _containerRule; }
            set { _containerRule = value; }
        }
        #endregion
      
        #region ContentsRule
        /// <summary>
        /// Contents-side rule keyed by PropertyIds.RecordTypeContentsRule and typed
        /// ContainmentRule, matching ContainerRule.
        /// </summary>
        private TrimProperty<ContainmentRule> _contentsRule;
        [DataMember(Name = "RecordTypeContentsRule")]
        [ApiAllowableValues("RecordTypeContentsRule", typeof(ContainmentRule))]
        [ApiMember(Name = "RecordTypeContentsRule", IsRequired = false, DataType = "string" )] 
        public TrimProperty<ContainmentRule> ContentsRule
        {
            get { _contentsRule = setPropertyValue(_contentsRule, PropertyIds.RecordTypeContentsRule); return _contentsRule; }
            set { _contentsRule = value; }
        }
        #endregion
      
        #region ContentsWithDifferentDisposal
        /// <summary>
        /// Second GeneralExceptionHandling member, keyed by
        /// PropertyIds.RecordTypeContentsWithDifferentDisposal; its allowable values come from the
        /// same enum as CheckDuplicateTitles.
        /// </summary>
        private TrimProperty<GeneralExceptionHandling> _contentsWithDifferentDisposal;
        [DataMember(Name = "RecordTypeContentsWithDifferentDisposal")]
        [ApiAllowableValues("RecordTypeContentsWithDifferentDisposal", typeof(GeneralExceptionHandling))]
        [ApiMember(Name = "RecordTypeContentsWithDifferentDisposal", IsRequired = false, DataType = "string" )] 
        public TrimProperty<GeneralExceptionHandling> ContentsWithDifferentDisposal
        {
            get { _contentsWithDifferentDisposal = setPropertyValue(_contentsWithDifferentDisposal, PropertyIds.RecordTypeContentsWithDifferentDisposal); return _contentsWithDifferentDisposal; }
            set { _contentsWithDifferentDisposal = value; }
        }
        #endregion
      
        #region DaysDue
        /// <summary>
        /// Integer day count keyed by PropertyIds.RecordTypeDaysDue; SetDueDateFromActions further
        /// down is a separately keyed boolean, and this class computes no due date from either.
        /// </summary>
        private TrimProperty<int> _daysDue;
        [DataMember(Name = "RecordTypeDaysDue")]
        [ApiMember(Name = "RecordTypeDaysDue", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> DaysDue
        {
            get { _daysDue = setPropertyValue(_daysDue, PropertyIds.RecordTypeDaysDue); return _daysDue; }
            set { _daysDue = value; }
        }
        #endregion
      
        #region Disposition
        /// <summary>
        /// Enum setting of type RecordDisp, keyed by PropertyIds.RecordTypeDisposition; the related
        /// boolean PreventDispChangeIfNoSchedule is stored apart.
        /// </summary>
        private TrimProperty<RecordDisp> _disposition;
        [DataMember(Name = "RecordTypeDisposition")]
        [ApiAllowableValues("RecordTypeDisposition", typeof(RecordDisp))]
        [ApiMember(Name = "RecordTypeDisposition", IsRequired = false, DataType = "string" )] 
        public TrimProperty<RecordDisp> Disposition
        {
            get { _disposition = setPropertyValue(_disposition, PropertyIds.RecordTypeDisposition); return _disposition; }
            set { _disposition = value; }
        }
        #endregion
      
        #region DocumentProfilingAuthor
        /// <summary>
        /// First of the DocumentProfiling flags (Author, Comments, Dates, Geography, Keyword,
        /// NumberOfPages). Each is its own TrimProperty&lt;bool&gt;, with a key named after the
        /// member.
        /// </summary>
        private TrimProperty<bool> _documentProfilingAuthor;
        [DataMember(Name = "RecordTypeDocumentProfilingAuthor")]
        [ApiMember(Name = "RecordTypeDocumentProfilingAuthor", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> DocumentProfilingAuthor
        {
            get { _documentProfilingAuthor = setPropertyValue(_documentProfilingAuthor, PropertyIds.RecordTypeDocumentProfilingAuthor); return _documentProfilingAuthor; }
            set { _documentProfilingAuthor = value; }
        }
        #endregion
      
        #region DocumentProfilingComments
        /// <summary>
        /// Comments flag in the document profiling group, keyed by
        /// PropertyIds.RecordTypeDocumentProfilingComments.
        /// </summary>
        private TrimProperty<bool> _documentProfilingComments;
        [DataMember(Name = "RecordTypeDocumentProfilingComments")]
        [ApiMember(Name = "RecordTypeDocumentProfilingComments", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> DocumentProfilingComments
        {
            get { _documentProfilingComments = setPropertyValue(_documentProfilingComments, PropertyIds.RecordTypeDocumentProfilingComments); return _documentProfilingComments; }
            set { _documentProfilingComments = value; }
        }
        #endregion
      
        #region DocumentProfilingDates
        /// <summary>
        /// Dates flag in the document profiling group, keyed by
        /// PropertyIds.RecordTypeDocumentProfilingDates.
        /// </summary>
        private TrimProperty<bool> _documentProfilingDates;
        [DataMember(Name = "RecordTypeDocumentProfilingDates")]
        [ApiMember(Name = "RecordTypeDocumentProfilingDates", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> DocumentProfilingDates
        {
            get { _documentProfilingDates = setPropertyValue(_documentProfilingDates, PropertyIds.RecordTypeDocumentProfilingDates); return _documentProfilingDates; }
            set { _documentProfilingDates = value; }
        }
        #endregion
      
        #region DocumentProfilingGeography
        /// <summary>
        /// Geography flag in the document profiling group, keyed by
        /// PropertyIds.RecordTypeDocumentProfilingGeography.
        /// </summary>
        private TrimProperty<bool> _documentProfilingGeography;
        [DataMember(Name = "RecordTypeDocumentProfilingGeography")]
        [ApiMember(Name = "RecordTypeDocumentProfilingGeography", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> DocumentProfilingGeography
        {
            get { _documentProfilingGeography = setPropertyValue(_documentProfilingGeography, PropertyIds.RecordTypeDocumentProfilingGeography); return _documentProfilingGeography; }
            set { _documentProfilingGeography = value; }
        }
        #endregion
      
        #region DocumentProfilingKeyword
        /// <summary>
        /// Keyword flag, keyed by PropertyIds.RecordTypeDocumentProfilingKeyword in the singular
        /// form used by the property name.
        /// </summary>
        private TrimProperty<bool> _documentProfilingKeyword;
        [DataMember(Name = "RecordTypeDocumentProfilingKeyword")]
        [ApiMember(Name = "RecordTypeDocumentProfilingKeyword", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> DocumentProfilingKeyword
        {
            get { _documentProfilingKeyword = setPropertyValue(_documentProfilingKeyword, PropertyIds.RecordTypeDocumentProfilingKeyword); return _documentProfilingKeyword; }
            set { _documentProfilingKeyword = value; }
        }
        #endregion
      
        #region DocumentProfilingNumberOfPages
        /// <summary>
        /// Despite the count in its name, this is a boolean and is documented as one. It is keyed
        /// by PropertyIds.RecordTypeDocumentProfilingNumberOfPages.
        /// </summary>
        private TrimProperty<bool> _documentProfilingNumberOfPages;
        [DataMember(Name = "RecordTypeDocumentProfilingNumberOfPages")]
        [ApiMember(Name = "RecordTypeDocumentProfilingNumberOfPages", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> DocumentProfilingNumberOfPages
        {
            get { _documentProfilingNumberOfPages = setPropertyValue(_documentProfilingNumberOfPages, PropertyIds.RecordTypeDocumentProfilingNumberOfPages); return _documentProfilingNumberOfPages; }
            set { _documentProfilingNumberOfPages = value; }
        }
        #endregion
      
        #region DocumentProfilingTitleOption
        /// <summary>
        /// Title option for document profiling, of the enum AutoProfilingTitleOptions, which
        /// EmailProfilingTitleOption also uses.
        /// </summary>
        private TrimProperty<AutoProfilingTitleOptions> _documentProfilingTitleOption;
        [DataMember(Name = "RecordTypeDocumentProfilingTitleOption")]
        [ApiAllowableValues("RecordTypeDocumentProfilingTitleOption", typeof(AutoProfilingTitleOptions))]
        [ApiMember(Name = "RecordTypeDocumentProfilingTitleOption", IsRequired = false, DataType = "string" )] 
        public TrimProperty<AutoProfilingTitleOptions> DocumentProfilingTitleOption
        {
            get { _documentProfilingTitleOption = setPropertyValue(_documentProfilingTitleOption, PropertyIds.RecordTypeDocumentProfilingTitleOption); return _documentProfilingTitleOption; }
            set { _documentProfilingTitleOption = value; }
        }
        #endregion
      
        #region EditorReminderDays
        /// <summary>
        /// Integer reminder interval keyed by PropertyIds.RecordTypeEditorReminderDays; no bounds
        /// are applied when it is set.
        /// </summary>
        private TrimProperty<int> _editorReminderDays;
        [DataMember(Name = "RecordTypeEditorReminderDays")]
        [ApiMember(Name = "RecordTypeEditorReminderDays", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> EditorReminderDays
        {
            get { _editorReminderDays = setPropertyValue(_editorReminderDays, PropertyIds.RecordTypeEditorReminderDays); return _editorReminderDays; }
            set { _editorReminderDays = value; }
        }
        #endregion
      
        #region EmailProfilingContactMustExist
        /// <summary>
        /// First of the EmailProfiling members, a boolean keyed by
        /// PropertyIds.RecordTypeEmailProfilingContactMustExist.
        /// </summary>
        private TrimProperty<bool> _emailProfilingContactMustExist;
        [DataMember(Name = "RecordTypeEmailProfilingContactMustExist")]
        [ApiMember(Name = "RecordTypeEmailProfilingContactMustExist", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EmailProfilingContactMustExist
        {
            get { _emailProfilingContactMustExist = setPropertyValue(_emailProfilingContactMustExist, PropertyIds.RecordTypeEmailProfilingContactMustExist); return _emailProfilingContactMustExist; }
            set { _emailProfilingContactMustExist = value; }
        }
        #endregion
      
        #region EmailProfilingMaxContacts
        /// <summary>
        /// Integer maximum keyed by PropertyIds.RecordTypeEmailProfilingMaxContacts and documented
        /// as integer; it is the only integer among the EmailProfiling members.
        /// </summary>
        private TrimProperty<int> _emailProfilingMaxContacts;
        [DataMember(Name = "RecordTypeEmailProfilingMaxContacts")]
        [ApiMember(Name = "RecordTypeEmailProfilingMaxContacts", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> EmailProfilingMaxContacts
        {
            get { _emailProfilingMaxContacts = setPropertyValue(_emailProfilingMaxContacts, PropertyIds.RecordTypeEmailProfilingMaxContacts); return _emailProfilingMaxContacts; }
            set { _emailProfilingMaxContacts = value; }
        }
        #endregion
      
        #region EmailProfilingSetAddressee
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeEmailProfilingSetAddressee; the four Set flags
        /// (Addressee, Author, Bcc, Cc) are independent booleans.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetAddressee;
        [DataMember(Name = "RecordTypeEmailProfilingSetAddressee")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetAddressee", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EmailProfilingSetAddressee
        {
            get { _emailProfilingSetAddressee = setPropertyValue(_emailProfilingSetAddressee, PropertyIds.RecordTypeEmailProfilingSetAddressee); return _emailProfilingSetAddressee; }
            set { _emailProfilingSetAddressee = value; }
        }
        #endregion
      
        #region EmailProfilingSetAuthor
        /// <summary>
        /// Author flag among the EmailProfiling Set flags; it is distinct from
        /// DocumentProfilingAuthor, which has its own field and key.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetAuthor;
        [DataMember(Name = "RecordTypeEmailProfilingSetAuthor")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetAuthor", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EmailProfilingSetAuthor
        {
            get { _emailProfilingSetAuthor = setPropertyValue(_emailProfilingSetAuthor, PropertyIds.RecordTypeEmailProfilingSetAuthor); return _emailProfilingSetAuthor; }
            set { _emailProfilingSetAuthor = value; }
        }
        #endregion
      
        #region EmailProfilingSetBcc
        /// <summary>
        /// Bcc flag, keyed by PropertyIds.RecordTypeEmailProfilingSetBcc.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetBcc;
        [DataMember(Name = "RecordTypeEmailProfilingSetBcc")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetBcc", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EmailProfilingSetBcc
        {
            get { _emailProfilingSetBcc = setPropertyValue(_emailProfilingSetBcc, PropertyIds.RecordTypeEmailProfilingSetBcc); return _emailProfilingSetBcc; }
            set { _emailProfilingSetBcc = value; }
        }
        #endregion
      
        #region EmailProfilingSetCc
        /// <summary>
        /// Cc flag, keyed by PropertyIds.RecordTypeEmailProfilingSetCc.
        /// </summary>
        private TrimProperty<bool> _emailProfilingSetCc;
        [DataMember(Name = "RecordTypeEmailProfilingSetCc")]
        [ApiMember(Name = "RecordTypeEmailProfilingSetCc", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EmailProfilingSetCc
        {
            get { _emailProfilingSetCc = setPropertyValue(_emailProfilingSetCc, PropertyIds.RecordTypeEmailProfilingSetCc); return _emailProfilingSetCc; }
            set { _emailProfilingSetCc = value; }
        }
        #endregion
      
        #region EmailProfilingTitleOption
        /// <summary>
        /// Email title option that shares the AutoProfilingTitleOptions enum and its allowable
        /// values with DocumentProfilingTitleOption, but has a separate key and field.
        /// </summary>
        private TrimProperty<AutoProfilingTitleOptions> _emailProfilingTitleOption;
        [DataMember(Name = "RecordTypeEmailProfilingTitleOption")]
        [ApiAllowableValues("RecordTypeEmailProfilingTitleOption", typeof(AutoProfilingTitleOptions))]
        [ApiMember(Name = "RecordTypeEmailProfilingTitleOption", IsRequired = false, DataType = "string" )] 
        public TrimProperty<AutoProfilingTitleOptions> EmailProfilingTitleOption
        {
            get { _emailProfilingTitleOption = setPropertyValue(_emailProfilingTitleOption, PropertyIds.RecordTypeEmailProfilingTitleOption); return _emailProfilingTitleOption; }
            set { _emailProfilingTitleOption = value; }
        }
        #endregion
      
        #region EndUsersCanModify
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeEndUsersCanModify.
        /// </summary>
        private TrimProperty<bool> _endUsersCanModify;
        [DataMember(Name = "RecordTypeEndUsersCanModify")]
        [ApiMember(Name = "RecordTypeEndUsersCanModify", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EndUsersCanModify
        {
            get { _endUsersCanModify = setPropertyValue(_endUsersCanModify, PropertyIds.RecordTypeEndUsersCanModify); return _endUsersCanModify; }
            set { _endUsersCanModify = value; }
        }
        #endregion
      
        #region EsoActionType
        /// <summary>
        /// This property has the same name as its enum type EsoActionType. C# type-name lookup
        /// inside the class ignores non-type members, so the generic argument and
        /// typeof(EsoActionType) still refer to the enum.
        /// </summary>
        private TrimProperty<EsoActionType> _esoActionType;
        [DataMember(Name = "RecordTypeEsoActionType")]
        [ApiAllowableValues("RecordTypeEsoActionType", typeof(EsoActionType))]
        [ApiMember(Name = "RecordTypeEsoActionType", IsRequired = false, DataType = "string" )] 
        public TrimProperty<EsoActionType> EsoActionType
        {
            get { _esoActionType = setPropertyValue(_esoActionType, PropertyIds.RecordTypeEsoActionType); return _esoActionType; }
            set { _esoActionType = value; }
        }
        #endregion
      
        #region EsoAllowEvents
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeEsoAllowEvents. It is part of the Eso group
        /// (ActionType, AllowEvents, DateType, Enable, Months, Years).
        /// </summary>
        private TrimProperty<bool> _esoAllowEvents;
        [DataMember(Name = "RecordTypeEsoAllowEvents")]
        [ApiMember(Name = "RecordTypeEsoAllowEvents", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EsoAllowEvents
        {
            get { _esoAllowEvents = setPropertyValue(_esoAllowEvents, PropertyIds.RecordTypeEsoAllowEvents); return _esoAllowEvents; }
            set { _esoAllowEvents = value; }
        }
        #endregion
      
        #region EsoDateType
        /// <summary>
        /// Another property that shares its enum's name, EsoDateType; the same lookup rule lets
        /// typeof in the attribute resolve to the enum rather than the property.
        /// </summary>
        private TrimProperty<EsoDateType> _esoDateType;
        [DataMember(Name = "RecordTypeEsoDateType")]
        [ApiAllowableValues("RecordTypeEsoDateType", typeof(EsoDateType))]
        [ApiMember(Name = "RecordTypeEsoDateType", IsRequired = false, DataType = "string" )] 
        public TrimProperty<EsoDateType> EsoDateType
        {
            get { _esoDateType = setPropertyValue(_esoDateType, PropertyIds.RecordTypeEsoDateType); return _esoDateType; }
            set { _esoDateType = value; }
        }
        #endregion
      
        #region EsoEnable
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeEsoEnable. No getter or setter here consults it,
        /// so the other Eso members are stored and read whatever its value.
        /// </summary>
        private TrimProperty<bool> _esoEnable;
        [DataMember(Name = "RecordTypeEsoEnable")]
        [ApiMember(Name = "RecordTypeEsoEnable", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> EsoEnable
        {
            get { _esoEnable = setPropertyValue(_esoEnable, PropertyIds.RecordTypeEsoEnable); return _esoEnable; }
            set { _esoEnable = value; }
        }
        #endregion
      
        #region EsoMonths
        /// <summary>
        /// Integer months keyed by PropertyIds.RecordTypeEsoMonths. It is held apart from EsoYears
        /// and is not normalised, so a value of 18 stays 18 rather than becoming 1 year and 6
        /// months.
        /// </summary>
        private TrimProperty<int> _esoMonths;
        [DataMember(Name = "RecordTypeEsoMonths")]
        [ApiMember(Name = "RecordTypeEsoMonths", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> EsoMonths
        {
            get { _esoMonths = setPropertyValue(_esoMonths, PropertyIds.RecordTypeEsoMonths); return _esoMonths; }
            set { _esoMonths = value; }
        }
        #endregion
      
        #region EsoYears
        /// <summary>
        /// Year component paired with EsoMonths and keyed by PropertyIds.RecordTypeEsoYears; no
        /// check relates the two.
        /// </summary>
        private TrimProperty<int> _esoYears;
        [DataMember(Name = "RecordTypeEsoYears")]
        [ApiMember(Name = "RecordTypeEsoYears", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> EsoYears
        {
            get { _esoYears = setPropertyValue(_esoYears, PropertyIds.RecordTypeEsoYears); return _esoYears; }
            set { _esoYears = value; }
        }
        #endregion
      
        #region ExtensionLimit
        /// <summary>
        /// Integer limit keyed by PropertyIds.RecordTypeExtensionLimit; the setter stores any int
        /// unchecked.
        /// </summary>
        private TrimProperty<int> _extensionLimit;
        [DataMember(Name = "RecordTypeExtensionLimit")]
        [ApiMember(Name = "RecordTypeExtensionLimit", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> ExtensionLimit
        {
            get { _extensionLimit = setPropertyValue(_extensionLimit, PropertyIds.RecordTypeExtensionLimit); return _extensionLimit; }
            set { _extensionLimit = value; }
        }
        #endregion
      
        #region ExternalId
        /// <summary>
        /// Identifier held as text in TrimStringProperty, not a bare string, and keyed by
        /// PropertyIds.RecordTypeExternalId.
        /// </summary>
        private TrimStringProperty _externalId;
        [DataMember(Name = "RecordTypeExternalId")]
        [ApiMember(Name = "RecordTypeExternalId", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty ExternalId
        {
            get { _externalId = setPropertyValue(_externalId, PropertyIds.RecordTypeExternalId); return _externalId; }
            set { _externalId = value; }
        }
        #endregion
      
        #region FinalisePreviousVersion
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeFinalisePreviousVersion. The s spelling here
        /// differs from the z in AutoFinalize, and each key follows the spelling of its own member.
        /// </summary>
        private TrimProperty<bool> _finalisePreviousVersion;
        [DataMember(Name = "RecordTypeFinalisePreviousVersion")]
        [ApiMember(Name = "RecordTypeFinalisePreviousVersion", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> FinalisePreviousVersion
        {
            get { _finalisePreviousVersion = setPropertyValue(_finalisePreviousVersion, PropertyIds.RecordTypeFinalisePreviousVersion); return _finalisePreviousVersion; }
            set { _finalisePreviousVersion = value; }
        }
        #endregion
      
        #region FinalReminderDays
        /// <summary>
        /// Integer reminder days keyed by PropertyIds.RecordTypeFinalReminderDays.
        /// </summary>
        private TrimProperty<int> _finalReminderDays;
        [DataMember(Name = "RecordTypeFinalReminderDays")]
        [ApiMember(Name = "RecordTypeFinalReminderDays", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> FinalReminderDays
        {
            get { _finalReminderDays = setPropertyValue(_finalReminderDays, PropertyIds.RecordTypeFinalReminderDays); return _finalReminderDays; }
            set { _finalReminderDays = value; }
        }
        #endregion
      
        #region FollowupReminderDays
        /// <summary>
        /// Integer reminder days keyed by PropertyIds.RecordTypeFollowupReminderDays, with Followup
        /// written as one word in the property, key and wire name.
        /// </summary>
        private TrimProperty<int> _followupReminderDays;
        [DataMember(Name = "RecordTypeFollowupReminderDays")]
        [ApiMember(Name = "RecordTypeFollowupReminderDays", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> FollowupReminderDays
        {
            get { _followupReminderDays = setPropertyValue(_followupReminderDays, PropertyIds.RecordTypeFollowupReminderDays); return _followupReminderDays; }
            set { _followupReminderDays = value; }
        }
        #endregion
      
        #region HideFreeTextTitle
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeHideFreeTextTitle. It is stored independently of
        /// AllowBlankFreeTextTitle, so this class lets both be true at once.
        /// </summary>
        private TrimProperty<bool> _hideFreeTextTitle;
        [DataMember(Name = "RecordTypeHideFreeTextTitle")]
        [ApiMember(Name = "RecordTypeHideFreeTextTitle", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> HideFreeTextTitle
        {
            get { _hideFreeTextTitle = setPropertyValue(_hideFreeTextTitle, PropertyIds.RecordTypeHideFreeTextTitle); return _hideFreeTextTitle; }
            set { _hideFreeTextTitle = value; }
        }
        #endregion
      
        #region HomeCanBeSpace
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeHomeCanBeSpace.
        /// </summary>
        private TrimProperty<bool> _homeCanBeSpace;
        [DataMember(Name = "RecordTypeHomeCanBeSpace")]
        [ApiMember(Name = "RecordTypeHomeCanBeSpace", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> HomeCanBeSpace
        {
            get { _homeCanBeSpace = setPropertyValue(_homeCanBeSpace, PropertyIds.RecordTypeHomeCanBeSpace); return _homeCanBeSpace; }
            set { _homeCanBeSpace = value; }
        }
        #endregion
      
        #region InsecureContainer
        /// <summary>
        /// Enum of type ContainerSecurityHandling. InsecureDocument below uses
        /// DocumentSecurityHandling instead, so the two members offer different lists of allowable
        /// values.
        /// </summary>
        private TrimProperty<ContainerSecurityHandling> _insecureContainer;
        [DataMember(Name = "RecordTypeInsecureContainer")]
        [ApiAllowableValues("RecordTypeInsecureContainer", typeof(ContainerSecurityHandling))]
        [ApiMember(Name = "RecordTypeInsecureContainer", IsRequired = false, DataType = "string" )] 
        public TrimProperty<ContainerSecurityHandling> InsecureContainer
        {
            get { _insecureContainer = setPropertyValue(_insecureContainer, PropertyIds.RecordTypeInsecureContainer); return _insecureContainer; }
            set { _insecureContainer = value; }
        }
        #endregion
      
        #region InsecureDocument
        /// <summary>
        /// Document counterpart of InsecureContainer, typed DocumentSecurityHandling and keyed by
        /// PropertyIds.RecordTypeInsecureDocument.
        /// </summary>
        private TrimProperty<DocumentSecurityHandling> _insecureDocument;
        [DataMember(Name = "RecordTypeInsecureDocument")]
        [ApiAllowableValues("RecordTypeInsecureDocument", typeof(DocumentSecurityHandling))]
        [ApiMember(Name = "RecordTypeInsecureDocument", IsRequired = false, DataType = "string" )] 
        public TrimProperty<DocumentSecurityHandling> InsecureDocument
        {
            get { _insecureDocument = setPropertyValue(_insecureDocument, PropertyIds.RecordTypeInsecureDocument); return _insecureDocument; }
            set { _insecureDocument = value; }
        }
        #endregion
      
        #region LastNumber
        /// <summary>
        /// Held as TrimStringProperty and documented as string, so the last number is carried as
        /// text, not as an integer.
        /// </summary>
        private TrimStringProperty _lastNumber;
        [DataMember(Name = "RecordTypeLastNumber")]
        [ApiMember(Name = "RecordTypeLastNumber", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty LastNumber
        {
            get { _lastNumber = setPropertyValue(_lastNumber, PropertyIds.RecordTypeLastNumber); return _lastNumber; }
            set { _lastNumber = value; }
        }
        #endregion
      
        #region Level
        /// <summary>
        /// Integer keyed by PropertyIds.RecordTypeLevel and serialized as RecordTypeLevel.
        /// </summary>
        private TrimProperty<int> _level;
        [DataMember(Name = "RecordTypeLevel")]
        [ApiMember(Name = "RecordTypeLevel", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> Level
        {
            get { _level = setPropertyValue(_level, PropertyIds.RecordTypeLevel); return _level; }
            set { _level = value; }
        }
        #endregion
      
        #region MaximumContents
        /// <summary>
        /// Integer maximum keyed by PropertyIds.RecordTypeMaximumContents; no bounds are enforced
        /// when it is set.
        /// </summary>
        private TrimProperty<int> _maximumContents;
        [DataMember(Name = "RecordTypeMaximumContents")]
        [ApiMember(Name = "RecordTypeMaximumContents", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> MaximumContents
        {
            get { _maximumContents = setPropertyValue(_maximumContents, PropertyIds.RecordTypeMaximumContents); return _maximumContents; }
            set { _maximumContents = value; }
        }
        #endregion
      
        #region MaximumParts
        /// <summary>
        /// Integer maximum keyed by PropertyIds.RecordTypeMaximumParts; within this class it is
        /// independent of the AllowParts flag.
        /// </summary>
        private TrimProperty<int> _maximumParts;
        [DataMember(Name = "RecordTypeMaximumParts")]
        [ApiMember(Name = "RecordTypeMaximumParts", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> MaximumParts
        {
            get { _maximumParts = setPropertyValue(_maximumParts, PropertyIds.RecordTypeMaximumParts); return _maximumParts; }
            set { _maximumParts = value; }
        }
        #endregion
      
        #region MediaType
        /// <summary>
        /// Enum of type MediaTypes, documented as a string with that enum's names as allowable
        /// values.
        /// </summary>
        private TrimProperty<MediaTypes> _mediaType;
        [DataMember(Name = "RecordTypeMediaType")]
        [ApiAllowableValues("RecordTypeMediaType", typeof(MediaTypes))]
        [ApiMember(Name = "RecordTypeMediaType", IsRequired = false, DataType = "string" )] 
        public TrimProperty<MediaTypes> MediaType
        {
            get { _mediaType = setPropertyValue(_mediaType, PropertyIds.RecordTypeMediaType); return _mediaType; }
            set { _mediaType = value; }
        }
        #endregion
      
        #region MoveWhenReadOnly
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeMoveWhenReadOnly.
        /// </summary>
        private TrimProperty<bool> _moveWhenReadOnly;
        [DataMember(Name = "RecordTypeMoveWhenReadOnly")]
        [ApiMember(Name = "RecordTypeMoveWhenReadOnly", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> MoveWhenReadOnly
        {
            get { _moveWhenReadOnly = setPropertyValue(_moveWhenReadOnly, PropertyIds.RecordTypeMoveWhenReadOnly); return _moveWhenReadOnly; }
            set { _moveWhenReadOnly = value; }
        }
        #endregion
      
        #region Name
        /// <summary>
        /// The only member whose ApiMember sets IsRequired = true, so the metadata marks
        /// RecordTypeName as mandatory; neither accessor rejects a missing or empty value.
        /// </summary>
        private TrimStringProperty _name;
        [DataMember(Name = "RecordTypeName")]
        [ApiMember(Name = "RecordTypeName", IsRequired = true, DataType = "string" )] 
        public TrimStringProperty Name
        {
            // Reading Name runs setPropertyValue like every other member, so even this required
            // value may differ from what was last assigned.
            get { _name = setPropertyValue(_name, PropertyIds.RecordTypeName); return _name; }
            set { _name = value; }
        }
        #endregion
      
        #region NeedsAuthorizationProcess
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeNeedsAuthorizationProcess; AuthorizationMethod
        /// and AuthorizerReminderDays above are separately stored members.
        /// </summary>
        private TrimProperty<bool> _needsAuthorizationProcess;
        [DataMember(Name = "RecordTypeNeedsAuthorizationProcess")]
        [ApiMember(Name = "RecordTypeNeedsAuthorizationProcess", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> NeedsAuthorizationProcess
        {
            get { _needsAuthorizationProcess = setPropertyValue(_needsAuthorizationProcess, PropertyIds.RecordTypeNeedsAuthorizationProcess); return _needsAuthorizationProcess; }
            set { _needsAuthorizationProcess = value; }
        }
        #endregion
      
        #region NeedsClassification
        /// <summary>
        /// Boolean whose documentation is limited to GET, keyed by
        /// PropertyIds.RecordTypeNeedsClassification and separate from ClassificationMandatory.
        /// </summary>
        private TrimProperty<bool> _needsClassification;
        [DataMember(Name = "RecordTypeNeedsClassification")]
        [ApiMember(Name = "RecordTypeNeedsClassification", Verb = "GET", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> NeedsClassification
        {
            get { _needsClassification = setPropertyValue(_needsClassification, PropertyIds.RecordTypeNeedsClassification); return _needsClassification; }
            set { _needsClassification = value; }
        }
        #endregion
      
        #region NeedsReviewProcess
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeNeedsReviewProcess; ReviewerReminderDays and
        /// ReviewersCanEdit are its separately keyed neighbours.
        /// </summary>
        private TrimProperty<bool> _needsReviewProcess;
        [DataMember(Name = "RecordTypeNeedsReviewProcess")]
        [ApiMember(Name = "RecordTypeNeedsReviewProcess", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> NeedsReviewProcess
        {
            get { _needsReviewProcess = setPropertyValue(_needsReviewProcess, PropertyIds.RecordTypeNeedsReviewProcess); return _needsReviewProcess; }
            set { _needsReviewProcess = value; }
        }
        #endregion
      
        #region Notes
        /// <summary>
        /// Free text held as TrimStringProperty and keyed by PropertyIds.RecordTypeNotes; neither
        /// accessor inspects or trims it.
        /// </summary>
        private TrimStringProperty _notes;
        [DataMember(Name = "RecordTypeNotes")]
        [ApiMember(Name = "RecordTypeNotes", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty Notes
        {
            get { _notes = setPropertyValue(_notes, PropertyIds.RecordTypeNotes); return _notes; }
            set { _notes = value; }
        }
        #endregion
      
        #region NotesInsertStyle
        /// <summary>
        /// Enum of type NotesInsertStyles; it is a separate member from Notes, with its own key and
        /// field.
        /// </summary>
        private TrimProperty<NotesInsertStyles> _notesInsertStyle;
        [DataMember(Name = "RecordTypeNotesInsertStyle")]
        [ApiAllowableValues("RecordTypeNotesInsertStyle", typeof(NotesInsertStyles))]
        [ApiMember(Name = "RecordTypeNotesInsertStyle", IsRequired = false, DataType = "string" )] 
        public TrimProperty<NotesInsertStyles> NotesInsertStyle
        {
            get { _notesInsertStyle = setPropertyValue(_notesInsertStyle, PropertyIds.RecordTypeNotesInsertStyle); return _notesInsertStyle; }
            set { _notesInsertStyle = value; }
        }
        #endregion
      
        #region NumberingIsManual
        /// <summary>
        /// Boolean whose documentation is limited to GET, keyed by
        /// PropertyIds.RecordTypeNumberingIsManual; NumberMethod is stored separately and is not
        /// derived from it.
        /// </summary>
        private TrimProperty<bool> _numberingIsManual;
        [DataMember(Name = "RecordTypeNumberingIsManual")]
        [ApiMember(Name = "RecordTypeNumberingIsManual", Verb = "GET", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> NumberingIsManual
        {
            get { _numberingIsManual = setPropertyValue(_numberingIsManual, PropertyIds.RecordTypeNumberingIsManual); return _numberingIsManual; }
            set { _numberingIsManual = value; }
        }
        #endregion
      
        #region NumberMethod
        /// <summary>
        /// Enum of type NumberingMethods keyed by PropertyIds.RecordTypeNumberMethod; the property
        /// is named NumberMethod even though the enum is NumberingMethods.
        /// </summary>
        private TrimProperty<NumberingMethods> _numberMethod;
        [DataMember(Name = "RecordTypeNumberMethod")]
        [ApiAllowableValues("RecordTypeNumberMethod", typeof(NumberingMethods))]
        [ApiMember(Name = "RecordTypeNumberMethod", IsRequired = false, DataType = "string" )] 
        public TrimProperty<NumberingMethods> NumberMethod
        {
            get { _numberMethod = setPropertyValue(_numberMethod, PropertyIds.RecordTypeNumberMethod); return _numberMethod; }
            set { _numberMethod = value; }
        }
        #endregion
      
        #region NumberPattern
        /// <summary>
        /// Pattern text keyed by PropertyIds.RecordTypeNumberPattern and passed through unparsed,
        /// because neither accessor examines its content.
        /// </summary>
        private TrimStringProperty _numberPattern;
        [DataMember(Name = "RecordTypeNumberPattern")]
        [ApiMember(Name = "RecordTypeNumberPattern", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty NumberPattern
        {
            get { _numberPattern = setPropertyValue(_numberPattern, PropertyIds.RecordTypeNumberPattern); return _numberPattern; }
            set { _numberPattern = value; }
        }
        #endregion
      
        #region OldVersionPurgeStyle
        /// <summary>
        /// Enum of type OldVersionPurgeOptions, exposed under the member name OldVersionPurgeStyle
        /// and keyed by PropertyIds.RecordTypeOldVersionPurgeStyle.
        /// </summary>
        private TrimProperty<OldVersionPurgeOptions> _oldVersionPurgeStyle;
        [DataMember(Name = "RecordTypeOldVersionPurgeStyle")]
        [ApiAllowableValues("RecordTypeOldVersionPurgeStyle", typeof(OldVersionPurgeOptions))]
        [ApiMember(Name = "RecordTypeOldVersionPurgeStyle", IsRequired = false, DataType = "string" )] 
        public TrimProperty<OldVersionPurgeOptions> OldVersionPurgeStyle
        {
            get { _oldVersionPurgeStyle = setPropertyValue(_oldVersionPurgeStyle, PropertyIds.RecordTypeOldVersionPurgeStyle); return _oldVersionPurgeStyle; }
            set { _oldVersionPurgeStyle = value; }
        }
        #endregion
      
        #region PartSeparator
        /// <summary>
        /// Separator text keyed by PropertyIds.RecordTypePartSeparator; an empty or multi-character
        /// value is stored as given, since the setter does no checking.
        /// </summary>
        private TrimStringProperty _partSeparator;
        [DataMember(Name = "RecordTypePartSeparator")]
        [ApiMember(Name = "RecordTypePartSeparator", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty PartSeparator
        {
            get { _partSeparator = setPropertyValue(_partSeparator, PropertyIds.RecordTypePartSeparator); return _partSeparator; }
            set { _partSeparator = value; }
        }
        #endregion
      
        #region PreserveRevisions
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypePreserveRevisions.
        /// </summary>
        private TrimProperty<bool> _preserveRevisions;
        [DataMember(Name = "RecordTypePreserveRevisions")]
        [ApiMember(Name = "RecordTypePreserveRevisions", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> PreserveRevisions
        {
            get { _preserveRevisions = setPropertyValue(_preserveRevisions, PropertyIds.RecordTypePreserveRevisions); return _preserveRevisions; }
            set { _preserveRevisions = value; }
        }
        #endregion
      
        #region PreventDispChangeIfNoSchedule
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypePreventDispChangeIfNoSchedule, with the
        /// abbreviated Disp appearing identically in the property, wire and key names.
        /// </summary>
        private TrimProperty<bool> _preventDispChangeIfNoSchedule;
        [DataMember(Name = "RecordTypePreventDispChangeIfNoSchedule")]
        [ApiMember(Name = "RecordTypePreventDispChangeIfNoSchedule", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> PreventDispChangeIfNoSchedule
        {
            get { _preventDispChangeIfNoSchedule = setPropertyValue(_preventDispChangeIfNoSchedule, PropertyIds.RecordTypePreventDispChangeIfNoSchedule); return _preventDispChangeIfNoSchedule; }
            set { _preventDispChangeIfNoSchedule = value; }
        }
        #endregion
      
        #region PsoActionType
        /// <summary>
        /// Property named after its enum type PsoActionType. The Pso group mirrors the Eso group
        /// except that it has no AllowEvents counterpart.
        /// </summary>
        private TrimProperty<PsoActionType> _psoActionType;
        [DataMember(Name = "RecordTypePsoActionType")]
        [ApiAllowableValues("RecordTypePsoActionType", typeof(PsoActionType))]
        [ApiMember(Name = "RecordTypePsoActionType", IsRequired = false, DataType = "string" )] 
        public TrimProperty<PsoActionType> PsoActionType
        {
            get { _psoActionType = setPropertyValue(_psoActionType, PropertyIds.RecordTypePsoActionType); return _psoActionType; }
            set { _psoActionType = value; }
        }
        #endregion
      
        #region PsoDateType
        /// <summary>
        /// Another property named after its enum type, PsoDateType; the typeof in its attribute
        /// resolves to the enum for the same reason as in the Eso members.
        /// </summary>
        private TrimProperty<PsoDateType> _psoDateType;
        [DataMember(Name = "RecordTypePsoDateType")]
        [ApiAllowableValues("RecordTypePsoDateType", typeof(PsoDateType))]
        [ApiMember(Name = "RecordTypePsoDateType", IsRequired = false, DataType = "string" )] 
        public TrimProperty<PsoDateType> PsoDateType
        {
            get { _psoDateType = setPropertyValue(_psoDateType, PropertyIds.RecordTypePsoDateType); return _psoDateType; }
            set { _psoDateType = value; }
        }
        #endregion
      
        #region PsoEnable
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypePsoEnable; as with EsoEnable, nothing here makes
        /// the other Pso members depend on it.
        /// </summary>
        private TrimProperty<bool> _psoEnable;
        [DataMember(Name = "RecordTypePsoEnable")]
        [ApiMember(Name = "RecordTypePsoEnable", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> PsoEnable
        {
            get { _psoEnable = setPropertyValue(_psoEnable, PropertyIds.RecordTypePsoEnable); return _psoEnable; }
            set { _psoEnable = value; }
        }
        #endregion
      
        #region PsoMonths
        /// <summary>
        /// Integer months keyed by PropertyIds.RecordTypePsoMonths, stored apart from PsoYears and
        /// never normalised.
        /// </summary>
        private TrimProperty<int> _psoMonths;
        [DataMember(Name = "RecordTypePsoMonths")]
        [ApiMember(Name = "RecordTypePsoMonths", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> PsoMonths
        {
            get { _psoMonths = setPropertyValue(_psoMonths, PropertyIds.RecordTypePsoMonths); return _psoMonths; }
            set { _psoMonths = value; }
        }
        #endregion
      
        #region PsoYears
        /// <summary>
        /// Year component keyed by PropertyIds.RecordTypePsoYears.
        /// </summary>
        private TrimProperty<int> _psoYears;
        [DataMember(Name = "RecordTypePsoYears")]
        [ApiMember(Name = "RecordTypePsoYears", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> PsoYears
        {
            get { _psoYears = setPropertyValue(_psoYears, PropertyIds.RecordTypePsoYears); return _psoYears; }
            set { _psoYears = value; }
        }
        #endregion
      
        #region PurgePreviousVersion
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypePurgePreviousVersion; OldVersionPurgeStyle is a
        /// separate enum member.
        /// </summary>
        private TrimProperty<bool> _purgePreviousVersion;
        [DataMember(Name = "RecordTypePurgePreviousVersion")]
        [ApiMember(Name = "RecordTypePurgePreviousVersion", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> PurgePreviousVersion
        {
            get { _purgePreviousVersion = setPropertyValue(_purgePreviousVersion, PropertyIds.RecordTypePurgePreviousVersion); return _purgePreviousVersion; }
            set { _purgePreviousVersion = value; }
        }
        #endregion
      
        #region ResetAtYearEnd
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeResetAtYearEnd.
        /// </summary>
        private TrimProperty<bool> _resetAtYearEnd;
        [DataMember(Name = "RecordTypeResetAtYearEnd")]
        [ApiMember(Name = "RecordTypeResetAtYearEnd", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> ResetAtYearEnd
        {
            get { _resetAtYearEnd = setPropertyValue(_resetAtYearEnd, PropertyIds.RecordTypeResetAtYearEnd); return _resetAtYearEnd; }
            set { _resetAtYearEnd = value; }
        }
        #endregion
      
        #region RestrictExtractAndPrint
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeRestrictExtractAndPrint.
        /// </summary>
        private TrimProperty<bool> _restrictExtractAndPrint;
        [DataMember(Name = "RecordTypeRestrictExtractAndPrint")]
        [ApiMember(Name = "RecordTypeRestrictExtractAndPrint", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> RestrictExtractAndPrint
        {
            get { _restrictExtractAndPrint = setPropertyValue(_restrictExtractAndPrint, PropertyIds.RecordTypeRestrictExtractAndPrint); return _restrictExtractAndPrint; }
            set { _restrictExtractAndPrint = value; }
        }
        #endregion
      
        #region ReviewerReminderDays
        /// <summary>
        /// Integer reminder days keyed by PropertyIds.RecordTypeReviewerReminderDays; like the
        /// other reminder-day members it accepts any int.
        /// </summary>
        private TrimProperty<int> _reviewerReminderDays;
        [DataMember(Name = "RecordTypeReviewerReminderDays")]
        [ApiMember(Name = "RecordTypeReviewerReminderDays", IsRequired = false, DataType = "integer" )] 
        public TrimProperty<int> ReviewerReminderDays
        {
            get { _reviewerReminderDays = setPropertyValue(_reviewerReminderDays, PropertyIds.RecordTypeReviewerReminderDays); return _reviewerReminderDays; }
            set { _reviewerReminderDays = value; }
        }
        #endregion
      
        #region ReviewersCanEdit
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeReviewersCanEdit.
        /// </summary>
        private TrimProperty<bool> _reviewersCanEdit;
        [DataMember(Name = "RecordTypeReviewersCanEdit")]
        [ApiMember(Name = "RecordTypeReviewersCanEdit", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> ReviewersCanEdit
        {
            get { _reviewersCanEdit = setPropertyValue(_reviewersCanEdit, PropertyIds.RecordTypeReviewersCanEdit); return _reviewersCanEdit; }
            set { _reviewersCanEdit = value; }
        }
        #endregion
      
        #region SapCreateContact
        /// <summary>
        /// First of the Sap members, which are all booleans or strings with no enum among them;
        /// this one is keyed by PropertyIds.RecordTypeSapCreateContact.
        /// </summary>
        private TrimProperty<bool> _sapCreateContact;
        [DataMember(Name = "RecordTypeSapCreateContact")]
        [ApiMember(Name = "RecordTypeSapCreateContact", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SapCreateContact
        {
            get { _sapCreateContact = setPropertyValue(_sapCreateContact, PropertyIds.RecordTypeSapCreateContact); return _sapCreateContact; }
            set { _sapCreateContact = value; }
        }
        #endregion
      
        #region SapCreateContainers
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSapCreateContainers.
        /// </summary>
        private TrimProperty<bool> _sapCreateContainers;
        [DataMember(Name = "RecordTypeSapCreateContainers")]
        [ApiMember(Name = "RecordTypeSapCreateContainers", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SapCreateContainers
        {
            get { _sapCreateContainers = setPropertyValue(_sapCreateContainers, PropertyIds.RecordTypeSapCreateContainers); return _sapCreateContainers; }
            set { _sapCreateContainers = value; }
        }
        #endregion
      
        #region SapCreateCountries
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSapCreateCountries; SapUseCountryCode further
        /// down is keyed separately.
        /// </summary>
        private TrimProperty<bool> _sapCreateCountries;
        [DataMember(Name = "RecordTypeSapCreateCountries")]
        [ApiMember(Name = "RecordTypeSapCreateCountries", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SapCreateCountries
        {
            get { _sapCreateCountries = setPropertyValue(_sapCreateCountries, PropertyIds.RecordTypeSapCreateCountries); return _sapCreateCountries; }
            set { _sapCreateCountries = value; }
        }
        #endregion
      
        #region SapCreateCreatorLoc
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSapCreateCreatorLoc.
        /// </summary>
        private TrimProperty<bool> _sapCreateCreatorLoc;
        [DataMember(Name = "RecordTypeSapCreateCreatorLoc")]
        [ApiMember(Name = "RecordTypeSapCreateCreatorLoc", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SapCreateCreatorLoc
        {
            get { _sapCreateCreatorLoc = setPropertyValue(_sapCreateCreatorLoc, PropertyIds.RecordTypeSapCreateCreatorLoc); return _sapCreateCreatorLoc; }
            set { _sapCreateCreatorLoc = value; }
        }
        #endregion
      
        #region SapForceDeleteDate
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSapForceDeleteDate and stored independently of
        /// SapUseDeleteDate.
        /// </summary>
        private TrimProperty<bool> _sapForceDeleteDate;
        [DataMember(Name = "RecordTypeSapForceDeleteDate")]
        [ApiMember(Name = "RecordTypeSapForceDeleteDate", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SapForceDeleteDate
        {
            get { _sapForceDeleteDate = setPropertyValue(_sapForceDeleteDate, PropertyIds.RecordTypeSapForceDeleteDate); return _sapForceDeleteDate; }
            set { _sapForceDeleteDate = value; }
        }
        #endregion
      
        #region SapRepositoryId
        /// <summary>
        /// Identifier text keyed by PropertyIds.RecordTypeSapRepositoryId.
        /// </summary>
        private TrimStringProperty _sapRepositoryId;
        [DataMember(Name = "RecordTypeSapRepositoryId")]
        [ApiMember(Name = "RecordTypeSapRepositoryId", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty SapRepositoryId
        {
            get { _sapRepositoryId = setPropertyValue(_sapRepositoryId, PropertyIds.RecordTypeSapRepositoryId); return _sapRepositoryId; }
            set { _sapRepositoryId = value; }
        }
        #endregion
      
        #region SapTitleTemplate
        /// <summary>
        /// Template text keyed by PropertyIds.RecordTypeSapTitleTemplate; SapTitleTemplateKS is a
        /// separate member and is not derived from this one.
        /// </summary>
        private TrimStringProperty _sapTitleTemplate;
        [DataMember(Name = "RecordTypeSapTitleTemplate")]
        [ApiMember(Name = "RecordTypeSapTitleTemplate", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty SapTitleTemplate
        {
            get { _sapTitleTemplate = setPropertyValue(_sapTitleTemplate, PropertyIds.RecordTypeSapTitleTemplate); return _sapTitleTemplate; }
            set { _sapTitleTemplate = value; }
        }
        #endregion
      
        #region SapTitleTemplateKS
        /// <summary>
        /// Second template with its own field and key, PropertyIds.RecordTypeSapTitleTemplateKS.
        /// </summary>
        private TrimStringProperty _sapTitleTemplateKS;
        [DataMember(Name = "RecordTypeSapTitleTemplateKS")]
        [ApiMember(Name = "RecordTypeSapTitleTemplateKS", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty SapTitleTemplateKS
        {
            get { _sapTitleTemplateKS = setPropertyValue(_sapTitleTemplateKS, PropertyIds.RecordTypeSapTitleTemplateKS); return _sapTitleTemplateKS; }
            set { _sapTitleTemplateKS = value; }
        }
        #endregion
      
        #region SapUseCountryCode
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSapUseCountryCode.
        /// </summary>
        private TrimProperty<bool> _sapUseCountryCode;
        [DataMember(Name = "RecordTypeSapUseCountryCode")]
        [ApiMember(Name = "RecordTypeSapUseCountryCode", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SapUseCountryCode
        {
            get { _sapUseCountryCode = setPropertyValue(_sapUseCountryCode, PropertyIds.RecordTypeSapUseCountryCode); return _sapUseCountryCode; }
            set { _sapUseCountryCode = value; }
        }
        #endregion
      
        #region SapUseDeleteDate
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSapUseDeleteDate.
        /// </summary>
        private TrimProperty<bool> _sapUseDeleteDate;
        [DataMember(Name = "RecordTypeSapUseDeleteDate")]
        [ApiMember(Name = "RecordTypeSapUseDeleteDate", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SapUseDeleteDate
        {
            get { _sapUseDeleteDate = setPropertyValue(_sapUseDeleteDate, PropertyIds.RecordTypeSapUseDeleteDate); return _sapUseDeleteDate; }
            set { _sapUseDeleteDate = value; }
        }
        #endregion
      
        #region SecCompliant
        /// <summary>
        /// Boolean whose documentation is limited to GET, keyed by
        /// PropertyIds.RecordTypeSecCompliant.
        /// </summary>
        private TrimProperty<bool> _secCompliant;
        [DataMember(Name = "RecordTypeSecCompliant")]
        [ApiMember(Name = "RecordTypeSecCompliant", Verb = "GET", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SecCompliant
        {
            get { _secCompliant = setPropertyValue(_secCompliant, PropertyIds.RecordTypeSecCompliant); return _secCompliant; }
            set { _secCompliant = value; }
        }
        #endregion
      
        #region SetDueDateFromActions
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSetDueDateFromActions; DaysDue is a separately
        /// stored integer.
        /// </summary>
        private TrimProperty<bool> _setDueDateFromActions;
        [DataMember(Name = "RecordTypeSetDueDateFromActions")]
        [ApiMember(Name = "RecordTypeSetDueDateFromActions", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SetDueDateFromActions
        {
            get { _setDueDateFromActions = setPropertyValue(_setDueDateFromActions, PropertyIds.RecordTypeSetDueDateFromActions); return _setDueDateFromActions; }
            set { _setDueDateFromActions = value; }
        }
        #endregion
      
        #region SetLastActionOnView
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSetLastActionOnView.
        /// </summary>
        private TrimProperty<bool> _setLastActionOnView;
        [DataMember(Name = "RecordTypeSetLastActionOnView")]
        [ApiMember(Name = "RecordTypeSetLastActionOnView", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SetLastActionOnView
        {
            get { _setLastActionOnView = setPropertyValue(_setLastActionOnView, PropertyIds.RecordTypeSetLastActionOnView); return _setLastActionOnView; }
            set { _setLastActionOnView = value; }
        }
        #endregion
      
        #region SortOrder
        /// <summary>
        /// Sort order held as text in TrimStringProperty rather than as an enum, so no allowable
        /// values are listed for it.
        /// </summary>
        private TrimStringProperty _sortOrder;
        [DataMember(Name = "RecordTypeSortOrder")]
        [ApiMember(Name = "RecordTypeSortOrder", IsRequired = false, DataType = "string" )] 
        public TrimStringProperty SortOrder
        {
            get { _sortOrder = setPropertyValue(_sortOrder, PropertyIds.RecordTypeSortOrder); return _sortOrder; }
            set { _sortOrder = value; }
        }
        #endregion
      
        #region StoreType
        /// <summary>
        /// The only enum-typed member whose ApiMember is limited to GET; its values come from
        /// UseStoreType.
        /// </summary>
        private TrimProperty<UseStoreType> _storeType;
        [DataMember(Name = "RecordTypeStoreType")]
        [ApiAllowableValues("RecordTypeStoreType", typeof(UseStoreType))]
        [ApiMember(Name = "RecordTypeStoreType", Verb = "GET", IsRequired = false, DataType = "string" )] 
        public TrimProperty<UseStoreType> StoreType
        {
            get { _storeType = setPropertyValue(_storeType, PropertyIds.RecordTypeStoreType); return _storeType; }
            set { _storeType = value; }
        }
        #endregion
      
        #region SuppressContentIndexing
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeSuppressContentIndexing.
        /// </summary>
        private TrimProperty<bool> _suppressContentIndexing;
        [DataMember(Name = "RecordTypeSuppressContentIndexing")]
        [ApiMember(Name = "RecordTypeSuppressContentIndexing", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> SuppressContentIndexing
        {
            get { _suppressContentIndexing = setPropertyValue(_suppressContentIndexing, PropertyIds.RecordTypeSuppressContentIndexing); return _suppressContentIndexing; }
            set { _suppressContentIndexing = value; }
        }
        #endregion
      
        #region TitlingMethod
        /// <summary>
        /// Enum of type TitlingMethods, whose names are listed as allowable values in the metadata.
        /// </summary>
        private TrimProperty<TitlingMethods> _titlingMethod;
        [DataMember(Name = "RecordTypeTitlingMethod")]
        [ApiAllowableValues("RecordTypeTitlingMethod", typeof(TitlingMethods))]
        [ApiMember(Name = "RecordTypeTitlingMethod", IsRequired = false, DataType = "string" )] 
        public TrimProperty<TitlingMethods> TitlingMethod
        {
            get { _titlingMethod = setPropertyValue(_titlingMethod, PropertyIds.RecordTypeTitlingMethod); return _titlingMethod; }
            set { _titlingMethod = value; }
        }
        #endregion
      
        #region TrimIconId
        /// <summary>
        /// Despite the Id in its name, the value type is the Icons enum, documented as a string
        /// with that enum's names as allowable values.
        /// </summary>
        private TrimProperty<Icons> _trimIconId;
        [DataMember(Name = "RecordTypeTrimIconId")]
        [ApiAllowableValues("RecordTypeTrimIconId", typeof(Icons))]
        [ApiMember(Name = "RecordTypeTrimIconId", IsRequired = false, DataType = "string" )] 
        public TrimProperty<Icons> TrimIconId
        {
            get { _trimIconId = setPropertyValue(_trimIconId, PropertyIds.RecordTypeTrimIconId); return _trimIconId; }
            set { _trimIconId = value; }
        }
        #endregion
      
        #region UseCensus
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeUseCensus.
        /// </summary>
        private TrimProperty<bool> _useCensus;
        [DataMember(Name = "RecordTypeUseCensus")]
        [ApiMember(Name = "RecordTypeUseCensus", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> UseCensus
        {
            get { _useCensus = setPropertyValue(_useCensus, PropertyIds.RecordTypeUseCensus); return _useCensus; }
            set { _useCensus = value; }
        }
        #endregion
      
        #region UsePartNumber
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeUsePartNumber.
        /// </summary>
        private TrimProperty<bool> _usePartNumber;
        [DataMember(Name = "RecordTypeUsePartNumber")]
        [ApiMember(Name = "RecordTypeUsePartNumber", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> UsePartNumber
        {
            get { _usePartNumber = setPropertyValue(_usePartNumber, PropertyIds.RecordTypeUsePartNumber); return _usePartNumber; }
            set { _usePartNumber = value; }
        }
        #endregion
      
        #region UseRetention
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeUseRetention.
        /// </summary>
        private TrimProperty<bool> _useRetention;
        [DataMember(Name = "RecordTypeUseRetention")]
        [ApiMember(Name = "RecordTypeUseRetention", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> UseRetention
        {
            get { _useRetention = setPropertyValue(_useRetention, PropertyIds.RecordTypeUseRetention); return _useRetention; }
            set { _useRetention = value; }
        }
        #endregion
      
        #region UsualBehaviour
        /// <summary>
        /// Enum of type RecordBehaviour, with the same spelling used in the property, enum, key and
        /// wire name.
        /// </summary>
        private TrimProperty<RecordBehaviour> _usualBehaviour;
        [DataMember(Name = "RecordTypeUsualBehaviour")]
        [ApiAllowableValues("RecordTypeUsualBehaviour", typeof(RecordBehaviour))]
        [ApiMember(Name = "RecordTypeUsualBehaviour", IsRequired = false, DataType = "string" )] 
        public TrimProperty<RecordBehaviour> UsualBehaviour
        {
            get { _usualBehaviour = setPropertyValue(_usualBehaviour, PropertyIds.RecordTypeUsualBehaviour); return _usualBehaviour; }
            set { _usualBehaviour = value; }
        }
        #endregion
      
        #region VersionNumbering
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeVersionNumbering.
        /// </summary>
        private TrimProperty<bool> _versionNumbering;
        [DataMember(Name = "RecordTypeVersionNumbering")]
        [ApiMember(Name = "RecordTypeVersionNumbering", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> VersionNumbering
        {
            get { _versionNumbering = setPropertyValue(_versionNumbering, PropertyIds.RecordTypeVersionNumbering); return _versionNumbering; }
            set { _versionNumbering = value; }
        }
        #endregion
      
        #region WithinSeries
        /// <summary>
        /// Boolean keyed by PropertyIds.RecordTypeWithinSeries.
        /// </summary>
        private TrimProperty<bool> _withinSeries;
        [DataMember(Name = "RecordTypeWithinSeries")]
        [ApiMember(Name = "RecordTypeWithinSeries", IsRequired = false, DataType = "boolean" )] 
        public TrimProperty<bool> WithinSeries
        {
            get { _withinSeries = setPropertyValue(_withinSeries, PropertyIds.RecordTypeWithinSeries); return _withinSeries; }
            set { _withinSeries = value; }
        }
        #endregion
      
        #region XdmsSystemName
        /// <summary>
        /// Final member, an enum of type XdmsSystem exposed as XdmsSystemName. Adding a member
        /// after it takes a field, a DataMember name, an ApiMember and a getter that passes a
        /// matching PropertyIds key to setPropertyValue.
        /// </summary>
        private TrimProperty<XdmsSystem> _xdmsSystemName;
        [DataMember(Name = "RecordTypeXdmsSystemName")]
        [ApiAllowableValues("RecordTypeXdmsSystemName", typeof(XdmsSystem))]
        [ApiMember(Name = "RecordTypeXdmsSystemName", IsRequired = false, DataType = "string" )] 
        public TrimProperty<XdmsSystem> XdmsSystemName
        {
            get { _xdmsSystemName = setPropertyValue(_xdmsSystemName, PropertyIds.RecordTypeXdmsSystemName); return _xdmsSystemName; }
            set { _xdmsSystemName = value; }
        }
        #endregion
      
    }
}
