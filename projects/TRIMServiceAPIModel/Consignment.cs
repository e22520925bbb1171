using ServiceStack;
using System.Linq;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// A consignment is a grouping of records created for a particular purpose.
    /// </summary>
    [Route("/Consignment", "POST")]
    [Api("Update a Consignment object.", BodyParameter = 0)]    
    [DataContract]
    public class Consignment : TrimMainObject, IReturn<ConsignmentsResponse>
    {
        /// <summary>
        /// Backing field for CanSendAcknowledgement. It is only a cache: the getter overwrites it
        /// on each read.
        /// </summary>
        private XdmsSystemsDictionary _canSendAcknowledgement;
        /// <summary>
        /// The users selected XDMS systems acknowledgement dictionary as [TrimXdmsSystemName]=[Yes|No|]
        /// </summary>
        [DataMember(Name = "CanSendAcknowledgement")]
        public XdmsSystemsDictionary CanSendAcknowledgement
        {
            get
            {
                // Every read passes the current field and the key "CanSendAcknowledgement" to
                // setPropertyValue and stores whatever it returns, so a value assigned through the
                // setter can be replaced on the next read. This key is a literal string rather
                // than a PropertyIds member, so renaming the property does not update it.
                _canSendAcknowledgement = setPropertyValue<XdmsSystemsDictionary>(_canSendAcknowledgement, "CanSendAcknowledgement");
                return _canSendAcknowledgement;
            }
            set
            {
                // The value is stored as given, with no null check or copy. It is only resolved
                // again the next time the getter runs.
                _canSendAcknowledgement = value;
            }
        }

        /// <summary>
        /// Backing field for NeedsAcknowledgment. It is rewritten by the getter in the same way as
        /// the other cached properties.
        /// </summary>
        private XdmsSystemsDictionary _needsAcknowledgment;
        /// <summary>
        /// The users selected XDMS systems acknowledgement dictionary as [TrimXdmsSystemName]=[Yes|No|]
        /// </summary>
        [DataMember(Name = "NeedsAcknowledgment")]
        public XdmsSystemsDictionary NeedsAcknowledgment
        {
            get
            {
                // The string key must match the DataMember name "NeedsAcknowledgment", spelled
                // without the "e" after "dg". "ConsignmentWaitingAcknowledgement" and
                // "CanSendAcknowledgement" do use that "e", so copying either spelling into this
                // key would change the lookup.
                _needsAcknowledgment = setPropertyValue<XdmsSystemsDictionary>(_needsAcknowledgment, "NeedsAcknowledgment");
                return _needsAcknowledgment;
            }
            set
            {
                _needsAcknowledgment = value;
            }
        }

        /// <summary>
        /// Backing field for PickListDone, holding one entry per XDMS system.
        /// </summary>
        private XdmsSystemsDictionary _pickListDone;
        [DataMember(Name = "PickListDone")]
        public XdmsSystemsDictionary PickListDone
        {
            get
            {
                // Keyed by the string "PickListDone" rather than a PropertyIds constant. The
                // literal and the DataMember name have to stay identical by hand.
                _pickListDone = setPropertyValue<XdmsSystemsDictionary>(_pickListDone, "PickListDone");
                return _pickListDone;
            }
            set
            {
                _pickListDone = value;
            }
        }

        /// <summary>
        /// Backing field for DateAcknowledged, holding one date per XDMS system.
        /// </summary>
        private XdmsSystemDateTimeDictionary _dateAcknowledged;
        [DataMember(Name = "DateAcknowledged")]
        public XdmsSystemDateTimeDictionary DateAcknowledged
        {
            get
            {
                // Keyed by the string "DateAcknowledged". The dictionary type differs from the
                // Yes/No dictionaries above, so the generic argument must change together with the
                // field type.
                _dateAcknowledged = setPropertyValue<XdmsSystemDateTimeDictionary>(_dateAcknowledged, "DateAcknowledged");
                return _dateAcknowledged;
            }
            set
            {
                _dateAcknowledged = value;
            }
        }
        /// <summary>
        /// Allows for the setting of a user label.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Allows for the setting of a user label.", IsRequired = false, Name = "SetUserLabel", Verb = "POST")]
        [MainActionRoute]
        public SetUserLabel SetUserLabel { get; set; }

        /// <summary>
        /// Allows for the removal of an object from a user label.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Allows for the removal of an object from a user label.", IsRequired = false, Name = "RemoveUserLabel", Verb = "POST")]
        [MainActionRoute]
        public RemoveUserLabel RemoveUserLabel { get; set; }

        /// <summary>
        /// When search for favorites they wil be returned in this order unless another sort is used.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "When search for favorites they wil be returned in this order unless another sort is used.", IsRequired = false, Name = "ChangePositionWithinFavorites", Verb = "POST")]
        [MainActionRoute]
        public ChangePositionWithinFavorites ChangePositionWithinFavorites { get; set; }

        /// <summary>
        /// When search by UserLabel they wil be returned in this order unless another sort is used.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "When search by UserLabel they wil be returned in this order unless another sort is used.", IsRequired = false, Name = "ChangePositionWithinUserLabel", Verb = "POST")]
        [MainActionRoute]
        public ChangePositionWithinUserLabel ChangePositionWithinUserLabel { get; set; }
        /// <summary>
        /// Sets the consignment log format according the the parameters supplied.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "", Description = "Sets the consignment log format according the the parameters supplied.", IsRequired = false, Name = "SetCustomLogFormat", Verb = "POST")]
        [MainActionRoute]
        public SetCustomLogFormat SetCustomLogFormat { get; set; }

        /// <summary>
        /// Allows external system to send an acknowledgment that they are happy to proceed with disposal.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Allows external system to send an acknowledgment that they are happy to proceed with disposal.", IsRequired = false, Name = "SendAcknowledgment", Verb = "POST")]
        [MainActionRoute]
        public SendAcknowledgment SendAcknowledgment { get; set; }

        /// <summary>
        /// Backing field for ExtraLocationsToApprove. It may be null until the getter first
        /// resolves it.
        /// </summary>
        private LocationRef[] _extraLocationsToApprove;
        [DataMember(Name = "ExtraLocationsToApprove")]
        public LocationRef[] ExtraLocationsToApprove
        {
            get
            {
                // The array reference returned by the getter is the cached field itself. A caller
                // that mutates its elements changes this instance's state.
                _extraLocationsToApprove = setPropertyValue<LocationRef[]>(_extraLocationsToApprove, "ExtraLocationsToApprove");
                return _extraLocationsToApprove;
            }
            set
            {
                _extraLocationsToApprove = value;
            }
        }

        /// <summary>
        /// Backing field for ShouldCheckForIssue, keyed by disposal issue.
        /// </summary>
        private DisposalIssuesDictionary _shouldCheckForIssue;
        [DataMember(Name = "ShouldCheckForIssue")]
        public DisposalIssuesDictionary ShouldCheckForIssue
        {
            get
            {
                // Keyed by the string "ShouldCheckForIssue", which must stay equal to the
                // DataMember name on the property.
                _shouldCheckForIssue = setPropertyValue<DisposalIssuesDictionary>(_shouldCheckForIssue, "ShouldCheckForIssue");
                return _shouldCheckForIssue;
            }
            set
            {
                _shouldCheckForIssue = value;
            }
        }

        /// <summary>
        /// Removes the specified record from this consignment.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Removes the specified record from this consignment.", IsRequired = false, Name = "RemoveRecord", Verb = "POST")]
        [MainActionRoute]
        public RemoveRecord RemoveRecord { get; set; }

        /// <summary>
        /// Executes what could be a long running process to examine all records in the consignment for issue.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Executes what could be a long running process to examine all records in the consignment for issue.", IsRequired = false, Name = "RunExaminationProcess", Verb = "POST")]
        [MainActionRoute]
        public RunExaminationProcess RunExaminationProcess { get; set; }

        /// <summary>
        /// Updates the consignment to indicate that archivist review activity is complete. Note, all issues need to be resolved before this can be done.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Updates the consignment to indicate that archivist review activity is complete. Note, all issues need to be resolved before this can be done.", IsRequired = false, Name = "SetArchivistReviewComplete", Verb = "POST")]
        [MainActionRoute]
        public SetArchivistReviewComplete SetArchivistReviewComplete { get; set; }

        /// <summary>
        /// First step of disposal processing for Transfers - initializes the log record and sets the status of the consignment to be waiting for the acknowledgment of receipt of the consignment by the agency the data is being transferred to.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "First step of disposal processing for Transfers - initializes the log record and sets the status of the consignment to be waiting for the acknowledgment of receipt of the consignment by the agency the data is being transferred to.", IsRequired = false, Name = "WaitForTransferReceipt", Verb = "POST")]
        [MainActionRoute]
        public WaitForTransferReceipt WaitForTransferReceipt { get; set; }

        /// <summary>
        /// Second step of disposal processing for Transfers - updates the consignment with the supplied receipt date and then completes the disposal operation.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Second step of disposal processing for Transfers - updates the consignment with the supplied receipt date and then completes the disposal operation.", IsRequired = false, Name = "AcknowledgeTransferReceipt", Verb = "POST")]
        [MainActionRoute]
        public AcknowledgeTransferReceipt AcknowledgeTransferReceipt { get; set; }

        /// <summary>
        /// Performs the disposal operation for this consignment, use this for Archive or Destroy, you can also use it for Transfers that do not need to be acknowledged.
        /// </summary>
        [DataMember]
        [MainObjectActionProperty]
        [ApiMember(DataType = "object", Description = "Performs the disposal operation for this consignment, use this for Archive or Destroy, you can also use it for Transfers that do not need to be acknowledged.", IsRequired = false, Name = "DoDisposal", Verb = "POST")]
        [MainActionRoute]
        public DoDisposal DoDisposal { get; set; }

        /// <summary>
        /// Returns the BaseObjectType of this object.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Identifies this object as a Consignment to the base class. Returning any other
            // BaseObjectTypes value would make the base class treat the instance as a different
            // object type.
            return BaseObjectTypes.Consignment;
        }

        /// <summary>
        /// The C# name Acknowledgements differs from the wire name ConsignmentAcknowledgements.
        /// Clients see only the DataMember name, so renaming the C# property does not break them,
        /// but renaming the DataMember does.
        /// </summary>
        private TrimStringProperty _acknowledgements;
        /// <summary>
        /// Gets or sets Acknowledgements The content of which acknowledgements needs to be sent to external systems.
        /// </summary>
        [DataMember(Name = "ConsignmentAcknowledgements")]
        [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name="ConsignmentAcknowledgements")]
        public TrimStringProperty Acknowledgements
        {
            get
            {
                // From here on, properties are keyed by PropertyIds members instead of strings.
                // The getter still reassigns the field on every read, so a read is not free of
                // side effects.
                _acknowledgements = setPropertyValue<TrimStringProperty>(_acknowledgements, PropertyIds.ConsignmentAcknowledgements);
                return _acknowledgements;
            }
            set
            {
                _acknowledgements = value;
            }
        }

        private TrimDateTime _ackTransferDate;
        /// <summary>
        /// Gets or sets AckTransferDate The date Of acknowledgment transferring of IG owned records.
        /// </summary>
        [DataMember(Name = "ConsignmentAckTransferDate")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentAckTransferDate")]
        public TrimDateTime AckTransferDate
        {
            get
            {
                // Reads the AckTransferDate value through PropertyIds.ConsignmentAckTransferDate.
                // It is marked GET-only in the API metadata, although the setter is still public.
                _ackTransferDate = setPropertyValue<TrimDateTime>(_ackTransferDate, PropertyIds.ConsignmentAckTransferDate);
                return _ackTransferDate;
            }
            set
            {
                _ackTransferDate = value;
            }
        }

        private TrimProperty<bool> _allowOnHold;
        /// <summary>
        /// Gets or sets AllowOnHold Records that are "on hold" should be moved or removed.
        /// </summary>
        [DataMember(Name = "ConsignmentAllowOnHold")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentAllowOnHold")]
        public TrimProperty<bool> AllowOnHold
        {
            get
            {
                _allowOnHold = setPropertyValue<TrimProperty<bool>>(_allowOnHold, PropertyIds.ConsignmentAllowOnHold);
                return _allowOnHold;
            }
            set
            {
                _allowOnHold = value;
            }
        }

        private TrimProperty<bool> _allowOutsideSchedule;
        /// <summary>
        /// Gets or sets AllowOutsideSchedule True If non-scheduled disposal or scheduled outside the class/general should be processed
        /// </summary>
        [DataMember(Name = "ConsignmentAllowOutsideSchedule")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentAllowOutsideSchedule")]
        public TrimProperty<bool> AllowOutsideSchedule
        {
            get
            {
                _allowOutsideSchedule = setPropertyValue<TrimProperty<bool>>(_allowOutsideSchedule, PropertyIds.ConsignmentAllowOutsideSchedule);
                return _allowOutsideSchedule;
            }
            set
            {
                _allowOutsideSchedule = value;
            }
        }

        private LocationRef _archivist;
        /// <summary>
        /// Gets or sets Archivist TRIM object representing an Archivist in the consignment object.
        /// </summary>
        [DataMember(Name = "ConsignmentArchivist")]
        [ApiMember(DataType = "object", IsRequired = false, Name="ConsignmentArchivist")]
        public LocationRef Archivist
        {
            get
            {
                // Archivist carries no Verb on its ApiMember, unlike most properties here that are
                // marked GET. It is one of the members documented as settable by POST.
                _archivist = setPropertyValue<LocationRef>(_archivist, PropertyIds.ConsignmentArchivist);
                return _archivist;
            }
            set
            {
                _archivist = value;
            }
        }

        private TrimProperty<bool> _authenticateApprovals;
        /// <summary>
        /// Gets or sets AuthenticateApprovals Are approvals authentic?
        /// </summary>
        [DataMember(Name = "ConsignmentAuthenticateApprovals")]
        [ApiMember(DataType = "boolean", IsRequired = false, Name="ConsignmentAuthenticateApprovals")]
        public TrimProperty<bool> AuthenticateApprovals
        {
            get
            {
                _authenticateApprovals = setPropertyValue<TrimProperty<bool>>(_authenticateApprovals, PropertyIds.ConsignmentAuthenticateApprovals);
                return _authenticateApprovals;
            }
            set
            {
                _authenticateApprovals = value;
            }
        }

        private TrimProperty<bool> _autoRenderToPDF;
        /// <summary>
        /// Gets or sets AutoRenderToPDF For internal use only
        /// </summary>
        [DataMember(Name = "ConsignmentAutoRenderToPDF")]
        [ApiMember(DataType = "boolean", IsRequired = false, Name="ConsignmentAutoRenderToPDF")]
        public TrimProperty<bool> AutoRenderToPDF
        {
            get
            {
                _autoRenderToPDF = setPropertyValue<TrimProperty<bool>>(_autoRenderToPDF, PropertyIds.ConsignmentAutoRenderToPDF);
                return _autoRenderToPDF;
            }
            set
            {
                _autoRenderToPDF = value;
            }
        }

        private TrimProperty<bool> _basicRecordsOnly;
        /// <summary>
        /// Gets or sets BasicRecordsOnly Are only Basic records allowed?
        /// </summary>
        [DataMember(Name = "ConsignmentBasicRecordsOnly")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentBasicRecordsOnly")]
        public TrimProperty<bool> BasicRecordsOnly
        {
            get
            {
                _basicRecordsOnly = setPropertyValue<TrimProperty<bool>>(_basicRecordsOnly, PropertyIds.ConsignmentBasicRecordsOnly);
                return _basicRecordsOnly;
            }
            set
            {
                _basicRecordsOnly = value;
            }
        }

        private TrimDateTime _cutoffDate;
        /// <summary>
        /// Gets or sets CutoffDate When does the consignment processing need to finish ?
        /// </summary>
        [DataMember(Name = "ConsignmentCutoffDate")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentCutoffDate")]
        public TrimDateTime CutoffDate
        {
            get
            {
                _cutoffDate = setPropertyValue<TrimDateTime>(_cutoffDate, PropertyIds.ConsignmentCutoffDate);
                return _cutoffDate;
            }
            set
            {
                _cutoffDate = value;
            }
        }

        private TrimDateTime _dateApproved;
        /// <summary>
        /// Gets or sets DateApproved The date that approvals were finished.
        /// </summary>
        [DataMember(Name = "ConsignmentDateApproved")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentDateApproved")]
        public TrimDateTime DateApproved
        {
            get
            {
                _dateApproved = setPropertyValue<TrimDateTime>(_dateApproved, PropertyIds.ConsignmentDateApproved);
                return _dateApproved;
            }
            set
            {
                _dateApproved = value;
            }
        }

        private TrimDateTime _dateAutoExamined;
        /// <summary>
        /// Gets or sets DateAutoExamined The date that automatic examination for issues was done.
        /// </summary>
        [DataMember(Name = "ConsignmentDateAutoExamined")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentDateAutoExamined")]
        public TrimDateTime DateAutoExamined
        {
            get
            {
                _dateAutoExamined = setPropertyValue<TrimDateTime>(_dateAutoExamined, PropertyIds.ConsignmentDateAutoExamined);
                return _dateAutoExamined;
            }
            set
            {
                _dateAutoExamined = value;
            }
        }

        private TrimDateTime _dateRejected;
        /// <summary>
        /// Gets or sets DateRejected The date rejection notification.
        /// </summary>
        [DataMember(Name = "ConsignmentDateRejected")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentDateRejected")]
        public TrimDateTime DateRejected
        {
            get
            {
                _dateRejected = setPropertyValue<TrimDateTime>(_dateRejected, PropertyIds.ConsignmentDateRejected);
                return _dateRejected;
            }
            set
            {
                _dateRejected = value;
            }
        }

        private TrimDateTime _dateReviewed;
        /// <summary>
        /// Gets or sets DateReviewed The date that archivist review was finished.
        /// </summary>
        [DataMember(Name = "ConsignmentDateReviewed")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentDateReviewed")]
        public TrimDateTime DateReviewed
        {
            get
            {
                _dateReviewed = setPropertyValue<TrimDateTime>(_dateReviewed, PropertyIds.ConsignmentDateReviewed);
                return _dateReviewed;
            }
            set
            {
                _dateReviewed = value;
            }
        }

        private TrimStringProperty _description;
        /// <summary>
        /// Gets or sets Description Description or name of the consignment.
        /// </summary>
        [DataMember(Name = "ConsignmentDescription")]
        [ApiMember(DataType = "string", IsRequired = true, Name="ConsignmentDescription")]
        public TrimStringProperty Description
        {
            get
            {
                // Resolved through PropertyIds.ConsignmentDescription, like the other consignment
                // fields.
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.ConsignmentDescription);
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        private TrimDateTime _disposalDate;
        /// <summary>
        /// Gets or sets DisposalDate When must disposal be performed?
        /// </summary>
        [DataMember(Name = "ConsignmentDisposalDate")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentDisposalDate")]
        public TrimDateTime DisposalDate
        {
            get
            {
                _disposalDate = setPropertyValue<TrimDateTime>(_disposalDate, PropertyIds.ConsignmentDisposalDate);
                return _disposalDate;
            }
            set
            {
                _disposalDate = value;
            }
        }

        /// <summary>
        /// Backing field for the disposal method, serialized as a string of
        /// ConsignmentDisposalType.
        /// </summary>
        private TrimProperty<ConsignmentDisposalType> _disposalMethod;
        /// <summary>
        /// Gets or sets DisposalMethod How should disposal be performed?
        /// </summary>
        [DataMember(Name = "ConsignmentDisposalMethod")]
        [ApiAllowableValues("ConsignmentDisposalMethod", typeof(ConsignmentDisposalType))]
        [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name="ConsignmentDisposalMethod")]
        public TrimProperty<ConsignmentDisposalType> DisposalMethod
        {
            get
            {
                // The enum type is given both in TrimProperty<ConsignmentDisposalType> and in
                // ApiAllowableValues. The two must change together or the documented allowed
                // values will drift from the real type.
                _disposalMethod = setPropertyValue<TrimProperty<ConsignmentDisposalType>>(_disposalMethod, PropertyIds.ConsignmentDisposalMethod);
                return _disposalMethod;
            }
            set
            {
                _disposalMethod = value;
            }
        }

        private TrimProperty<bool> _doApprovals;
        /// <summary>
        /// Gets or sets DoApprovals True for approval through the classic route ("always ask" CTID in IG space) - as opposed to Owner or Archivist approval (single approval due to record ownership or consignment template usage).
        /// </summary>
        [DataMember(Name = "ConsignmentDoApprovals")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentDoApprovals")]
        public TrimProperty<bool> DoApprovals
        {
            get
            {
                _doApprovals = setPropertyValue<TrimProperty<bool>>(_doApprovals, PropertyIds.ConsignmentDoApprovals);
                return _doApprovals;
            }
            set
            {
                _doApprovals = value;
            }
        }

        private TrimProperty<bool> _excludeXDMSRecords;
        /// <summary>
        /// Gets or sets ExcludeXDMSRecords Are xDMS records excluded from this consignment?
        /// </summary>
        [DataMember(Name = "ConsignmentExcludeXDMSRecords")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentExcludeXDMSRecords")]
        public TrimProperty<bool> ExcludeXDMSRecords
        {
            get
            {
                _excludeXDMSRecords = setPropertyValue<TrimProperty<bool>>(_excludeXDMSRecords, PropertyIds.ConsignmentExcludeXDMSRecords);
                return _excludeXDMSRecords;
            }
            set
            {
                _excludeXDMSRecords = value;
            }
        }

        private TrimStringProperty _filterString;
        /// <summary>
        /// Gets or sets FilterString Records to include in the consignment when building via filter.
        /// </summary>
        [DataMember(Name = "ConsignmentFilterString")]
        [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name="ConsignmentFilterString")]
        public TrimStringProperty FilterString
        {
            get
            {
                _filterString = setPropertyValue<TrimStringProperty>(_filterString, PropertyIds.ConsignmentFilterString);
                return _filterString;
            }
            set
            {
                _filterString = value;
            }
        }

        private TrimProperty<bool> _isComplete;
        /// <summary>
        /// Gets or sets IsComplete Signifies whether the consignment is finished with.  If the consignment was built by filter to include records containing container, and later on, some records were disposed by other routes, then the consignments would not have any record containers left.  The consignment will not auto-remove itself when it becomes empty, since the user might still be building it, using filter query that would automatically add new records.  Instead, the user is able to choose to close the consignment, as it makes it read-only and hides from the Transfer Consignments page.
        /// </summary>
        [DataMember(Name = "ConsignmentIsComplete")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentIsComplete")]
        public TrimProperty<bool> IsComplete
        {
            get
            {
                // IsComplete is documented as making the consignment read-only and hiding it,
                // rather than deleting it when empty. The getter itself only resolves the stored
                // flag.
                _isComplete = setPropertyValue<TrimProperty<bool>>(_isComplete, PropertyIds.ConsignmentIsComplete);
                return _isComplete;
            }
            set
            {
                _isComplete = value;
            }
        }

        private TrimProperty<bool> _keepTransferredDocuments;
        /// <summary>
        /// Gets or sets KeepTransferredDocuments When set to true, it means that electronic documents from transferred records should not be removed/disposed of.  When set to false, it means that electronic documents are removed when transferring records.
        /// </summary>
        [DataMember(Name = "ConsignmentKeepTransferredDocuments")]
        [ApiMember(DataType = "boolean", IsRequired = false, Name="ConsignmentKeepTransferredDocuments")]
        public TrimProperty<bool> KeepTransferredDocuments
        {
            get
            {
                _keepTransferredDocuments = setPropertyValue<TrimProperty<bool>>(_keepTransferredDocuments, PropertyIds.ConsignmentKeepTransferredDocuments);
                return _keepTransferredDocuments;
            }
            set
            {
                _keepTransferredDocuments = value;
            }
        }

        private RecordRef _logRecord;
        /// <summary>
        /// Gets or sets LogRecord TRIM object representing a LogRecord in the consignment object.
        /// </summary>
        [DataMember(Name = "ConsignmentLogRecord")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentLogRecord")]
        public RecordRef LogRecord
        {
            get
            {
                // Only a reference to the log record is held here. The record object itself is not
                // loaded.
                _logRecord = setPropertyValue<RecordRef>(_logRecord, PropertyIds.ConsignmentLogRecord);
                return _logRecord;
            }
            set
            {
                _logRecord = value;
            }
        }

        private TrimProperty<long> _nbrApprovers;
        /// <summary>
        /// Gets or sets NbrApprovers Number of approvals that have been distributed.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrApprovers")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrApprovers")]
        public TrimProperty<long> NbrApprovers
        {
            get
            {
                // NbrApprovers and NbrApproversPending are separate stored counts. Nothing in this
                // class keeps pending at or below the total.
                _nbrApprovers = setPropertyValue<TrimProperty<long>>(_nbrApprovers, PropertyIds.ConsignmentNbrApprovers);
                return _nbrApprovers;
            }
            set
            {
                _nbrApprovers = value;
            }
        }

        private TrimProperty<long> _nbrApproversPending;
        /// <summary>
        /// Gets or sets NbrApproversPending Number of approvals that are still pending.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrApproversPending")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrApproversPending")]
        public TrimProperty<long> NbrApproversPending
        {
            get
            {
                _nbrApproversPending = setPropertyValue<TrimProperty<long>>(_nbrApproversPending, PropertyIds.ConsignmentNbrApproversPending);
                return _nbrApproversPending;
            }
            set
            {
                _nbrApproversPending = value;
            }
        }

        private TrimProperty<long> _nbrDisposalErrors;
        /// <summary>
        /// Gets or sets NbrDisposalErrors Number of records that could not be disposed due to errors.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrDisposalErrors")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrDisposalErrors")]
        public TrimProperty<long> NbrDisposalErrors
        {
            get
            {
                _nbrDisposalErrors = setPropertyValue<TrimProperty<long>>(_nbrDisposalErrors, PropertyIds.ConsignmentNbrDisposalErrors);
                return _nbrDisposalErrors;
            }
            set
            {
                _nbrDisposalErrors = value;
            }
        }

        private TrimProperty<long> _nbrDisposed;
        /// <summary>
        /// Gets or sets NbrDisposed Number of disposals that have been carried out.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrDisposed")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrDisposed")]
        public TrimProperty<long> NbrDisposed
        {
            get
            {
                _nbrDisposed = setPropertyValue<TrimProperty<long>>(_nbrDisposed, PropertyIds.ConsignmentNbrDisposed);
                return _nbrDisposed;
            }
            set
            {
                _nbrDisposed = value;
            }
        }

        private TrimProperty<long> _nbrIssuesNow;
        /// <summary>
        /// Gets or sets NbrIssuesNow Number of issues that have been found.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrIssuesNow")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrIssuesNow")]
        public TrimProperty<long> NbrIssuesNow
        {
            get
            {
                _nbrIssuesNow = setPropertyValue<TrimProperty<long>>(_nbrIssuesNow, PropertyIds.ConsignmentNbrIssuesNow);
                return _nbrIssuesNow;
            }
            set
            {
                _nbrIssuesNow = value;
            }
        }

        private TrimProperty<long> _nbrRecordsNow;
        /// <summary>
        /// Gets or sets NbrRecordsNow Number of records currently in consignment.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrRecordsNow")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrRecordsNow")]
        public TrimProperty<long> NbrRecordsNow
        {
            get
            {
                // NbrRecordsNow and NbrRecordsStart are independent values. For example, a start
                // of 100 with 5 removed does not by itself set the current count to 95 in this
                // class.
                _nbrRecordsNow = setPropertyValue<TrimProperty<long>>(_nbrRecordsNow, PropertyIds.ConsignmentNbrRecordsNow);
                return _nbrRecordsNow;
            }
            set
            {
                _nbrRecordsNow = value;
            }
        }

        private TrimProperty<long> _nbrRecordsStart;
        /// <summary>
        /// Gets or sets NbrRecordsStart Number of records initially in consignment.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrRecordsStart")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrRecordsStart")]
        public TrimProperty<long> NbrRecordsStart
        {
            get
            {
                _nbrRecordsStart = setPropertyValue<TrimProperty<long>>(_nbrRecordsStart, PropertyIds.ConsignmentNbrRecordsStart);
                return _nbrRecordsStart;
            }
            set
            {
                _nbrRecordsStart = value;
            }
        }

        private TrimProperty<long> _nbrRejected;
        /// <summary>
        /// Gets or sets NbrRejected Number of issues that were reported by the archivist in the review stage of disposal.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrRejected")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrRejected")]
        public TrimProperty<long> NbrRejected
        {
            get
            {
                _nbrRejected = setPropertyValue<TrimProperty<long>>(_nbrRejected, PropertyIds.ConsignmentNbrRejected);
                return _nbrRejected;
            }
            set
            {
                _nbrRejected = value;
            }
        }

        private TrimProperty<long> _nbrRejectedNeedConfirm;
        /// <summary>
        /// Gets or sets NbrRejectedNeedConfirm Number of issues reported by archivist that need further action.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrRejectedNeedConfirm")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrRejectedNeedConfirm")]
        public TrimProperty<long> NbrRejectedNeedConfirm
        {
            get
            {
                _nbrRejectedNeedConfirm = setPropertyValue<TrimProperty<long>>(_nbrRejectedNeedConfirm, PropertyIds.ConsignmentNbrRejectedNeedConfirm);
                return _nbrRejectedNeedConfirm;
            }
            set
            {
                _nbrRejectedNeedConfirm = value;
            }
        }

        private TrimProperty<long> _nbrRemoved;
        /// <summary>
        /// Gets or sets NbrRemoved Number of records removed from the consignment by owner or archivist review.
        /// </summary>
        [DataMember(Name = "ConsignmentNbrRemoved")]
        [ApiMember(DataType = "integer", IsRequired = false, Verb = "GET", Name="ConsignmentNbrRemoved")]
        public TrimProperty<long> NbrRemoved
        {
            get
            {
                _nbrRemoved = setPropertyValue<TrimProperty<long>>(_nbrRemoved, PropertyIds.ConsignmentNbrRemoved);
                return _nbrRemoved;
            }
            set
            {
                _nbrRemoved = value;
            }
        }

        private TrimProperty<bool> _needsTransferAck;
        /// <summary>
        /// Gets or sets NeedsTransferAck Does this Transfer consignment require receipt acknowledgment?
        /// </summary>
        [DataMember(Name = "ConsignmentNeedsTransferAck")]
        [ApiMember(DataType = "boolean", IsRequired = false, Name="ConsignmentNeedsTransferAck")]
        public TrimProperty<bool> NeedsTransferAck
        {
            get
            {
                _needsTransferAck = setPropertyValue<TrimProperty<bool>>(_needsTransferAck, PropertyIds.ConsignmentNeedsTransferAck);
                return _needsTransferAck;
            }
            set
            {
                _needsTransferAck = value;
            }
        }

        private TrimStringProperty _number;
        /// <summary>
        /// Gets or sets Number Short unique identifier of the consignment.
        /// </summary>
        [DataMember(Name = "ConsignmentNumber")]
        [ApiMember(DataType = "string", IsRequired = true, Name="ConsignmentNumber")]
        public TrimStringProperty Number
        {
            get
            {
                _number = setPropertyValue<TrimStringProperty>(_number, PropertyIds.ConsignmentNumber);
                return _number;
            }
            set
            {
                _number = value;
            }
        }

        private TrimProperty<bool> _onlyScheduledDisposal;
        /// <summary>
        /// Gets or sets OnlyScheduledDisposal True if the retention/disposal is applied according to the retention schedules.  
        /// </summary>
        [DataMember(Name = "ConsignmentOnlyScheduledDisposal")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentOnlyScheduledDisposal")]
        public TrimProperty<bool> OnlyScheduledDisposal
        {
            get
            {
                _onlyScheduledDisposal = setPropertyValue<TrimProperty<bool>>(_onlyScheduledDisposal, PropertyIds.ConsignmentOnlyScheduledDisposal);
                return _onlyScheduledDisposal;
            }
            set
            {
                _onlyScheduledDisposal = value;
            }
        }

        private TrimProperty<bool> _ownerApproval;
        /// <summary>
        /// Gets or sets OwnerApproval True if this consignment requires approval by owners (cf. alway ask approval)
        /// </summary>
        [DataMember(Name = "ConsignmentOwnerApproval")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentOwnerApproval")]
        public TrimProperty<bool> OwnerApproval
        {
            get
            {
                _ownerApproval = setPropertyValue<TrimProperty<bool>>(_ownerApproval, PropertyIds.ConsignmentOwnerApproval);
                return _ownerApproval;
            }
            set
            {
                _ownerApproval = value;
            }
        }

        private TrimStringProperty _queryString;
        /// <summary>
        /// Gets or sets QueryString The filter query used to select records
        /// </summary>
        [DataMember(Name = "ConsignmentQueryString")]
        [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name="ConsignmentQueryString")]
        public TrimStringProperty QueryString
        {
            get
            {
                _queryString = setPropertyValue<TrimStringProperty>(_queryString, PropertyIds.ConsignmentQueryString);
                return _queryString;
            }
            set
            {
                _queryString = value;
            }
        }

        private TrimProperty<ConsignmentReportLayoutType> _reportLayoutType;
        /// <summary>
        /// Gets or sets ReportLayoutType Which type of default template to use for producing reports. Using a report different from the one used to build consignment can produce unexpected results.
        /// </summary>
        [DataMember(Name = "ConsignmentReportLayoutType")]
        [ApiAllowableValues("ConsignmentReportLayoutType", typeof(ConsignmentReportLayoutType))]
        [ApiMember(DataType = "string", IsRequired = false, Name="ConsignmentReportLayoutType")]
        public TrimProperty<ConsignmentReportLayoutType> ReportLayoutType
        {
            get
            {
                // The enum type appears in both the TrimProperty argument and ApiAllowableValues,
                // and both must be kept in step.
                _reportLayoutType = setPropertyValue<TrimProperty<ConsignmentReportLayoutType>>(_reportLayoutType, PropertyIds.ConsignmentReportLayoutType);
                return _reportLayoutType;
            }
            set
            {
                _reportLayoutType = value;
            }
        }

        private TrimProperty<bool> _selectingTopContainers;
        /// <summary>
        /// Gets or sets SelectingTopContainers True if the consignment is built by finding top containers of disposed records.
        /// </summary>
        [DataMember(Name = "ConsignmentSelectingTopContainers")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentSelectingTopContainers")]
        public TrimProperty<bool> SelectingTopContainers
        {
            get
            {
                _selectingTopContainers = setPropertyValue<TrimProperty<bool>>(_selectingTopContainers, PropertyIds.ConsignmentSelectingTopContainers);
                return _selectingTopContainers;
            }
            set
            {
                _selectingTopContainers = value;
            }
        }

        private TrimProperty<bool> _signedApprovals;
        /// <summary>
        /// Gets or sets SignedApprovals True if all the approvals must have been electronically signed
        /// </summary>
        [DataMember(Name = "ConsignmentSignedApprovals")]
        [ApiMember(DataType = "boolean", IsRequired = false, Name="ConsignmentSignedApprovals")]
        public TrimProperty<bool> SignedApprovals
        {
            get
            {
                _signedApprovals = setPropertyValue<TrimProperty<bool>>(_signedApprovals, PropertyIds.ConsignmentSignedApprovals);
                return _signedApprovals;
            }
            set
            {
                _signedApprovals = value;
            }
        }

        /// <summary>
        /// Backing field for the lifecycle status of the consignment.
        /// </summary>
        private TrimProperty<ConsignmentState> _status;
        /// <summary>
        /// Gets or sets Status The automatic Status field.  This indicates where the consignment is in its lifecycle  (e.g., Waiting Transfer Acknowledgement, Disposal Complete)
        /// </summary>
        [DataMember(Name = "ConsignmentStatus")]
        [ApiAllowableValues("ConsignmentStatus", typeof(ConsignmentState))]
        [ApiMember(DataType = "string", IsRequired = false, Verb = "GET", Name="ConsignmentStatus")]
        public TrimProperty<ConsignmentState> Status
        {
            get
            {
                // Status is typed as ConsignmentState, while the ApiAllowableValues name is
                // "ConsignmentStatus". Both the enum type and the documented name must be kept in
                // step with the property.
                _status = setPropertyValue<TrimProperty<ConsignmentState>>(_status, PropertyIds.ConsignmentStatus);
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        private ConsignmentTemplateRef _template;
        /// <summary>
        /// Gets or sets Template TRIM object representing a Template in the consignment object.
        /// </summary>
        [DataMember(Name = "ConsignmentTemplate")]
        [ApiMember(DataType = "object", IsRequired = false, Verb = "GET", Name="ConsignmentTemplate")]
        public ConsignmentTemplateRef Template
        {
            get
            {
                _template = setPropertyValue<ConsignmentTemplateRef>(_template, PropertyIds.ConsignmentTemplate);
                return _template;
            }
            set
            {
                _template = value;
            }
        }

        private LocationRef _transferLocation;
        /// <summary>
        /// Gets or sets TransferLocation If transferring, where ?
        /// </summary>
        [DataMember(Name = "ConsignmentTransferLocation")]
        [ApiMember(DataType = "object", IsRequired = false, Name="ConsignmentTransferLocation")]
        public LocationRef TransferLocation
        {
            get
            {
                // TransferLocation is settable by POST because its ApiMember has no GET Verb. It
                // is documented as unused when UseScheduleTransferLocation is true.
                _transferLocation = setPropertyValue<LocationRef>(_transferLocation, PropertyIds.ConsignmentTransferLocation);
                return _transferLocation;
            }
            set
            {
                _transferLocation = value;
            }
        }

        private TrimProperty<bool> _useOwnerAdminForApproval;
        /// <summary>
        /// Gets or sets UseOwnerAdminForApproval True if users with grant to edit record (not just write access) can approve regardless of who is the owner.
        /// </summary>
        [DataMember(Name = "ConsignmentUseOwnerAdminForApproval")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentUseOwnerAdminForApproval")]
        public TrimProperty<bool> UseOwnerAdminForApproval
        {
            get
            {
                _useOwnerAdminForApproval = setPropertyValue<TrimProperty<bool>>(_useOwnerAdminForApproval, PropertyIds.ConsignmentUseOwnerAdminForApproval);
                return _useOwnerAdminForApproval;
            }
            set
            {
                _useOwnerAdminForApproval = value;
            }
        }

        private TrimProperty<bool> _useScheduleTransferLocation;
        /// <summary>
        /// Gets or sets UseScheduleTransferLocation True if the transfer location field in the consignment will not be used - the value of the schedule transfer location will be used.
        /// </summary>
        [DataMember(Name = "ConsignmentUseScheduleTransferLocation")]
        [ApiMember(DataType = "boolean", IsRequired = false, Name="ConsignmentUseScheduleTransferLocation")]
        public TrimProperty<bool> UseScheduleTransferLocation
        {
            get
            {
                // Resolved via PropertyIds.ConsignmentUseScheduleTransferLocation. The getter does
                // not itself consult TransferLocation.
                _useScheduleTransferLocation = setPropertyValue<TrimProperty<bool>>(_useScheduleTransferLocation, PropertyIds.ConsignmentUseScheduleTransferLocation);
                return _useScheduleTransferLocation;
            }
            set
            {
                _useScheduleTransferLocation = value;
            }
        }

        private TrimProperty<bool> _waitingAcknowledgement;
        /// <summary>
        /// Gets or sets WaitingAcknowledgement Waiting for receiver to acknowledge receipt of materials.
        /// </summary>
        [DataMember(Name = "ConsignmentWaitingAcknowledgement")]
        [ApiMember(DataType = "boolean", IsRequired = false, Verb = "GET", Name="ConsignmentWaitingAcknowledgement")]
        public TrimProperty<bool> WaitingAcknowledgement
        {
            get
            {
                // WaitingAcknowledgement and NeedsTransferAck are stored separately. This class
                // does not derive one from the other.
                _waitingAcknowledgement = setPropertyValue<TrimProperty<bool>>(_waitingAcknowledgement, PropertyIds.ConsignmentWaitingAcknowledgement);
                return _waitingAcknowledgement;
            }
            set
            {
                _waitingAcknowledgement = value;
            }
        }
        /// <summary>
        /// Parameterless constructor for serializers, which build the object and then fill
        /// properties through the setters. No field is initialized here, so each cached value
        /// starts as null until its getter runs.
        /// </summary>
        public Consignment() : base() { }
    }
}
