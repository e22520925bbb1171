/*
 * Defines the ServiceStack request contract for a POST to /ConsignmentTemplate, and client calls
 * through it are typed to return ConsignmentTemplatesResponse. Four action properties carry
 * optional label and ordering operations, and the other properties expose the template's settings
 * as wrapped values. Each settings getter works the same way: it passes its backing field and a
 * property key to setPropertyValue on this object, stores the result back in the field and returns
 * it, so any read can replace the field's content. Setters only assign the backing field, and the
 * JSON names come from the DataMember names rather than the C# property names.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    using System;
    using System.Linq;
    using System.Runtime.Serialization;
    using ServiceStack;

    /// <summary>
    /// Because the class carries DataContract, only members marked DataMember are serialised, so a
    /// new property without that attribute is silently ignored on the wire.
    /// </summary>
    [Route("/ConsignmentTemplate", "POST")]
    [Api(Description = "Update a ConsignmentTemplate object.", BodyParameter = 0)]
    [DataContract]
    public class ConsignmentTemplate : TrimMainObject, IReturn<ConsignmentTemplatesResponse>
    {
        /// <summary>
        /// The four action properties share the same pair of custom attributes and are all optional
        /// in the API metadata, so a caller may send none, one or several of them in the same POST
        /// body as the settings below.
        /// </summary>
        [DataMember]
        [MainActionRoute]
        [MainObjectActionProperty]
        [ApiMember(Name = "SetUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the setting of a user label.")]
        public SetUserLabel SetUserLabel { get; set; }

        /// <summary>
        /// Same shape as SetUserLabel, but its metadata describes removing the object from a label
        /// rather than adding it.
        /// </summary>
        [DataMember]
        [MainActionRoute]
        [MainObjectActionProperty]
        [ApiMember(Name = "RemoveUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "Allows for the removal of an object from a user label.")]
        public RemoveUserLabel RemoveUserLabel { get; set; }

        /// <summary>
        /// Per its metadata, this position is the result order for favorites searches only when no
        /// other sort is requested.
        /// </summary>
        [DataMember]
        [MainActionRoute]
        [MainObjectActionProperty]
        [ApiMember(Name = "ChangePositionWithinFavorites", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search for favorites they wil be returned in this order unless another sort is used.")]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        /// <summary>
        /// Works like ChangePositionWithinFavorites but orders results of searches by user label;
        /// it likewise yields to an explicit sort.
        /// </summary>
        [DataMember]
        [MainActionRoute]
        [MainObjectActionProperty]
        [ApiMember(Name = "ChangePositionWithinUserLabel", DataType = "object", IsRequired = false, Verb = "POST", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.")]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }

        #region properties

        #region Variables

        /// <summary>
        /// Backing fields start at their type's default and later hold either the value a setter
        /// assigned, for example during deserialisation, or the value the matching getter last
        /// received from setPropertyValue.
        /// </summary>
        private DisposalIssuesDictionary _shouldCheckForIssue;
        /// <summary>
        /// Boolean settings are held as TrimProperty&lt;Boolean&gt; wrappers rather than plain
        /// bool, so each field carries a wrapper that the getter hands through setPropertyValue.
        /// </summary>
        private TrimProperty<Boolean> _allowOnHold;
        private TrimProperty<Boolean> _allowOutsideSchedule;
        /// <summary>
        /// Location settings use LocationRef rather than TrimProperty, and the same getter pattern
        /// applies to them.
        /// </summary>
        private LocationRef _archivist;
        private TrimProperty<Boolean> _authenticateApprovals;
        private TrimProperty<Boolean> _autoRenderToPDF;
        private TrimProperty<Boolean> _basicRecordsOnly;
        /// <summary>
        /// Enum settings are wrapped the same way, with the enum type as the generic argument.
        /// </summary>
        private TrimProperty<TriggerRounding> _cutoffRounding;
        private TrimStringProperty _description;
        private TrimProperty<ConsignmentDisposalType> _disposalMethod;
        private TrimProperty<Boolean> _excludeXDMSRecords;
        private TrimStringProperty _filterString;
        private TrimProperty<Boolean> _keepTransferredDocuments;
        private TrimProperty<Boolean> _needsTransferAck;
        private TrimStringProperty _numberPrefix;
        private TrimProperty<Boolean> _onlyScheduledDisposal;
        private TrimProperty<Boolean> _ownerApproval;
        private TrimStringProperty _queryString;
        private TrimProperty<ConsignmentReportLayoutType> _reportLayoutType;
        private TrimProperty<Boolean> _selectingTopContainers;
        private TrimProperty<Boolean> _signedApprovals;
        private LocationRef _transferLocation;
        private TrimProperty<Boolean> _useOwnerAdminForApproval;
        private TrimProperty<Boolean> _useScheduleTransferLocation;
        #endregion
        /// <summary>
        /// A dictionary of disposal issues. The Key value is the issue and the inner dictionary contains the list of objects affected.
        /// </summary>
        [DataMember(Name = "ShouldCheckForIssue")]
        public DisposalIssuesDictionary ShouldCheckForIssue
        {
            // This getter identifies its value with the literal string "ShouldCheckForIssue",
            // whereas every other getter here uses a PropertyIds member; renaming the property or
            // its DataMember name leaves this string unchanged.
            get
            {
                // Whatever setPropertyValue returns overwrites the cached dictionary, so a value
                // set earlier survives only if the helper gives it back.
                _shouldCheckForIssue = this.setPropertyValue(_shouldCheckForIssue, "ShouldCheckForIssue");
                return _shouldCheckForIssue;
            }

            set
            {
                // Assigns the dictionary as given with no copy or check, so the caller and this
                // object share the same instance.
                _shouldCheckForIssue = value;
            }

        }
        /// <summary>
        /// Returns correct base object type for this object
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Always returns the ConsignmentTemplate member, fixing this class to that object type
            // whatever data it holds.
            return BaseObjectTypes.ConsignmentTemplate;
        }

        /// <summary>
        /// True if this consignment allows 'on hold' selections
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateAllowOnHold")]
        [ApiMember(Name = "ConsignmentTemplateAllowOnHold", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AllowOnHold
        {
            // Wire name is ConsignmentTemplateAllowOnHold, so a JSON body must use that key to
            // reach this setter.
            get
            {
                 // Example: a body containing ConsignmentTemplateAllowOnHold fills the field
                 // through the setter; a later read still passes that value to setPropertyValue
                 // and keeps whatever comes back.
                 _allowOnHold = this.setPropertyValue<TrimProperty<Boolean>>(_allowOnHold, PropertyIds.ConsignmentTemplateAllowOnHold);
                 return _allowOnHold;
            }

            // The setter performs no checks; the value is only reconciled on the next read.
            set
            {
                _allowOnHold = value;
            }

        }

        /// <summary>
        /// True if this consignment can be run outside it's schedule
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateAllowOutsideSchedule")]
        [ApiMember(Name = "ConsignmentTemplateAllowOutsideSchedule", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AllowOutsideSchedule
        {
            get
            {
                 // Same read pattern keyed by PropertyIds.ConsignmentTemplateAllowOutsideSchedule;
                 // the returned wrapper replaces the field.
                 _allowOutsideSchedule = this.setPropertyValue<TrimProperty<Boolean>>(_allowOutsideSchedule, PropertyIds.ConsignmentTemplateAllowOutsideSchedule);
                 return _allowOutsideSchedule;
            }

            set
            {
                _allowOutsideSchedule = value;
            }

        }

        /// <summary>
        /// The archivist for this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateArchivist")]
        [ApiMember(Name = "ConsignmentTemplateArchivist", DataType = "object", IsRequired = false)]
        public LocationRef Archivist
        {
            get
            {
                // The LocationRef returned by setPropertyValue replaces the field, so a reference
                // posted by the client is only what the helper receives, not necessarily what this
                // getter returns.
                _archivist = this.setPropertyValue<LocationRef>(_archivist, PropertyIds.ConsignmentTemplateArchivist);
                return _archivist;
            }

            set
            {
                // Stores the posted reference unchanged; it is not resolved or compared with any
                // existing location here.
                _archivist = value;
            }

        }

        /// <summary>
        /// True if approvals for this consignment need authenticating
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateAuthenticateApprovals")]
        [ApiMember(Name = "ConsignmentTemplateAuthenticateApprovals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AuthenticateApprovals
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateAuthenticateApprovals; like each
                 // getter, reading has the side effect of updating the field.
                 _authenticateApprovals = this.setPropertyValue<TrimProperty<Boolean>>(_authenticateApprovals, PropertyIds.ConsignmentTemplateAuthenticateApprovals);
                 return _authenticateApprovals;
            }

            set
            {
                _authenticateApprovals = value;
            }

        }

        /// <summary>
        /// True if this consignment should automatically render 
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateAutoRenderToPDF")]
        [ApiMember(Name = "ConsignmentTemplateAutoRenderToPDF", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> AutoRenderToPDF
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateAutoRenderToPDF; the JSON key carries
                 // the ConsignmentTemplate prefix while the C# name does not.
                 _autoRenderToPDF = this.setPropertyValue<TrimProperty<Boolean>>(_autoRenderToPDF, PropertyIds.ConsignmentTemplateAutoRenderToPDF);
                 return _autoRenderToPDF;
            }

            set
            {
                _autoRenderToPDF = value;
            }

        }

        /// <summary>
        /// True if this only includes basic records (no folders)
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateBasicRecordsOnly")]
        [ApiMember(Name = "ConsignmentTemplateBasicRecordsOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> BasicRecordsOnly
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateBasicRecordsOnly and follows the shared
                 // pattern with no extra logic.
                 _basicRecordsOnly = this.setPropertyValue<TrimProperty<Boolean>>(_basicRecordsOnly, PropertyIds.ConsignmentTemplateBasicRecordsOnly);
                 return _basicRecordsOnly;
            }

            set
            {
                _basicRecordsOnly = value;
            }

        }

        /// <summary>
        /// The cutoff rounding to apply to this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateCutoffRounding")]
        [ApiMember(Name = "ConsignmentTemplateCutoffRounding", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("ConsignmentTemplateCutoffRounding", typeof(TriggerRounding))]
        public TrimProperty<TriggerRounding> CutoffRounding
        {
            // Metadata marks this enum as a string and lists TriggerRounding's members as the
            // allowed values, so clients see names rather than numbers.
            get
            {
                 // Uses the TriggerRounding-typed overload of setPropertyValue, so the key and the
                 // field type must match when this is changed.
                 _cutoffRounding = this.setPropertyValue<TrimProperty<TriggerRounding>>(_cutoffRounding, PropertyIds.ConsignmentTemplateCutoffRounding);
                 return _cutoffRounding;
            }

            set
            {
                _cutoffRounding = value;
            }

        }

        /// <summary>
        /// The description for this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateDescription")]
        [ApiMember(Name = "ConsignmentTemplateDescription", DataType = "string", IsRequired = true)]
        public TrimStringProperty Description
        {
            // Metadata marks Description as required, but neither the getter nor the setter
            // enforces that; an absent value simply reaches setPropertyValue as the field's
            // default.
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateDescription and returned as a
                 // TrimStringProperty wrapper rather than a raw string.
                 _description = this.setPropertyValue<TrimStringProperty>(_description, PropertyIds.ConsignmentTemplateDescription);
                 return _description;
            }

            set
            {
                _description = value;
            }

        }

        /// <summary>
        /// The disposal method for items on this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateDisposalMethod")]
        [ApiMember(Name = "ConsignmentTemplateDisposalMethod", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("ConsignmentTemplateDisposalMethod", typeof(ConsignmentDisposalType))]
        public TrimProperty<ConsignmentDisposalType> DisposalMethod
        {
            // This member's metadata names GET as its verb, unlike the action members, which name
            // POST.
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateDisposalMethod; allowed values in the
                 // metadata come from ConsignmentDisposalType.
                 _disposalMethod = this.setPropertyValue<TrimProperty<ConsignmentDisposalType>>(_disposalMethod, PropertyIds.ConsignmentTemplateDisposalMethod);
                 return _disposalMethod;
            }

            set
            {
                _disposalMethod = value;
            }

        }

        /// <summary>
        /// True if we exclude XDMS records
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateExcludeXDMSRecords")]
        [ApiMember(Name = "ConsignmentTemplateExcludeXDMSRecords", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> ExcludeXDMSRecords
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateExcludeXDMSRecords and follows the
                 // shared read pattern.
                 _excludeXDMSRecords = this.setPropertyValue<TrimProperty<Boolean>>(_excludeXDMSRecords, PropertyIds.ConsignmentTemplateExcludeXDMSRecords);
                 return _excludeXDMSRecords;
            }

            set
            {
                _excludeXDMSRecords = value;
            }

        }

        /// <summary>
        /// The filter string to select records with this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateFilterString")]
        [ApiMember(Name = "ConsignmentTemplateFilterString", DataType = "string", IsRequired = false)]
        public TrimStringProperty FilterString
        {
            // FilterString and QueryString are separate settings with separate keys and fields;
            // setting one leaves the other untouched.
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateFilterString; the stored wrapper is
                 // whatever setPropertyValue returns.
                 _filterString = this.setPropertyValue<TrimStringProperty>(_filterString, PropertyIds.ConsignmentTemplateFilterString);
                 return _filterString;
            }

            set
            {
                _filterString = value;
            }

        }

        /// <summary>
        /// True if this keeps a list of previously transferred Documents
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateKeepTransferredDocuments")]
        [ApiMember(Name = "ConsignmentTemplateKeepTransferredDocuments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> KeepTransferredDocuments
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateKeepTransferredDocuments with no logic
                 // beyond the shared pattern.
                 _keepTransferredDocuments = this.setPropertyValue<TrimProperty<Boolean>>(_keepTransferredDocuments, PropertyIds.ConsignmentTemplateKeepTransferredDocuments);
                 return _keepTransferredDocuments;
            }

            set
            {
                _keepTransferredDocuments = value;
            }

        }

        /// <summary>
        /// True if this consignment needs transfer acknowlegements
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateNeedsTransferAck")]
        [ApiMember(Name = "ConsignmentTemplateNeedsTransferAck", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> NeedsTransferAck
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateNeedsTransferAck; as with the other
                 // flags, the field holds the wrapper, not a bare bool.
                 _needsTransferAck = this.setPropertyValue<TrimProperty<Boolean>>(_needsTransferAck, PropertyIds.ConsignmentTemplateNeedsTransferAck);
                 return _needsTransferAck;
            }

            set
            {
                _needsTransferAck = value;
            }

        }

        /// <summary>
        /// The Consignment number prefix
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateNumberPrefix")]
        [ApiMember(Name = "ConsignmentTemplateNumberPrefix", DataType = "string", IsRequired = true)]
        public TrimStringProperty NumberPrefix
        {
            // Metadata marks NumberPrefix as required alongside Description, and again nothing
            // here rejects a missing value.
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateNumberPrefix and cached in the field
                 // after each read.
                 _numberPrefix = this.setPropertyValue<TrimStringProperty>(_numberPrefix, PropertyIds.ConsignmentTemplateNumberPrefix);
                 return _numberPrefix;
            }

            set
            {
                _numberPrefix = value;
            }

        }

        /// <summary>
        /// True if this consignment is for scheduled disposal only
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateOnlyScheduledDisposal")]
        [ApiMember(Name = "ConsignmentTemplateOnlyScheduledDisposal", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> OnlyScheduledDisposal
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateOnlyScheduledDisposal and follows the
                 // shared pattern.
                 _onlyScheduledDisposal = this.setPropertyValue<TrimProperty<Boolean>>(_onlyScheduledDisposal, PropertyIds.ConsignmentTemplateOnlyScheduledDisposal);
                 return _onlyScheduledDisposal;
            }

            set
            {
                _onlyScheduledDisposal = value;
            }

        }

        /// <summary>
        /// True if owner approval is required for this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateOwnerApproval")]
        [ApiMember(Name = "ConsignmentTemplateOwnerApproval", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> OwnerApproval
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateOwnerApproval; it is a separate setting
                 // from UseOwnerAdminForApproval, with its own key and field.
                 _ownerApproval = this.setPropertyValue<TrimProperty<Boolean>>(_ownerApproval, PropertyIds.ConsignmentTemplateOwnerApproval);
                 return _ownerApproval;
            }

            set
            {
                _ownerApproval = value;
            }

        }

        /// <summary>
        /// The Query string to select records with this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateQueryString")]
        [ApiMember(Name = "ConsignmentTemplateQueryString", DataType = "string", IsRequired = false)]
        public TrimStringProperty QueryString
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateQueryString; the string is carried
                 // through unchanged here and is not parsed or validated.
                 _queryString = this.setPropertyValue<TrimStringProperty>(_queryString, PropertyIds.ConsignmentTemplateQueryString);
                 return _queryString;
            }

            set
            {
                _queryString = value;
            }

        }

        /// <summary>
        /// The resulting report layout type for this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateReportLayoutType")]
        [ApiMember(Name = "ConsignmentTemplateReportLayoutType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("ConsignmentTemplateReportLayoutType", typeof(ConsignmentReportLayoutType))]
        public TrimProperty<ConsignmentReportLayoutType> ReportLayoutType
        {
            // Like CutoffRounding, metadata exposes this enum as a string with allowed values
            // taken from ConsignmentReportLayoutType.
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateReportLayoutType using the matching
                 // generic overload.
                 _reportLayoutType = this.setPropertyValue<TrimProperty<ConsignmentReportLayoutType>>(_reportLayoutType, PropertyIds.ConsignmentTemplateReportLayoutType);
                 return _reportLayoutType;
            }

            set
            {
                _reportLayoutType = value;
            }

        }

        /// <summary>
        /// True if this is a top containers only consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateSelectingTopContainers")]
        [ApiMember(Name = "ConsignmentTemplateSelectingTopContainers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> SelectingTopContainers
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateSelectingTopContainers and follows the
                 // shared pattern.
                 _selectingTopContainers = this.setPropertyValue<TrimProperty<Boolean>>(_selectingTopContainers, PropertyIds.ConsignmentTemplateSelectingTopContainers);
                 return _selectingTopContainers;
            }

            set
            {
                _selectingTopContainers = value;
            }

        }

        /// <summary>
        /// True if signed approvals for this consignment are needed
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateSignedApprovals")]
        [ApiMember(Name = "ConsignmentTemplateSignedApprovals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> SignedApprovals
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateSignedApprovals; AuthenticateApprovals
                 // is a separate flag with its own key.
                 _signedApprovals = this.setPropertyValue<TrimProperty<Boolean>>(_signedApprovals, PropertyIds.ConsignmentTemplateSignedApprovals);
                 return _signedApprovals;
            }

            set
            {
                _signedApprovals = value;
            }

        }

        /// <summary>
        /// The transfer location for this consignment
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateTransferLocation")]
        [ApiMember(Name = "ConsignmentTemplateTransferLocation", DataType = "object", IsRequired = false)]
        public LocationRef TransferLocation
        {
            get
            {
                // Second LocationRef setting, handled exactly like Archivist but with its own key,
                // so the two locations never share a field.
                _transferLocation = this.setPropertyValue<LocationRef>(_transferLocation, PropertyIds.ConsignmentTemplateTransferLocation);
                return _transferLocation;
            }

            set
            {
                _transferLocation = value;
            }

        }

        /// <summary>
        /// True if the owners administrator should be used for an approval
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateUseOwnerAdminForApproval")]
        [ApiMember(Name = "ConsignmentTemplateUseOwnerAdminForApproval", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> UseOwnerAdminForApproval
        {
            get
            {
                 // Keyed by PropertyIds.ConsignmentTemplateUseOwnerAdminForApproval and follows
                 // the shared pattern.
                 _useOwnerAdminForApproval = this.setPropertyValue<TrimProperty<Boolean>>(_useOwnerAdminForApproval, PropertyIds.ConsignmentTemplateUseOwnerAdminForApproval);
                 return _useOwnerAdminForApproval;
            }

            set
            {
                _useOwnerAdminForApproval = value;
            }

        }

        /// <summary>
        /// True if use scheduled transfer location is set
        /// </summary>
        [DataMember(Name = "ConsignmentTemplateUseScheduleTransferLocation")]
        [ApiMember(Name = "ConsignmentTemplateUseScheduleTransferLocation", DataType = "boolean", IsRequired = false)]
        public TrimProperty<Boolean> UseScheduleTransferLocation
        {
            get
            {
                 // Last settings getter; like the others, it writes the helper's result back to
                 // the field before returning it, so adding a property means repeating the field,
                 // the key and this read-then-store step.
                 _useScheduleTransferLocation = this.setPropertyValue<TrimProperty<Boolean>>(_useScheduleTransferLocation, PropertyIds.ConsignmentTemplateUseScheduleTransferLocation);
                 return _useScheduleTransferLocation;
            }

            set
            {
                _useScheduleTransferLocation = value;
            }

        }
        #endregion Properties

        
    }
}
