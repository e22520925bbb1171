/*
 * Exposes a Consignment object through a ServiceStack API as a data contract with one property per
 * consignment attribute, each bound to a PropertyIds value. Each getter passes its backing field
 * and property id to the inherited setPropertyValue, keeps the returned wrapper in the field and
 * returns it, so a read also rewrites the field. Serializing the object therefore runs that call
 * for each member. Setters store the wrapper unchanged until the next read. The getTrimType
 * override gives the base class the object kind, and the attributes set both the wire names and
 * the published API metadata.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Only members marked DataMember are serialized, each under its Name, which is the property
    /// name prefixed with Consignment. Renaming a C# property leaves the wire format unchanged, but
    /// editing a Name changes the key that clients must send and read.
    /// </summary>
    [DataContract]
    public class ConsignmentRef : TrimMainObjectRef
    {
        /// <summary>
        /// Overrides the base hook with BaseObjectTypes.Consignment; every PropertyIds value used
        /// below carries the same Consignment prefix.
        /// </summary>
        protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Consignment; }

        /// <summary>
        /// Each backing field is its property name with a leading underscore and a lowercase first
        /// letter, and it keeps its type's default until a setter or getter assigns it.
        /// </summary>
        private TrimStringProperty _acknowledgements;

        /// <summary>
        /// Properties are kept in case-insensitive alphabetical order of name. With no DataMember
        /// Order set, DataContractSerializer writes them in ordinal order of Name instead, so
        /// ConsignmentAckTransferDate comes before ConsignmentAcknowledgements on the wire even
        /// though it is second here.
        /// </summary>
        [DataMember(Name = "ConsignmentAcknowledgements")]
        [ApiMember(Name = "ConsignmentAcknowledgements", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Acknowledgements
        {
            get
            {
                // The field goes in as the first argument and the id as the second. The result
                // replaces the field before it is returned, so the caller and the next read start
                // from the same wrapper.
                _acknowledgements = setPropertyValue(_acknowledgements, PropertyIds.ConsignmentAcknowledgements);
                return _acknowledgements;
            }
            // The setter bypasses setPropertyValue, so a freshly assigned wrapper still passes
            // through that call when a serializer reads it through the getter.
            set { _acknowledgements = value; }
        }

        /// <summary>
        /// Both the setter and every get overwrite this field.
        /// </summary>
        private TrimDateTime _ackTransferDate;

        /// <summary>
        /// Every TrimDateTime member is published with DataType object, while the string wrappers
        /// and the enum-typed members are published as string.
        /// </summary>
        [DataMember(Name = "ConsignmentAckTransferDate")]
        [ApiMember(Name = "ConsignmentAckTransferDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime AckTransferDate
        {
            get
            {
                _ackTransferDate = setPropertyValue(_ackTransferDate, PropertyIds.ConsignmentAckTransferDate);
                return _ackTransferDate;
            }
            set { _ackTransferDate = value; }
        }

        private TrimProperty<bool> _allowOnHold;

        /// <summary>
        /// Boolean flags are TrimProperty&lt;bool&gt; documented as boolean. Most carry Verb GET,
        /// which limits their ServiceStack metadata entry to GET.
        /// </summary>
        [DataMember(Name = "ConsignmentAllowOnHold")]
        [ApiMember(Name = "ConsignmentAllowOnHold", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> AllowOnHold
        {
            get
            {
                _allowOnHold = setPropertyValue(_allowOnHold, PropertyIds.ConsignmentAllowOnHold);
                return _allowOnHold;
            }
            set { _allowOnHold = value; }
        }

        private TrimProperty<bool> _allowOutsideSchedule;

        [DataMember(Name = "ConsignmentAllowOutsideSchedule")]
        [ApiMember(Name = "ConsignmentAllowOutsideSchedule", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> AllowOutsideSchedule
        {
            get
            {
                _allowOutsideSchedule = setPropertyValue(_allowOutsideSchedule, PropertyIds.ConsignmentAllowOutsideSchedule);
                return _allowOutsideSchedule;
            }
            set { _allowOutsideSchedule = value; }
        }

        private TrimProperty<bool> _authenticateApprovals;

        /// <summary>
        /// AuthenticateApprovals has no Verb, so its metadata entry isn't limited to GET.
        /// AutoRenderToPDF, KeepTransferredDocuments, NeedsTransferAck, SignedApprovals,
        /// UseScheduleTransferLocation, ReportLayoutType, Description and Number are the same.
        /// </summary>
        [DataMember(Name = "ConsignmentAuthenticateApprovals")]
        [ApiMember(Name = "ConsignmentAuthenticateApprovals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AuthenticateApprovals
        {
            get
            {
                // Passing any other id here would hand that id to setPropertyValue under this
                // property's name. Every getter in this class uses the id whose name equals its
                // DataMember Name.
                _authenticateApprovals = setPropertyValue(_authenticateApprovals, PropertyIds.ConsignmentAuthenticateApprovals);
                return _authenticateApprovals;
            }
            set { _authenticateApprovals = value; }
        }

        private TrimProperty<bool> _autoRenderToPDF;

        /// <summary>
        /// AutoRenderToPDF keeps the PDF capitals in its field, property, Name and id, as the
        /// name-matching rule requires.
        /// </summary>
        [DataMember(Name = "ConsignmentAutoRenderToPDF")]
        [ApiMember(Name = "ConsignmentAutoRenderToPDF", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoRenderToPDF
        {
            get
            {
                _autoRenderToPDF = setPropertyValue(_autoRenderToPDF, PropertyIds.ConsignmentAutoRenderToPDF);
                return _autoRenderToPDF;
            }
            set { _autoRenderToPDF = value; }
        }

        private TrimProperty<bool> _basicRecordsOnly;

        [DataMember(Name = "ConsignmentBasicRecordsOnly")]
        [ApiMember(Name = "ConsignmentBasicRecordsOnly", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> BasicRecordsOnly
        {
            get
            {
                _basicRecordsOnly = setPropertyValue(_basicRecordsOnly, PropertyIds.ConsignmentBasicRecordsOnly);
                return _basicRecordsOnly;
            }
            set { _basicRecordsOnly = value; }
        }

        /// <summary>
        /// CutoffDate does no checking in its setter; any TrimDateTime assigned is kept as given
        /// until the next read.
        /// </summary>
        private TrimDateTime _cutoffDate;

        [DataMember(Name = "ConsignmentCutoffDate")]
        [ApiMember(Name = "ConsignmentCutoffDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime CutoffDate
        {
            get
            {
                _cutoffDate = setPropertyValue(_cutoffDate, PropertyIds.ConsignmentCutoffDate);
                return _cutoffDate;
            }
            set { _cutoffDate = value; }
        }

        /// <summary>
        /// DateApproved, DateAutoExamined, DateRejected and DateReviewed differ only in field and
        /// id, and each field must stay paired with its own id.
        /// </summary>
        private TrimDateTime _dateApproved;

        [DataMember(Name = "ConsignmentDateApproved")]
        [ApiMember(Name = "ConsignmentDateApproved", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateApproved
        {
            get
            {
                _dateApproved = setPropertyValue(_dateApproved, PropertyIds.ConsignmentDateApproved);
                return _dateApproved;
            }
            set { _dateApproved = value; }
        }

        private TrimDateTime _dateAutoExamined;

        [DataMember(Name = "ConsignmentDateAutoExamined")]
        [ApiMember(Name = "ConsignmentDateAutoExamined", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateAutoExamined
        {
            get
            {
                _dateAutoExamined = setPropertyValue(_dateAutoExamined, PropertyIds.ConsignmentDateAutoExamined);
                return _dateAutoExamined;
            }
            set { _dateAutoExamined = value; }
        }

        private TrimDateTime _dateRejected;

        [DataMember(Name = "ConsignmentDateRejected")]
        [ApiMember(Name = "ConsignmentDateRejected", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateRejected
        {
            get
            {
                _dateRejected = setPropertyValue(_dateRejected, PropertyIds.ConsignmentDateRejected);
                return _dateRejected;
            }
            set { _dateRejected = value; }
        }

        private TrimDateTime _dateReviewed;

        [DataMember(Name = "ConsignmentDateReviewed")]
        [ApiMember(Name = "ConsignmentDateReviewed", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateReviewed
        {
            get
            {
                _dateReviewed = setPropertyValue(_dateReviewed, PropertyIds.ConsignmentDateReviewed);
                return _dateReviewed;
            }
            set { _dateReviewed = value; }
        }

        private TrimStringProperty _description;

        /// <summary>
        /// Description and Number are the only members marked IsRequired = true. Both have no Verb,
        /// so the metadata lists them as required without a verb restriction.
        /// </summary>
        [DataMember(Name = "ConsignmentDescription")]
        [ApiMember(Name = "ConsignmentDescription", DataType = "string", IsRequired = true)]
        public TrimStringProperty Description
        {
            get
            {
                // Example: after Description is set to a wrapper w, the next get calls
                // setPropertyValue(w, PropertyIds.ConsignmentDescription), stores the result r in
                // _description and returns r, so a later get starts from r rather than w.
                _description = setPropertyValue(_description, PropertyIds.ConsignmentDescription);
                return _description;
            }
            set { _description = value; }
        }

        /// <summary>
        /// DisposalDate is a separate wrapper from CutoffDate; this class keeps no ordering or
        /// comparison between the two dates.
        /// </summary>
        private TrimDateTime _disposalDate;

        [DataMember(Name = "ConsignmentDisposalDate")]
        [ApiMember(Name = "ConsignmentDisposalDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DisposalDate
        {
            get
            {
                _disposalDate = setPropertyValue(_disposalDate, PropertyIds.ConsignmentDisposalDate);
                return _disposalDate;
            }
            set { _disposalDate = value; }
        }

        /// <summary>
        /// The property and Name say DisposalMethod, but the value type is the
        /// ConsignmentDisposalType enum.
        /// </summary>
        private TrimProperty<ConsignmentDisposalType> _disposalMethod;

        /// <summary>
        /// ApiAllowableValues must name the same enum as the TrimProperty type argument so that the
        /// published list matches the values the property holds.
        /// </summary>
        [DataMember(Name = "ConsignmentDisposalMethod")]
        [ApiMember(Name = "ConsignmentDisposalMethod", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("ConsignmentDisposalMethod", typeof(ConsignmentDisposalType))]
        public TrimProperty<ConsignmentDisposalType> DisposalMethod
        {
            get
            {
                _disposalMethod = setPropertyValue(_disposalMethod, PropertyIds.ConsignmentDisposalMethod);
                return _disposalMethod;
            }
            set { _disposalMethod = value; }
        }

        /// <summary>
        /// DoApprovals, OwnerApproval and UseOwnerAdminForApproval are separate flags with their
        /// own ids, and this class enforces no rule linking them.
        /// </summary>
        private TrimProperty<bool> _doApprovals;

        [DataMember(Name = "ConsignmentDoApprovals")]
        [ApiMember(Name = "ConsignmentDoApprovals", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> DoApprovals
        {
            get
            {
                _doApprovals = setPropertyValue(_doApprovals, PropertyIds.ConsignmentDoApprovals);
                return _doApprovals;
            }
            set { _doApprovals = value; }
        }

        /// <summary>
        /// ExcludeXDMSRecords keeps the XDMS casing the same across field, property, Name and id.
        /// </summary>
        private TrimProperty<bool> _excludeXDMSRecords;

        [DataMember(Name = "ConsignmentExcludeXDMSRecords")]
        [ApiMember(Name = "ConsignmentExcludeXDMSRecords", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> ExcludeXDMSRecords
        {
            get
            {
                _excludeXDMSRecords = setPropertyValue(_excludeXDMSRecords, PropertyIds.ConsignmentExcludeXDMSRecords);
                return _excludeXDMSRecords;
            }
            set { _excludeXDMSRecords = value; }
        }

        /// <summary>
        /// FilterString and QueryString are plain TrimStringProperty wrappers published as GET
        /// strings, and this class parses neither.
        /// </summary>
        private TrimStringProperty _filterString;

        [DataMember(Name = "ConsignmentFilterString")]
        [ApiMember(Name = "ConsignmentFilterString", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty FilterString
        {
            get
            {
                _filterString = setPropertyValue(_filterString, PropertyIds.ConsignmentFilterString);
                return _filterString;
            }
            set { _filterString = value; }
        }

        private TrimProperty<bool> _isComplete;

        [DataMember(Name = "ConsignmentIsComplete")]
        [ApiMember(Name = "ConsignmentIsComplete", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsComplete
        {
            get
            {
                _isComplete = setPropertyValue(_isComplete, PropertyIds.ConsignmentIsComplete);
                return _isComplete;
            }
            set { _isComplete = value; }
        }

        private TrimProperty<bool> _keepTransferredDocuments;

        [DataMember(Name = "ConsignmentKeepTransferredDocuments")]
        [ApiMember(Name = "ConsignmentKeepTransferredDocuments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> KeepTransferredDocuments
        {
            get
            {
                _keepTransferredDocuments = setPropertyValue(_keepTransferredDocuments, PropertyIds.ConsignmentKeepTransferredDocuments);
                return _keepTransferredDocuments;
            }
            set { _keepTransferredDocuments = value; }
        }

        /// <summary>
        /// Count members use TrimProperty&lt;long&gt; and are published as integer. The metadata
        /// states no width, while the C# side holds 64-bit values.
        /// </summary>
        private TrimProperty<long> _nbrApprovers;

        [DataMember(Name = "ConsignmentNbrApprovers")]
        [ApiMember(Name = "ConsignmentNbrApprovers", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrApprovers
        {
            get
            {
                _nbrApprovers = setPropertyValue(_nbrApprovers, PropertyIds.ConsignmentNbrApprovers);
                return _nbrApprovers;
            }
            set { _nbrApprovers = value; }
        }

        /// <summary>
        /// NbrApproversPending has its own id and field; nothing in this class derives it from
        /// NbrApprovers.
        /// </summary>
        private TrimProperty<long> _nbrApproversPending;

        [DataMember(Name = "ConsignmentNbrApproversPending")]
        [ApiMember(Name = "ConsignmentNbrApproversPending", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrApproversPending
        {
            get
            {
                _nbrApproversPending = setPropertyValue(_nbrApproversPending, PropertyIds.ConsignmentNbrApproversPending);
                return _nbrApproversPending;
            }
            set { _nbrApproversPending = value; }
        }

        private TrimProperty<long> _nbrDisposalErrors;

        [DataMember(Name = "ConsignmentNbrDisposalErrors")]
        [ApiMember(Name = "ConsignmentNbrDisposalErrors", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrDisposalErrors
        {
            get
            {
                _nbrDisposalErrors = setPropertyValue(_nbrDisposalErrors, PropertyIds.ConsignmentNbrDisposalErrors);
                return _nbrDisposalErrors;
            }
            set { _nbrDisposalErrors = value; }
        }

        /// <summary>
        /// NbrDisposed and NbrDisposalErrors are stored and read independently, and this class does
        /// no arithmetic across any of the count properties.
        /// </summary>
        private TrimProperty<long> _nbrDisposed;

        [DataMember(Name = "ConsignmentNbrDisposed")]
        [ApiMember(Name = "ConsignmentNbrDisposed", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrDisposed
        {
            get
            {
                _nbrDisposed = setPropertyValue(_nbrDisposed, PropertyIds.ConsignmentNbrDisposed);
                return _nbrDisposed;
            }
            set { _nbrDisposed = value; }
        }

        private TrimProperty<long> _nbrIssuesNow;

        [DataMember(Name = "ConsignmentNbrIssuesNow")]
        [ApiMember(Name = "ConsignmentNbrIssuesNow", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrIssuesNow
        {
            get
            {
                _nbrIssuesNow = setPropertyValue(_nbrIssuesNow, PropertyIds.ConsignmentNbrIssuesNow);
                return _nbrIssuesNow;
            }
            set { _nbrIssuesNow = value; }
        }

        /// <summary>
        /// NbrRecordsNow and NbrRecordsStart are separate wrappers, so a difference between them is
        /// never computed or stored here.
        /// </summary>
        private TrimProperty<long> _nbrRecordsNow;

        [DataMember(Name = "ConsignmentNbrRecordsNow")]
        [ApiMember(Name = "ConsignmentNbrRecordsNow", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrRecordsNow
        {
            get
            {
                _nbrRecordsNow = setPropertyValue(_nbrRecordsNow, PropertyIds.ConsignmentNbrRecordsNow);
                return _nbrRecordsNow;
            }
            set { _nbrRecordsNow = value; }
        }

        private TrimProperty<long> _nbrRecordsStart;

        [DataMember(Name = "ConsignmentNbrRecordsStart")]
        [ApiMember(Name = "ConsignmentNbrRecordsStart", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrRecordsStart
        {
            get
            {
                _nbrRecordsStart = setPropertyValue(_nbrRecordsStart, PropertyIds.ConsignmentNbrRecordsStart);
                return _nbrRecordsStart;
            }
            set { _nbrRecordsStart = value; }
        }

        private TrimProperty<long> _nbrRejected;

        [DataMember(Name = "ConsignmentNbrRejected")]
        [ApiMember(Name = "ConsignmentNbrRejected", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrRejected
        {
            get
            {
                _nbrRejected = setPropertyValue(_nbrRejected, PropertyIds.ConsignmentNbrRejected);
                return _nbrRejected;
            }
            set { _nbrRejected = value; }
        }

        private TrimProperty<long> _nbrRejectedNeedConfirm;

        [DataMember(Name = "ConsignmentNbrRejectedNeedConfirm")]
        [ApiMember(Name = "ConsignmentNbrRejectedNeedConfirm", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrRejectedNeedConfirm
        {
            get
            {
                _nbrRejectedNeedConfirm = setPropertyValue(_nbrRejectedNeedConfirm, PropertyIds.ConsignmentNbrRejectedNeedConfirm);
                return _nbrRejectedNeedConfirm;
            }
            set { _nbrRejectedNeedConfirm = value; }
        }

        private TrimProperty<long> _nbrRemoved;

        [DataMember(Name = "ConsignmentNbrRemoved")]
        [ApiMember(Name = "ConsignmentNbrRemoved", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> NbrRemoved
        {
            get
            {
                _nbrRemoved = setPropertyValue(_nbrRemoved, PropertyIds.ConsignmentNbrRemoved);
                return _nbrRemoved;
            }
            set { _nbrRemoved = value; }
        }

        /// <summary>
        /// NeedsTransferAck and WaitingAcknowledgement are independent flags, and setting one
        /// leaves the other's field untouched.
        /// </summary>
        private TrimProperty<bool> _needsTransferAck;

        [DataMember(Name = "ConsignmentNeedsTransferAck")]
        [ApiMember(Name = "ConsignmentNeedsTransferAck", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NeedsTransferAck
        {
            get
            {
                _needsTransferAck = setPropertyValue(_needsTransferAck, PropertyIds.ConsignmentNeedsTransferAck);
                return _needsTransferAck;
            }
            set { _needsTransferAck = value; }
        }

        private TrimStringProperty _number;

        /// <summary>
        /// Number is required in the metadata and typed as a string wrapper, so this class checks
        /// no numbering pattern.
        /// </summary>
        [DataMember(Name = "ConsignmentNumber")]
        [ApiMember(Name = "ConsignmentNumber", DataType = "string", IsRequired = true)]
        public TrimStringProperty Number
        {
            get
            {
                // Returns the wrapper produced by setPropertyValue, which also replaces whatever
                // the setter last stored in _number.
                _number = setPropertyValue(_number, PropertyIds.ConsignmentNumber);
                return _number;
            }
            set { _number = value; }
        }

        /// <summary>
        /// OnlyScheduledDisposal is a GET-tagged boolean; setting it only replaces the wrapper in
        /// _onlyScheduledDisposal.
        /// </summary>
        private TrimProperty<bool> _onlyScheduledDisposal;

        [DataMember(Name = "ConsignmentOnlyScheduledDisposal")]
        [ApiMember(Name = "ConsignmentOnlyScheduledDisposal", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> OnlyScheduledDisposal
        {
            get
            {
                _onlyScheduledDisposal = setPropertyValue(_onlyScheduledDisposal, PropertyIds.ConsignmentOnlyScheduledDisposal);
                return _onlyScheduledDisposal;
            }
            set { _onlyScheduledDisposal = value; }
        }

        private TrimProperty<bool> _ownerApproval;

        [DataMember(Name = "ConsignmentOwnerApproval")]
        [ApiMember(Name = "ConsignmentOwnerApproval", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> OwnerApproval
        {
            get
            {
                _ownerApproval = setPropertyValue(_ownerApproval, PropertyIds.ConsignmentOwnerApproval);
                return _ownerApproval;
            }
            set { _ownerApproval = value; }
        }

        private TrimStringProperty _queryString;

        [DataMember(Name = "ConsignmentQueryString")]
        [ApiMember(Name = "ConsignmentQueryString", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty QueryString
        {
            get
            {
                _queryString = setPropertyValue(_queryString, PropertyIds.ConsignmentQueryString);
                return _queryString;
            }
            set { _queryString = value; }
        }

        private TrimProperty<ConsignmentReportLayoutType> _reportLayoutType;

        /// <summary>
        /// ReportLayoutType has no Verb, unlike DisposalMethod and Status, the other enum-typed
        /// members. Its allowable values come from the ConsignmentReportLayoutType enum it wraps.
        /// </summary>
        [DataMember(Name = "ConsignmentReportLayoutType")]
        [ApiMember(Name = "ConsignmentReportLayoutType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("ConsignmentReportLayoutType", typeof(ConsignmentReportLayoutType))]
        public TrimProperty<ConsignmentReportLayoutType> ReportLayoutType
        {
            get
            {
                _reportLayoutType = setPropertyValue(_reportLayoutType, PropertyIds.ConsignmentReportLayoutType);
                return _reportLayoutType;
            }
            set { _reportLayoutType = value; }
        }

        private TrimProperty<bool> _selectingTopContainers;

        [DataMember(Name = "ConsignmentSelectingTopContainers")]
        [ApiMember(Name = "ConsignmentSelectingTopContainers", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> SelectingTopContainers
        {
            get
            {
                _selectingTopContainers = setPropertyValue(_selectingTopContainers, PropertyIds.ConsignmentSelectingTopContainers);
                return _selectingTopContainers;
            }
            set { _selectingTopContainers = value; }
        }

        /// <summary>
        /// SignedApprovals and AuthenticateApprovals are separate flags, and both are published
        /// without a Verb.
        /// </summary>
        private TrimProperty<bool> _signedApprovals;

        [DataMember(Name = "ConsignmentSignedApprovals")]
        [ApiMember(Name = "ConsignmentSignedApprovals", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SignedApprovals
        {
            get
            {
                _signedApprovals = setPropertyValue(_signedApprovals, PropertyIds.ConsignmentSignedApprovals);
                return _signedApprovals;
            }
            set { _signedApprovals = value; }
        }

        private TrimProperty<ConsignmentState> _status;

        /// <summary>
        /// The property is named Status and both the wire Name and the id are ConsignmentStatus,
        /// but the enum listed in the metadata and wrapped by the property is ConsignmentState.
        /// </summary>
        [DataMember(Name = "ConsignmentStatus")]
        [ApiMember(Name = "ConsignmentStatus", DataType = "string", IsRequired = false, Verb = "GET")]
        [ApiAllowableValues("ConsignmentStatus", typeof(ConsignmentState))]
        public TrimProperty<ConsignmentState> Status
        {
            get
            {
                _status = setPropertyValue(_status, PropertyIds.ConsignmentStatus);
                return _status;
            }
            set { _status = value; }
        }

        private TrimProperty<bool> _useOwnerAdminForApproval;

        [DataMember(Name = "ConsignmentUseOwnerAdminForApproval")]
        [ApiMember(Name = "ConsignmentUseOwnerAdminForApproval", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> UseOwnerAdminForApproval
        {
            get
            {
                _useOwnerAdminForApproval = setPropertyValue(_useOwnerAdminForApproval, PropertyIds.ConsignmentUseOwnerAdminForApproval);
                return _useOwnerAdminForApproval;
            }
            set { _useOwnerAdminForApproval = value; }
        }

        private TrimProperty<bool> _useScheduleTransferLocation;

        [DataMember(Name = "ConsignmentUseScheduleTransferLocation")]
        [ApiMember(Name = "ConsignmentUseScheduleTransferLocation", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseScheduleTransferLocation
        {
            get
            {
                _useScheduleTransferLocation = setPropertyValue(_useScheduleTransferLocation, PropertyIds.ConsignmentUseScheduleTransferLocation);
                return _useScheduleTransferLocation;
            }
            set { _useScheduleTransferLocation = value; }
        }

        private TrimProperty<bool> _waitingAcknowledgement;

        [DataMember(Name = "ConsignmentWaitingAcknowledgement")]
        [ApiMember(Name = "ConsignmentWaitingAcknowledgement", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> WaitingAcknowledgement
        {
            get
            {
                // A new member needs a field, a property whose DataMember and ApiMember Names
                // match, and a getter that passes the PropertyIds value of the same name. Placing
                // it alphabetically keeps this layout.
                _waitingAcknowledgement = setPropertyValue(_waitingAcknowledgement, PropertyIds.ConsignmentWaitingAcknowledgement);
                return _waitingAcknowledgement;
            }
            set { _waitingAcknowledgement = value; }
        }

    }
}
