using System;
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.ServiceModel;
using ServiceStack;
using System.ComponentModel;

#pragma warning disable SA1402 // File may only contain a single class
#pragma warning disable SA1402 // File may only contain a single type
namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Database (Update) service [POST /Database]

    /// <summary>
    /// Updates a Database.
    /// </summary>
    [Route("/Database", "POST")]
    [ApiAttribute(Description = "Update a Database object.", BodyParameter = 0)]
    [DataContract]
    public class Database : TrimMainObject, IReturn<DatabasesResponse>
    {
        private CopyRecordOptions _defaultCopyRecordOptions;
        private LicenseTypes[] _licensedModules;
        private ProductFeatures[] _licensedProductFeatures;
        private ProductFeatures[] _activatedProductFeatures;
        private MultiFieldSearchForm _definitionForm;
        private TrimProperty<bool> _actionReminder;
        private TrimProperty<long> _actionReminderInterval;
        private TrimProperty<bool> _actionStartReminder;
        private TrimProperty<long> _actionStartReminderInterval;
        private TrimProperty<bool> _activityReminder;
        private TrimProperty<long> _activityReminderInterval;
        private TrimProperty<bool> _addHoldToContainedRecord;
        private TrimProperty<bool> _addRecordSearchesToOfflineAudit;
        private TrimProperty<bool> _addRecordSearchesToOnlineAudit;
        private TrimProperty<AddressHistoryOption> _addressHistory;
        private TrimProperty<bool> _addToContainerOnHold;
        private TrimProperty<bool> _addUserStampWithNotes;
        private TrimProperty<bool> _allowCatalogMessageBodyOnly;
        private TrimProperty<bool> _allowLargeFolders;
        private TrimProperty<bool> _allowManualSentItemsCheckin;
        private TrimProperty<bool> _allowUsersToSetDblClick;
        private TrimProperty<bool> _alternatelyContainDuplicateMail;
        private TrimStringProperty _alternateWorkgroupServerName;
        private TrimProperty<int> _alternateWorkgroupServerPort;
        private TrimStringProperty _alternateWorkgroupServerURL;
        private TrimProperty<bool> _alwaysCheckSpelling;
        private TrimProperty<bool> _attachActionReferenceFileToEmail;
        private TrimProperty<bool> _auditActive;
        private RecordRef _auditLogContainer;
        private RecordTypeRef _auditLogRecordType;
        private TrimProperty<bool> _autoConnect;
        private TrimProperty<bool> _autoFinalizeEmail;
        private TrimProperty<bool> _autoGenerateThumbnail;
        private TrimProperty<bool> _autoVitalRecordReview;
        private TrimProperty<bool> _blueprintsConverted;
        private TrimProperty<bool> _bypassBobChildListLimits;
        private TrimProperty<bool> _calculateDispositionEvents;
        private TrimProperty<NativeMailStyles> _captureNativeMailAs;
        private TrimProperty<bool> _cascadeClassifications;
        private TrimProperty<bool> _cascadeClassificationSchedules;
        private TrimProperty<bool> _cascadeParentFields;
        private TrimProperty<bool> _catalogAuditLogs;
        private TrimProperty<int> _chatBreakInterval;
        private TrimProperty<bool> _checkFileTypesInContainers;
        private TrimProperty<bool> _checkForDuplicateDocuments;
        private TrimProperty<bool> _checkForDuplicateEmailMessages;
        private TrimStringProperty _classificationLastNumber;
        private TrimProperty<bool> _classificationsNeedApproval;
        private TrimStringProperty _classificationTopPattern;
        private TrimProperty<bool> _classifiedSecurity;
        private TrimProperty<int> _clientDocumentCacheSize;
        private TrimProperty<bool> _clientRecordAccessReferenced;
        private TrimProperty<bool> _closeItemsWhenActionsInProgress;
        private TrimProperty<bool> _closeItemsWhenAssigneeSet;
        private TrimProperty<bool> _closeItemsWhenCheckedOut;
        private TrimProperty<bool> _collectUpdateComments;
        private TrimProperty<bool> _confirmContactValidation;
        private TrimProperty<bool> _confirmLocationValidation;
        private TrimProperty<int> _consignmentApprovalReminderDays;
        private RecordRef _consignmentLogContainer;
        private RecordTypeRef _consignmentLogRecordType;
        private TrimProperty<bool> _containerRulesForAlternate;
        private TrimProperty<ContentEngineType> _contentEngine;
        private TrimProperty<bool> _contentQueryOptimization;
        private TrimProperty<bool> _createUdfChangedEvents;
        private TrimProperty<int> _currencyDecimalDigits;
        private TrimStringProperty _currencyDecimalSymbol;
        private TrimProperty<int> _currencyGroupingFmt;
        private TrimStringProperty _currencyGroupingSymbol;
        private TrimProperty<int> _currencyNegativeFormat;
        private TrimProperty<int> _currencyPositiveFormat;
        private TrimStringProperty _currencySymbol;
        private LocationRef _currentUser;
        private TrimStringProperty _currentWorkgroup;
        private TrimProperty<bool> _dataSecurity;
        private TrimProperty<DblClickContainerStyle> _dblClickContainers;
        private TrimProperty<DblClickStyle> _dblClickDocsDesktop;
        private TrimProperty<DblClickStyle> _dblClickDocsTrim;
        private TrimStringProperty _dblClickExtLink;
        private TrimProperty<DatabaseTypes> _dbms;
        private TrimProperty<int> _declassifyYears;
        private TrimProperty<long> _deduplicationThreshold;
        private TrimProperty<bool> _defaultAssigneeFromClassificationOwner;
        private TrimProperty<LocationDefault> _defaultHome;
        private TrimProperty<LocationDefault> _defaultOwner;
        private ElectronicStoreRef _defaultStoreForConsignmentApprovals;
        private ElectronicStoreRef _defaultStoreForWorkingCopies;
        private TrimProperty<bool> _delegatesCanApproveConsignments;
        private TrimProperty<bool> _deleteEmailCaptureDuplicates;
        private TrimProperty<bool> _documentSecurity;
        private TrimProperty<bool> _documentSingleInstancing;
        private TrimProperty<bool> _documentsOnlyWithinFolders;
        private TrimProperty<bool> _emailActivitySupervisors;
        private TrimProperty<bool> _emailAssignee;
        private TrimProperty<bool> _emailExpandOrganisations;
        private TrimProperty<EmailSecurityMode> _emailSecurity;
        private TrimStringProperty _emailSubjectPrefix;
        private TrimProperty<bool> _emlAttachmentSingleInstancing;
        private TrimProperty<int> _emptyRecycleBinAfter;
        private TrimProperty<bool> _enableScheduledTasks;
        private TrimProperty<int> _endOfDay;
        private TrimProperty<bool> _ensureUniqueEmails;
        private LocationRef _estoreMailAddress;
        private TrimProperty<bool> _extendedOfficeDiagnostics;
        private ClassificationRef _failedAutoClassifyClassification;
        private TrimProperty<bool> _fDA21CFR11compliant;
        private TrimProperty<long> _fileSizeLimit;
        private TrimProperty<bool> _filterClassifications;
        private TrimProperty<bool> _filterClassificationsByCopyACL;
        private TrimProperty<bool> _filterClassificationsByUseACL;
        private TrimProperty<bool> _generateAddAuditSummary;
        private TrimProperty<bool> _generateArcSightCEFAuditLog;
        private TrimProperty<bool> _generateDeleteAuditSummary;
        private TrimProperty<bool> _generateModifyAuditSummary;
        private TrimStringProperty _googleKey;
        private TrimProperty<bool> _hideAllLocationDetails;
        private TrimProperty<bool> _hideClassificationNumbers;
        private TrimProperty<bool> _hideCustomRecordTypes;
        private TrimProperty<bool> _hideSQLFromClients;
        private TrimStringProperty _id;
        private TrimProperty<bool> _ignoreAccentsInWordIndexes;
        private TrimProperty<bool> _includeLargeTextUpdatesInLogs;
        private TrimProperty<bool> _inheritedAccessInheritsSecurity;
        private TrimProperty<ContainerSecurityHandling> _insecureContainer;
        private TrimProperty<GeneralExceptionHandling> _insecureCurrent;
        private TrimProperty<bool> _insertEmailForSecurityMarkingsWithHeader;
        private TrimProperty<bool> _isConnected;
        private TrimProperty<bool> _isDefault;
        private TrimProperty<bool> _isUnicode;
        private TrimProperty<bool> _isValid;
        private TrimProperty<bool> _jitcCompliant;
        private TrimProperty<int> _lastDayInFiscalMonth;
        private TrimProperty<Months> _lastMonthInFiscalYear;
        private TrimStringProperty _licenceeName;
        private LocationRef _licenseMailAddress;
        private TrimProperty<int> _locationCacheSize;
        private TrimProperty<bool> _locationFormatShowHonorific;
        private TrimProperty<bool> _locationFormatShowInitials;
        private TrimProperty<bool> _locationFormatShowPostNominal;
        private TrimProperty<bool> _locationFormatSurnameFirst;
        private TrimProperty<bool> _locationRelationshipChangesInOnlineAuditLog;
        private TrimProperty<LockdownStyles> _lockdownSettings;
        private TrimProperty<bool> _loginsInOnlineAuditLog;
        private TrimProperty<bool> _logStorageTransfers;
        private TrimProperty<bool> _logWebServiceLogins;
        private TrimProperty<bool> _matterRecordAccessReferenced;
        private TrimProperty<bool> _mergeCopiedAccessDefaults;
        private TrimProperty<int> _minimumThesaurusLevels;
        private TrimProperty<bool> _modifyLogsPreviousValues;
        private TrimProperty<int> _myContainersLimit;
        private TrimStringProperty _name;
        private TrimProperty<bool> _needLongevityRenditionToArchive;
        private TrimProperty<bool> _nENcompliant;
        private TrimProperty<bool> _notifyAssignedAction;
        private TrimProperty<bool> _notifyAutomaticUserRegistrations;
        private TrimProperty<bool> _notifyCompletedAction;
        private TrimProperty<bool> _notifyDocumentReviewEvents;
        private TrimProperty<bool> _notifyNextAction;
        private TrimProperty<bool> _notifyOverdueAction;
        private TrimProperty<bool> _notifyOverdueReturn;
        private TrimProperty<bool> _notifyRecordRequest;
        private TrimProperty<bool> _notifyRequestsAwaitingAcknowledgement;
        private TrimProperty<bool> _notifyTodoItems;
        private TrimProperty<bool> _notifyUserOptionChanges;
        private TrimProperty<bool> _notifyWorkflowMail;
        private TrimProperty<int> _objectCacheSize;
        private TrimProperty<ObjectURLformats> _objectURLFormat;
        private TrimProperty<bool> _onlyEmailTRIMRefsToTRIMUsers;
        private TrimProperty<BarcodePrintOption> _otherBarcode;
        private TrimProperty<int> _otherPrefetchBuffer;
        private TrimProperty<int> _overdueActionReminder;
        private TrimProperty<bool> _ownerFromContainer;
        private TrimProperty<bool> _paperFoldersBypassRecordTypeRestriction;
        private TrimProperty<bool> _prefetchForeignBarcodes;
        private TrimProperty<bool> _prefetchRecordCount;
        private TrimProperty<bool> _prefetchRecordCountUnfiltered;
        private TrimProperty<bool> _preventDeleteInArchiving;
        private TrimProperty<bool> _preventDuplicatedDocuments;
        private TrimProperty<bool> _preventDuplicatedMailMessages;
        private TrimProperty<bool> _preventUnspecifiedFileTypes;
        private TrimProperty<bool> _preventZeroByteFiles;
        private TrimStringProperty _protectedEmailDomains;
        private TrimProperty<bool> _readOnly;
        private TrimProperty<int> _recentDocumentsLimit;
        private TrimProperty<CurrLocDef> _recordAssigneeDefault;
        private TrimProperty<BarcodePrintOption> _recordBarcode;
        private TrimProperty<int> _recordCacheSize;
        private TrimProperty<bool> _recordOwnersInAuditLog;
        private TrimProperty<int> _recordPrefetchBuffer;
        private TrimProperty<bool> _relaxedActionDates;
        private TrimProperty<bool> _relaxedDates;
        private TrimProperty<bool> _renumberWhenMovedToNewContainer;
        private TrimProperty<bool> _reportAddInMemoryLeaks;
        private TrimProperty<bool> _rescheduleActionsIfFinishEarly;
        private TrimProperty<bool> _rescheduleActionsIfFinishLate;
        private TrimProperty<RmTerminologyType> _rmTerminology;
        private TrimProperty<bool> _roundRequestToNextHalfFullHour;
        private TrimProperty<bool> _saveTransparentRedactions;
        private TrimProperty<bool> _scanDocumentForAIPSecurityMarkings;
        private TrimProperty<bool> _scanEmailForSecurityMarkings;
        private TrimProperty<int> _schemaVersion;
        private LocationRef _securityMailAddress;
        private TrimProperty<int> _serverDocumentCacheSize;
        private TrimProperty<int> _serviceLocationCacheSize;
        private TrimProperty<int> _serviceObjectCacheSize;
        private TrimProperty<int> _serviceRecordCacheSize;
        private TrimProperty<bool> _shredderDelete;
        private TrimProperty<HashingAlgorithms> _signatureHashingAlgorithm;
        private TrimProperty<bool> _singleRequests;
        private TrimStringProperty _siteId;
        private TrimProperty<int> _startOfDay;
        private TrimProperty<bool> _statisticsDst;
        private TrimStringProperty _statisticsTimeZone;
        private TrimProperty<bool> _storageHashCheck;
        private TrimProperty<bool> _storeAutoClassifyNotes;
        private TrimProperty<bool> _storeDocumentHashes;
        private TrimProperty<bool> _supportsGIS;
        private TrimProperty<bool> _suppressDocumentExtractLogging;
        private TrimProperty<bool> _suppressWarningsForClosedContainers;
        private TrimProperty<bool> _surnamePrefixNotInSort;
        private TrimProperty<bool> _synchCopyOwnerAccessControls;
        private TrimProperty<bool> _tNAcompliant;
        private TrimProperty<bool> _transferHashCheck;
        private TrimProperty<int> _udfThreshold;
        private TrimProperty<bool> _unambiguousDateDisplay;
        private TrimProperty<GeneralExceptionHandling> _unknownLocationTypeValidation;
        private TrimProperty<bool> _updateCommentsAreMandatory;
        private TrimProperty<bool> _updateRecordNumberOnChangeOfClassification;
        private TrimProperty<bool> _useClientDocumentCache;
        private TrimProperty<bool> _useServerDocumentCache;
        private TrimProperty<bool> _usingIDOLConnector;
        private TrimProperty<bool> _usingSQLTextIndexing;
        private TrimStringProperty _versUriPrefix;
        private TrimProperty<bool> _warnIfContainerIsACopy;
        private TrimProperty<bool> _warnIfContainerIsSuperseded;
        private TrimProperty<bool> _warnWhenChangeDispositionOfRelated;
        private TrimStringProperty _webServerURL;
        private TrimProperty<WebServiceCacheSettings> _webServiceCache;
        private TrimProperty<bool> _webServiceUnlimitedGlobalCache;
        private TrimStringProperty _workgroupServerName;
        private TrimProperty<int> _workgroupServerPort;
        private TrimStringProperty _workgroupServerURL;

        // Custom (derived) properties
        /// <summary>
        /// This is the copy options that a user can use as the default when copying with a copy as dialog.
        /// </summary>
        [DataMember(Name = "DefaultCopyRecordOptions")]
        public CopyRecordOptions DefaultCopyRecordOptions
        {
            // The getter writes back whatever setPropertyValue returns, so each read passes the
            // stored value in again and a value assigned through the setter is what the next read
            // starts from. The five derived properties use their own C# name as the lookup key
            // instead of a PropertyIds entry.
            get => _defaultCopyRecordOptions = setPropertyValue(_defaultCopyRecordOptions, nameof(DefaultCopyRecordOptions));
            // Assigning here skips the lookup; the assigned value is what setPropertyValue
            // receives on the next read.
            set => _defaultCopyRecordOptions = value;
        }

        /// <summary>
        /// This is list of the modules that have been installed and licensed for this database.
        /// </summary>
        [DataMember(Name = "LicensedModules")]
        public LicenseTypes[] LicensedModules
        {
            // Looked up by the key "LicensedModules" through nameof, so renaming this property
            // changes the key it is resolved from.
            get => _licensedModules = setPropertyValue(_licensedModules, nameof(LicensedModules));
            set => _licensedModules = value;
        }

        /// <summary>
        /// This is the list of features of the product that have been licensed for use with this database.
        /// </summary>
        [DataMember(Name = "LicensedProductFeatures")]
        public ProductFeatures[] LicensedProductFeatures
        {
            // Looked up by the key "LicensedProductFeatures" through nameof, so renaming this
            // property changes the key it is resolved from.
            get => _licensedProductFeatures = setPropertyValue(_licensedProductFeatures, nameof(LicensedProductFeatures));
            set => _licensedProductFeatures = value;
        }

        /// <summary>
        /// This is the list of features of the product that are currently activated for use with this user and database combination.
        /// </summary>
        [DataMember(Name = "ActivatedProductFeatures")]
        public ProductFeatures[] ActivatedProductFeatures
        {
            // Looked up by the key "ActivatedProductFeatures" through nameof, so renaming this
            // property changes the key it is resolved from.
            get => _activatedProductFeatures = setPropertyValue(_activatedProductFeatures, nameof(ActivatedProductFeatures));
            set => _activatedProductFeatures = value;
        }

        /// <summary>
        /// This is the currently stored definition form of a saved query.
        /// </summary>
        [DataMember(Name = "DefinitionForm")]
        public MultiFieldSearchForm DefinitionForm
        {
            // Looked up by the key "DefinitionForm" through nameof, so renaming this property
            // changes the key it is resolved from.
            get => _definitionForm = setPropertyValue(_definitionForm, nameof(DefinitionForm));
            set => _definitionForm = value;
        }

        /// <summary>
        /// Gets the type of TRIM Object/Database we are representing
        /// </summary>
        /// <returns>The TRIM type</returns>
        protected override BaseObjectTypes getTrimType()
        {
            // The base type uses this to tell which kind of object the request carries; it must
            // stay Database for this class.
            return BaseObjectTypes.Database;
        }

        // Properties that map to IXVEVO.GARROLOR.ServiceModel.PropertyIds
        /// <summary>
        /// Gets or sets a value indicating whether the TRIM client will periodically execute the ActionReminder scheduled task.
        /// </summary>
        [DataMember(Name = "DatabaseActionReminder")]
        [ApiMember(Name = "DatabaseActionReminder", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ActionReminder
        {
            // From here on each property is keyed by a PropertyIds member, not by its C# name, so
            // renaming the property leaves its lookup key unchanged while the DataMember and
            // ApiMember names keep the wire name.
            get => _actionReminder = setPropertyValue(_actionReminder, PropertyIds.DatabaseActionReminder);
            set => _actionReminder = value;
        }

        /// <summary>
        /// Gets or sets how often (minutes) the TRIM client will periodically execute the ActionReminder scheduled task.
        /// </summary>
        [DataMember(Name = "DatabaseActionReminderInterval")]
        [ApiMember(Name = "DatabaseActionReminderInterval", DataType = "integer", IsRequired = false)]
        public TrimProperty<long> ActionReminderInterval
        {
            // The value is in minutes, so 60 means the task runs once an hour.
            get => _actionReminderInterval = setPropertyValue(_actionReminderInterval, PropertyIds.DatabaseActionReminderInterval);
            set => _actionReminderInterval = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TRIM client will periodically execute the ActionStartReminder scheduled task.
        /// </summary>
        [DataMember(Name = "DatabaseActionStartReminder")]
        [ApiMember(Name = "DatabaseActionStartReminder", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ActionStartReminder
        {
            get => _actionStartReminder = setPropertyValue(_actionStartReminder, PropertyIds.DatabaseActionStartReminder);
            set => _actionStartReminder = value;
        }

        /// <summary>
        /// Gets or sets how often (minutes) the TRIM client will periodically execute the ActionStartReminder scheduled task.
        /// </summary>
        [DataMember(Name = "DatabaseActionStartReminderInterval")]
        [ApiMember(Name = "DatabaseActionStartReminderInterval", DataType = "integer", IsRequired = false)]
        public TrimProperty<long> ActionStartReminderInterval
        {
            // The value is in minutes, like ActionReminderInterval.
            get => _actionStartReminderInterval = setPropertyValue(_actionStartReminderInterval, PropertyIds.DatabaseActionStartReminderInterval);
            set => _actionStartReminderInterval = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TRIM client will periodically execute the Activity Reminder scheduled task.
        /// </summary>
        [DataMember(Name = "DatabaseActivityReminder")]
        [ApiMember(Name = "DatabaseActivityReminder", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ActivityReminder
        {
            get => _activityReminder = setPropertyValue(_activityReminder, PropertyIds.DatabaseActivityReminder);
            set => _activityReminder = value;
        }

        /// <summary>
        /// Gets or sets how often (minutes) the TRIM client will periodically execute the ActivityReminder scheduled task.
        /// </summary>
        [DataMember(Name = "DatabaseActivityReminderInterval")]
        [ApiMember(Name = "DatabaseActivityReminderInterval", DataType = "integer", IsRequired = false)]
        public TrimProperty<long> ActivityReminderInterval
        {
            // The value is in minutes, like ActionReminderInterval.
            get => _activityReminderInterval = setPropertyValue(_activityReminderInterval, PropertyIds.DatabaseActivityReminderInterval);
            set => _activityReminderInterval = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the container in which a record is contained will automatically have a hold applied if the contained record has a hold applied directly to itself.
        /// </summary>
        [DataMember(Name = "DatabaseAddHoldToContainedRecord")]
        [ApiMember(Name = "DatabaseAddHoldToContainedRecord", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AddHoldToContainedRecord
        {
            get => _addHoldToContainedRecord = setPropertyValue(_addHoldToContainedRecord, PropertyIds.DatabaseAddHoldToContainedRecord);
            set => _addHoldToContainedRecord = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the offline audit log is to include entries for record searches.
        /// </summary>
        [DataMember(Name = "DatabaseAddRecordSearchesToOfflineAudit")]
        [ApiMember(Name = "DatabaseAddRecordSearchesToOfflineAudit", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AddRecordSearchesToOfflineAudit
        {
            get => _addRecordSearchesToOfflineAudit = setPropertyValue(_addRecordSearchesToOfflineAudit, PropertyIds.DatabaseAddRecordSearchesToOfflineAudit);
            set => _addRecordSearchesToOfflineAudit = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the online audit log is to record entries for record searches.
        /// </summary>
        [DataMember(Name = "DatabaseAddRecordSearchesToOnlineAudit")]
        [ApiMember(Name = "DatabaseAddRecordSearchesToOnlineAudit", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AddRecordSearchesToOnlineAudit
        {
            get => _addRecordSearchesToOnlineAudit = setPropertyValue(_addRecordSearchesToOnlineAudit, PropertyIds.DatabaseAddRecordSearchesToOnlineAudit);
            set => _addRecordSearchesToOnlineAudit = value;
        }

        /// <summary>
        /// Gets or sets whether record contact and location references are to have their addresses stored when the reference is made.
        /// </summary>
        [DataMember(Name = "DatabaseAddressHistory")]
        [ApiAllowableValues("DatabaseAddressHistory", typeof(AddressHistoryOption))]
        [ApiMember(Name = "DatabaseAddressHistory", DataType = "string", IsRequired = false)]
        public TrimProperty<AddressHistoryOption> AddressHistory
        {
            get => _addressHistory = setPropertyValue(_addressHistory, PropertyIds.DatabaseAddressHistory);
            set => _addressHistory = value;
        }

        /// <summary>
        /// Gets or sets whether a record is to automatically be added to a container upon it being placed on hold.
        /// </summary>
        [DataMember(Name = "DatabaseAddToContainerOnHold")]
        [ApiMember(Name = "DatabaseAddToContainerOnHold", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AddToContainerOnHold
        {
            get => _addToContainerOnHold = setPropertyValue(_addToContainerOnHold, PropertyIds.DatabaseAddToContainerOnHold);
            set => _addToContainerOnHold = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user stamp on notes is to be automatically updated when new notes are added.
        /// </summary>
        [DataMember(Name = "DatabaseAddUserStampWithNotes")]
        [ApiMember(Name = "DatabaseAddUserStampWithNotes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AddUserStampWithNotes
        {
            get => _addUserStampWithNotes = setPropertyValue(_addUserStampWithNotes, PropertyIds.DatabaseAddUserStampWithNotes);
            set => _addUserStampWithNotes = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether when a message is saved to a folder the entire message, or just the body of the message, is to be saved.
        /// </summary>
        [DataMember(Name = "DatabaseAllowCatalogMessageBodyOnly")]
        [ApiMember(Name = "DatabaseAllowCatalogMessageBodyOnly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowCatalogMessageBodyOnly
        {
            get => _allowCatalogMessageBodyOnly = setPropertyValue(_allowCatalogMessageBodyOnly, PropertyIds.DatabaseAllowCatalogMessageBodyOnly);
            set => _allowCatalogMessageBodyOnly = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether more than 2,500 documents are to be allowed in folders, containers or document groups.
        /// </summary>
        [DataMember(Name = "DatabaseAllowLargeFolders")]
        [ApiMember(Name = "DatabaseAllowLargeFolders", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowLargeFolders
        {
            get => _allowLargeFolders = setPropertyValue(_allowLargeFolders, PropertyIds.DatabaseAllowLargeFolders);
            set => _allowLargeFolders = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether manual sent mail checkins are enabled.
        /// </summary>
        [DataMember(Name = "DatabaseAllowManualSentItemsCheckin")]
        [ApiMember(Name = "DatabaseAllowManualSentItemsCheckin", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowManualSentItemsCheckin
        {
            get => _allowManualSentItemsCheckin = setPropertyValue(_allowManualSentItemsCheckin, PropertyIds.DatabaseAllowManualSentItemsCheckin);
            set => _allowManualSentItemsCheckin = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether users are allowed to set their own default actions when they double-click a record.
        /// </summary>
        [DataMember(Name = "DatabaseAllowUsersToSetDblClick")]
        [ApiMember(Name = "DatabaseAllowUsersToSetDblClick", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AllowUsersToSetDblClick
        {
            get => _allowUsersToSetDblClick = setPropertyValue(_allowUsersToSetDblClick, PropertyIds.DatabaseAllowUsersToSetDblClick);
            set => _allowUsersToSetDblClick = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether records containing duplicate emails are to be automatically stored in some other workgroup container if the duplicate container is not on the user's ContainerList.
        /// </summary>
        [DataMember(Name = "DatabaseAlternatelyContainDuplicateMail")]
        [ApiMember(Name = "DatabaseAlternatelyContainDuplicateMail", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AlternatelyContainDuplicateMail
        {
            get => _alternatelyContainDuplicateMail = setPropertyValue(_alternatelyContainDuplicateMail, PropertyIds.DatabaseAlternatelyContainDuplicateMail);
            set => _alternatelyContainDuplicateMail = value;
        }

        /// <summary>
        /// Gets or sets the name of the machine where the alternate workgroup server is running.
        /// </summary>
        [DataMember(Name = "DatabaseAlternateWorkgroupServerName")]
        [ApiMember(Name = "DatabaseAlternateWorkgroupServerName", DataType = "string", IsRequired = false)]
        public TrimStringProperty AlternateWorkgroupServerName
        {
            get => _alternateWorkgroupServerName = setPropertyValue(_alternateWorkgroupServerName, PropertyIds.DatabaseAlternateWorkgroupServerName);
            set => _alternateWorkgroupServerName = value;
        }

        /// <summary>
        /// Gets or sets the listening port number of the alternate workgroup server.
        /// </summary>
        [DataMember(Name = "DatabaseAlternateWorkgroupServerPort")]
        [ApiMember(Name = "DatabaseAlternateWorkgroupServerPort", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> AlternateWorkgroupServerPort
        {
            // Held as an int; the matching URL property holds the machine name and this port
            // together, so the three values should agree.
            get => _alternateWorkgroupServerPort = setPropertyValue(_alternateWorkgroupServerPort, PropertyIds.DatabaseAlternateWorkgroupServerPort);
            set => _alternateWorkgroupServerPort = value;
        }

        /// <summary>
        /// Gets or sets the path to the web service, including the name of the machine where the alternate workgroup server is running and the listening port number of the alternate workgroup server.
        /// </summary>
        [DataMember(Name = "DatabaseAlternateWorkgroupServerURL")]
        [ApiMember(Name = "DatabaseAlternateWorkgroupServerURL", DataType = "string", IsRequired = false)]
        public TrimStringProperty AlternateWorkgroupServerURL
        {
            // Combines AlternateWorkgroupServerName and AlternateWorkgroupServerPort.
            get => _alternateWorkgroupServerURL = setPropertyValue(_alternateWorkgroupServerURL, PropertyIds.DatabaseAlternateWorkgroupServerURL);
            set => _alternateWorkgroupServerURL = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to check the spelling in large text user defined fields.
        /// </summary>
        [DataMember(Name = "DatabaseAlwaysCheckSpelling")]
        [ApiMember(Name = "DatabaseAlwaysCheckSpelling", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AlwaysCheckSpelling
        {
            get => _alwaysCheckSpelling = setPropertyValue(_alwaysCheckSpelling, PropertyIds.DatabaseAlwaysCheckSpelling);
            set => _alwaysCheckSpelling = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the native document is to be attached to e-mails when the Native mail option is selected, or whether a marker file is to be attached.
        /// </summary>
        [DataMember(Name = "DatabaseAttachActionReferenceFileToEmail")]
        [ApiMember(Name = "DatabaseAttachActionReferenceFileToEmail", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AttachActionReferenceFileToEmail
        {
            get => _attachActionReferenceFileToEmail = setPropertyValue(_attachActionReferenceFileToEmail, PropertyIds.DatabaseAttachActionReferenceFileToEmail);
            set => _attachActionReferenceFileToEmail = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the TRIM software is to record audit log entries.
        /// </summary>
        [DataMember(Name = "DatabaseAuditActive")]
        [ApiMember(Name = "DatabaseAuditActive", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AuditActive
        {
            get => _auditActive = setPropertyValue(_auditActive, PropertyIds.DatabaseAuditActive);
            set => _auditActive = value;
        }

        /// <summary>
        /// Gets or sets the TRIM container in which audit record profiles are automatically filed.
        /// </summary>
        [DataMember(Name = "DatabaseAuditLogContainer")]
        [ApiMember(Name = "DatabaseAuditLogContainer", DataType = "object", IsRequired = false)]
        public RecordRef AuditLogContainer
        {
            get => _auditLogContainer = setPropertyValue(_auditLogContainer, PropertyIds.DatabaseAuditLogContainer);
            set => _auditLogContainer = value;
        }

        /// <summary>
        /// Gets or sets the TRIM record type that the profiles of audit records are filed as.
        /// </summary>
        [DataMember(Name = "DatabaseAuditLogRecordType")]
        [ApiMember(Name = "DatabaseAuditLogRecordType", DataType = "object", IsRequired = false)]
        public RecordTypeRef AuditLogRecordType
        {
            get => _auditLogRecordType = setPropertyValue(_auditLogRecordType, PropertyIds.DatabaseAuditLogRecordType);
            set => _auditLogRecordType = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to attempt to reconnect to this database if a connection has been broken.
        /// </summary>
        [DataMember(Name = "DatabaseAutoConnect")]
        [ApiMember(Name = "DatabaseAutoConnect", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoConnect
        {
            get => _autoConnect = setPropertyValue(_autoConnect, PropertyIds.DatabaseAutoConnect);
            set => _autoConnect = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this capture method always sets to completed when it stores new e-mail records.
        /// </summary>
        [DataMember(Name = "DatabaseAutoFinalizeEmail")]
        [ApiMember(Name = "DatabaseAutoFinalizeEmail", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoFinalizeEmail
        {
            get => _autoFinalizeEmail = setPropertyValue(_autoFinalizeEmail, PropertyIds.DatabaseAutoFinalizeEmail);
            set => _autoFinalizeEmail = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether thumbnails for a record will be generated automatically or by running the Thumbnail utility.
        /// </summary>
        [DataMember(Name = "DatabaseAutoGenerateThumbnail")]
        [ApiMember(Name = "DatabaseAutoGenerateThumbnail", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoGenerateThumbnail
        {
            get => _autoGenerateThumbnail = setPropertyValue(_autoGenerateThumbnail, PropertyIds.DatabaseAutoGenerateThumbnail);
            set => _autoGenerateThumbnail = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the vital record review date should be automatically calculated by TRIM or by a third-party application.
        /// </summary>
        [DataMember(Name = "DatabaseAutoVitalRecordReview")]
        [ApiMember(Name = "DatabaseAutoVitalRecordReview", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> AutoVitalRecordReview
        {
            get => _autoVitalRecordReview = setPropertyValue(_autoVitalRecordReview, PropertyIds.DatabaseAutoVitalRecordReview);
            set => _autoVitalRecordReview = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database has had the blueprints security information converted to do a database upgrade.
        /// </summary>
        [DataMember(Name = "DatabaseBlueprintsConverted")]
        [ApiMember(Name = "DatabaseBlueprintsConverted", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> BlueprintsConverted
        {
            get => _blueprintsConverted = setPropertyValue(_blueprintsConverted, PropertyIds.DatabaseBlueprintsConverted);
            set => _blueprintsConverted = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this property allows the 100/300 limits on child lists to be bypassed.
        /// </summary>
        [DataMember(Name = "DatabaseBypassBobChildListLimits")]
        [ApiMember(Name = "DatabaseBypassBobChildListLimits", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> BypassBobChildListLimits
        {
            get => _bypassBobChildListLimits = setPropertyValue(_bypassBobChildListLimits, PropertyIds.DatabaseBypassBobChildListLimits);
            set => _bypassBobChildListLimits = value;
        }

        /// <summary>
        /// Gets or sets a property where this value is generated by the database to indicate if disposition events need to be regenerated.
        /// </summary>
        [DataMember(Name = "DatabaseCalculateDispositionEvents")]
        [ApiMember(Name = "DatabaseCalculateDispositionEvents", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CalculateDispositionEvents
        {
            get => _calculateDispositionEvents = setPropertyValue(_calculateDispositionEvents, PropertyIds.DatabaseCalculateDispositionEvents);
            set => _calculateDispositionEvents = value;
        }

        /// <summary>
        /// Gets or sets a value to say how e-mail is to be filed as a native document in TRIM.
        /// </summary>
        [DataMember(Name = "DatabaseCaptureNativeMailAs")]
        [ApiAllowableValues("DatabaseCaptureNativeMailAs", typeof(NativeMailStyles))]
        [ApiMember(Name = "DatabaseCaptureNativeMailAs", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<NativeMailStyles> CaptureNativeMailAs
        {
            // ApiMember lists this for GET only, yet the setter still lets a client place a value
            // in the request.
            get => _captureNativeMailAs = setPropertyValue(_captureNativeMailAs, PropertyIds.DatabaseCaptureNativeMailAs);
            set => _captureNativeMailAs = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the cascaded fields of a classification are to cascade down to all contained records.
        /// </summary>
        [DataMember(Name = "DatabaseCascadeClassifications")]
        [ApiMember(Name = "DatabaseCascadeClassifications", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CascadeClassifications
        {
            get => _cascadeClassifications = setPropertyValue(_cascadeClassifications, PropertyIds.DatabaseCascadeClassifications);
            set => _cascadeClassifications = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the disposition schedule of a classification is to cascade down to all contained records.
        /// </summary>
        [DataMember(Name = "DatabaseCascadeClassificationSchedules")]
        [ApiMember(Name = "DatabaseCascadeClassificationSchedules", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CascadeClassificationSchedules
        {
            get => _cascadeClassificationSchedules = setPropertyValue(_cascadeClassificationSchedules, PropertyIds.DatabaseCascadeClassificationSchedules);
            set => _cascadeClassificationSchedules = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the parent files are to have their file part number cascaded to child and part files by copying the value into the File Part field on each child.
        /// </summary>
        [DataMember(Name = "DatabaseCascadeParentFields")]
        [ApiMember(Name = "DatabaseCascadeParentFields", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CascadeParentFields
        {
            get => _cascadeParentFields = setPropertyValue(_cascadeParentFields, PropertyIds.DatabaseCascadeParentFields);
            set => _cascadeParentFields = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the online audit log can be logged through the Catalog service.
        /// </summary>
        [DataMember(Name = "DatabaseCatalogAuditLogs")]
        [ApiMember(Name = "DatabaseCatalogAuditLogs", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CatalogAuditLogs
        {
            get => _catalogAuditLogs = setPropertyValue(_catalogAuditLogs, PropertyIds.DatabaseCatalogAuditLogs);
            set => _catalogAuditLogs = value;
        }

        /// <summary>
        /// Gets or sets the delay between scheduled chats (in seconds) to allow information managers to collaborate.
        /// </summary>
        [DataMember(Name = "DatabaseChatBreakInterval")]
        [ApiMember(Name = "DatabaseChatBreakInterval", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ChatBreakInterval
        {
            // The value is in seconds, so 300 means five minutes between chats.
            get => _chatBreakInterval = setPropertyValue(_chatBreakInterval, PropertyIds.DatabaseChatBreakInterval);
            set => _chatBreakInterval = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether container contents are checked to ensure that all files files are in the list of allowable file types for check-ins only.
        /// </summary>
        [DataMember(Name = "DatabaseCheckFileTypesInContainers")]
        [ApiMember(Name = "DatabaseCheckFileTypesInContainers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CheckFileTypesInContainers
        {
            get => _checkFileTypesInContainers = setPropertyValue(_checkFileTypesInContainers, PropertyIds.DatabaseCheckFileTypesInContainers);
            set => _checkFileTypesInContainers = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM checks for duplicates when it stores documents.
        /// </summary>
        [DataMember(Name = "DatabaseCheckForDuplicateDocuments")]
        [ApiMember(Name = "DatabaseCheckForDuplicateDocuments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CheckForDuplicateDocuments
        {
            get => _checkForDuplicateDocuments = setPropertyValue(_checkForDuplicateDocuments, PropertyIds.DatabaseCheckForDuplicateDocuments);
            set => _checkForDuplicateDocuments = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM checks for duplicates when it stores e-mail messages.
        /// </summary>
        [DataMember(Name = "DatabaseCheckForDuplicateEmailMessages")]
        [ApiMember(Name = "DatabaseCheckForDuplicateEmailMessages", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CheckForDuplicateEmailMessages
        {
            get => _checkForDuplicateEmailMessages = setPropertyValue(_checkForDuplicateEmailMessages, PropertyIds.DatabaseCheckForDuplicateEmailMessages);
            set => _checkForDuplicateEmailMessages = value;
        }

        /// <summary>
        /// Gets or sets the value of the highest class number used so far.
        /// </summary>
        [DataMember(Name = "DatabaseClassificationLastNumber")]
        [ApiMember(Name = "DatabaseClassificationLastNumber", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ClassificationLastNumber
        {
            // Documented for GET only; it holds the highest class number used so far as a string.
            get => _classificationLastNumber = setPropertyValue(_classificationLastNumber, PropertyIds.DatabaseClassificationLastNumber);
            set => _classificationLastNumber = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether new classification are to be unapproved by default.
        /// </summary>
        [DataMember(Name = "DatabaseClassificationsNeedApproval")]
        [ApiMember(Name = "DatabaseClassificationsNeedApproval", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ClassificationsNeedApproval
        {
            get => _classificationsNeedApproval = setPropertyValue(_classificationsNeedApproval, PropertyIds.DatabaseClassificationsNeedApproval);
            set => _classificationsNeedApproval = value;
        }

        /// <summary>
        /// Gets or sets the required leading characters of a classification number.
        /// </summary>
        [DataMember(Name = "DatabaseClassificationTopPattern")]
        [ApiMember(Name = "DatabaseClassificationTopPattern", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ClassificationTopPattern
        {
            get => _classificationTopPattern = setPropertyValue(_classificationTopPattern, PropertyIds.DatabaseClassificationTopPattern);
            set => _classificationTopPattern = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database uses classified security.
        /// </summary>
        [DataMember(Name = "DatabaseClassifiedSecurity")]
        [ApiMember(Name = "DatabaseClassifiedSecurity", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> ClassifiedSecurity
        {
            get => _classifiedSecurity = setPropertyValue(_classifiedSecurity, PropertyIds.DatabaseClassifiedSecurity);
            set => _classifiedSecurity = value;
        }

        /// <summary>
        /// Gets or sets client document cache size (in KB).
        /// </summary>
        [DataMember(Name = "DatabaseClientDocumentCacheSize")]
        [ApiMember(Name = "DatabaseClientDocumentCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ClientDocumentCacheSize
        {
            // The value is in KB, so 1024 means a 1 MB cache.
            get => _clientDocumentCacheSize = setPropertyValue(_clientDocumentCacheSize, PropertyIds.DatabaseClientDocumentCacheSize);
            set => _clientDocumentCacheSize = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether client container access is to reference the parent's record access rights.
        /// </summary>
        [DataMember(Name = "DatabaseClientRecordAccessReferenced")]
        [ApiMember(Name = "DatabaseClientRecordAccessReferenced", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ClientRecordAccessReferenced
        {
            get => _clientRecordAccessReferenced = setPropertyValue(_clientRecordAccessReferenced, PropertyIds.DatabaseClientRecordAccessReferenced);
            set => _clientRecordAccessReferenced = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether all actions owned by a record are to be terminated if the owner of the record is set to Completed.
        /// </summary>
        [DataMember(Name = "DatabaseCloseItemsWhenActionsInProgress")]
        [ApiMember(Name = "DatabaseCloseItemsWhenActionsInProgress", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CloseItemsWhenActionsInProgress
        {
            get => _closeItemsWhenActionsInProgress = setPropertyValue(_closeItemsWhenActionsInProgress, PropertyIds.DatabaseCloseItemsWhenActionsInProgress);
            set => _closeItemsWhenActionsInProgress = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether items are to be automatically set to completed when an assignee is entered.
        /// </summary>
        [DataMember(Name = "DatabaseCloseItemsWhenAssigneeSet")]
        [ApiMember(Name = "DatabaseCloseItemsWhenAssigneeSet", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CloseItemsWhenAssigneeSet
        {
            get => _closeItemsWhenAssigneeSet = setPropertyValue(_closeItemsWhenAssigneeSet, PropertyIds.DatabaseCloseItemsWhenAssigneeSet);
            set => _closeItemsWhenAssigneeSet = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether file parts are to be set to Completed when the part file is checked out.
        /// </summary>
        [DataMember(Name = "DatabaseCloseItemsWhenCheckedOut")]
        [ApiMember(Name = "DatabaseCloseItemsWhenCheckedOut", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CloseItemsWhenCheckedOut
        {
            get => _closeItemsWhenCheckedOut = setPropertyValue(_closeItemsWhenCheckedOut, PropertyIds.DatabaseCloseItemsWhenCheckedOut);
            set => _closeItemsWhenCheckedOut = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether update comments are to be collected when a user makes changes to a record in a batch.
        /// </summary>
        [DataMember(Name = "DatabaseCollectUpdateComments")]
        [ApiMember(Name = "DatabaseCollectUpdateComments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CollectUpdateComments
        {
            get => _collectUpdateComments = setPropertyValue(_collectUpdateComments, PropertyIds.DatabaseCollectUpdateComments);
            set => _collectUpdateComments = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether unconfirmed contact errors are to be reported as a warning instead of an error.
        /// </summary>
        [DataMember(Name = "DatabaseConfirmContactValidation")]
        [ApiMember(Name = "DatabaseConfirmContactValidation", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ConfirmContactValidation
        {
            get => _confirmContactValidation = setPropertyValue(_confirmContactValidation, PropertyIds.DatabaseConfirmContactValidation);
            set => _confirmContactValidation = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether unconfirmed location errors are to be reported as a warning instead of an error.
        /// </summary>
        [DataMember(Name = "DatabaseConfirmLocationValidation")]
        [ApiMember(Name = "DatabaseConfirmLocationValidation", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ConfirmLocationValidation
        {
            get => _confirmLocationValidation = setPropertyValue(_confirmLocationValidation, PropertyIds.DatabaseConfirmLocationValidation);
            set => _confirmLocationValidation = value;
        }

        /// <summary>
        /// Gets or sets the number of days to wait while a consignment approval is outstanding before the owner is reminded that the records are still awaiting a response.
        /// </summary>
        [DataMember(Name = "DatabaseConsignmentApprovalReminderDays")]
        [ApiMember(Name = "DatabaseConsignmentApprovalReminderDays", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ConsignmentApprovalReminderDays
        {
            get => _consignmentApprovalReminderDays = setPropertyValue(_consignmentApprovalReminderDays, PropertyIds.DatabaseConsignmentApprovalReminderDays);
            set => _consignmentApprovalReminderDays = value;
        }

        /// <summary>
        /// Gets or sets the TRIM container in which consignment logs are automatically filed.
        /// </summary>
        [DataMember(Name = "DatabaseConsignmentLogContainer")]
        [ApiMember(Name = "DatabaseConsignmentLogContainer", DataType = "object", IsRequired = false)]
        public RecordRef ConsignmentLogContainer
        {
            get => _consignmentLogContainer = setPropertyValue(_consignmentLogContainer, PropertyIds.DatabaseConsignmentLogContainer);
            set => _consignmentLogContainer = value;
        }

        /// <summary>
        /// Gets or sets the TRIM record type that audit and consignment logs are filed as.
        /// </summary>
        [DataMember(Name = "DatabaseConsignmentLogRecordType")]
        [ApiMember(Name = "DatabaseConsignmentLogRecordType", DataType = "object", IsRequired = false)]
        public RecordTypeRef ConsignmentLogRecordType
        {
            get => _consignmentLogRecordType = setPropertyValue(_consignmentLogRecordType, PropertyIds.DatabaseConsignmentLogRecordType);
            set => _consignmentLogRecordType = value;
        }

        /// <summary>
        /// Gets or sets a value specifying whether duplicate records are stored in special containers.
        /// </summary>
        [DataMember(Name = "DatabaseContainerRulesForAlternate")]
        [ApiMember(Name = "DatabaseContainerRulesForAlternate", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ContainerRulesForAlternate
        {
            get => _containerRulesForAlternate = setPropertyValue(_containerRulesForAlternate, PropertyIds.DatabaseContainerRulesForAlternate);
            set => _containerRulesForAlternate = value;
        }

        /// <summary>
        /// Gets or sets the database engine that is used for full-text content search.
        /// </summary>
        [DataMember(Name = "DatabaseContentEngine")]
        [ApiAllowableValues("DatabaseContentEngine", typeof(ContentEngineType))]
        [ApiMember(Name = "DatabaseContentEngine", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<ContentEngineType> ContentEngine
        {
            get => _contentEngine = setPropertyValue(_contentEngine, PropertyIds.DatabaseContentEngine);
            set => _contentEngine = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether large attachments should have their content query optimized for performance or sorting by date modified.
        /// </summary>
        [DataMember(Name = "DatabaseContentQueryOptimization")]
        [ApiMember(Name = "DatabaseContentQueryOptimization", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ContentQueryOptimization
        {
            get => _contentQueryOptimization = setPropertyValue(_contentQueryOptimization, PropertyIds.DatabaseContentQueryOptimization);
            set => _contentQueryOptimization = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether create an audit log entry to record changes to any user defined field, even protected or hidden ones.
        /// </summary>
        [DataMember(Name = "DatabaseCreateUdfChangedEvents")]
        [ApiMember(Name = "DatabaseCreateUdfChangedEvents", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> CreateUdfChangedEvents
        {
            get => _createUdfChangedEvents = setPropertyValue(_createUdfChangedEvents, PropertyIds.DatabaseCreateUdfChangedEvents);
            set => _createUdfChangedEvents = value;
        }

        /// <summary>
        /// Gets or sets the number of places to follow the decimal point when formatting currencies.
        /// </summary>
        [DataMember(Name = "DatabaseCurrencyDecimalDigits")]
        [ApiMember(Name = "DatabaseCurrencyDecimalDigits", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> CurrencyDecimalDigits
        {
            get => _currencyDecimalDigits = setPropertyValue(_currencyDecimalDigits, PropertyIds.DatabaseCurrencyDecimalDigits);
            set => _currencyDecimalDigits = value;
        }

        /// <summary>
        /// Gets or sets the character to use as the decimal point in currencies.
        /// </summary>
        [DataMember(Name = "DatabaseCurrencyDecimalSymbol")]
        [ApiMember(Name = "DatabaseCurrencyDecimalSymbol", DataType = "string", IsRequired = false)]
        public TrimStringProperty CurrencyDecimalSymbol
        {
            get => _currencyDecimalSymbol = setPropertyValue(_currencyDecimalSymbol, PropertyIds.DatabaseCurrencyDecimalSymbol);
            set => _currencyDecimalSymbol = value;
        }

        /// <summary>
        /// Gets or sets the format used to group digits in currencies.
        /// </summary>
        [DataMember(Name = "DatabaseCurrencyGroupingFmt")]
        [ApiMember(Name = "DatabaseCurrencyGroupingFmt", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> CurrencyGroupingFmt
        {
            get => _currencyGroupingFmt = setPropertyValue(_currencyGroupingFmt, PropertyIds.DatabaseCurrencyGroupingFmt);
            set => _currencyGroupingFmt = value;
        }

        /// <summary>
        /// Gets or sets the character to use as a sequence separator in currencies.
        /// </summary>
        [DataMember(Name = "DatabaseCurrencyGroupingSymbol")]
        [ApiMember(Name = "DatabaseCurrencyGroupingSymbol", DataType = "string", IsRequired = false)]
        public TrimStringProperty CurrencyGroupingSymbol
        {
            get => _currencyGroupingSymbol = setPropertyValue(_currencyGroupingSymbol, PropertyIds.DatabaseCurrencyGroupingSymbol);
            set => _currencyGroupingSymbol = value;
        }

        /// <summary>
        /// Gets or sets the currency display format for negative values.
        /// </summary>
        [DataMember(Name = "DatabaseCurrencyNegativeFormat")]
        [ApiMember(Name = "DatabaseCurrencyNegativeFormat", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> CurrencyNegativeFormat
        {
            get => _currencyNegativeFormat = setPropertyValue(_currencyNegativeFormat, PropertyIds.DatabaseCurrencyNegativeFormat);
            set => _currencyNegativeFormat = value;
        }

        /// <summary>
        /// Gets or sets the currency display format for positive values.
        /// </summary>
        [DataMember(Name = "DatabaseCurrencyPositiveFormat")]
        [ApiMember(Name = "DatabaseCurrencyPositiveFormat", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> CurrencyPositiveFormat
        {
            get => _currencyPositiveFormat = setPropertyValue(_currencyPositiveFormat, PropertyIds.DatabaseCurrencyPositiveFormat);
            set => _currencyPositiveFormat = value;
        }

        /// <summary>
        /// Gets or sets the symbol to use to represent monetary amounts in this currency type.
        /// </summary>
        [DataMember(Name = "DatabaseCurrencySymbol")]
        [ApiMember(Name = "DatabaseCurrencySymbol", DataType = "string", IsRequired = false)]
        public TrimStringProperty CurrencySymbol
        {
            get => _currencySymbol = setPropertyValue(_currencySymbol, PropertyIds.DatabaseCurrencySymbol);
            set => _currencySymbol = value;
        }

        /// <summary>
        /// Gets or sets the user name of the current security "user" of the database
        /// </summary>
        [DataMember(Name = "DatabaseCurrentUser")]
        [ApiMember(Name = "DatabaseCurrentUser", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef CurrentUser
        {
            // Documented for GET only; the value describes the caller, not a setting to change.
            get => _currentUser = setPropertyValue(_currentUser, PropertyIds.DatabaseCurrentUser);
            set => _currentUser = value;
        }

        /// <summary>
        /// Gets or sets the name of the TRIM database engine that the workgroup server is to connect to.
        /// </summary>
        [DataMember(Name = "DatabaseCurrentWorkgroup")]
        [ApiMember(Name = "DatabaseCurrentWorkgroup", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty CurrentWorkgroup
        {
            get => _currentWorkgroup = setPropertyValue(_currentWorkgroup, PropertyIds.DatabaseCurrentWorkgroup);
            set => _currentWorkgroup = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether access control security is bypassed on the database for index and transcodes.
        /// </summary>
        [DataMember(Name = "DatabaseDataSecurity")]
        [ApiMember(Name = "DatabaseDataSecurity", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DataSecurity
        {
            get => _dataSecurity = setPropertyValue(_dataSecurity, PropertyIds.DatabaseDataSecurity);
            set => _dataSecurity = value;
        }

        /// <summary>
        /// Gets or sets what action is performed when a user double-clicks a container to open it.
        /// </summary>
        [DataMember(Name = "DatabaseDblClickContainers")]
        [ApiAllowableValues("DatabaseDblClickContainers", typeof(DblClickContainerStyle))]
        [ApiMember(Name = "DatabaseDblClickContainers", DataType = "string", IsRequired = false)]
        public TrimProperty<DblClickContainerStyle> DblClickContainers
        {
            get => _dblClickContainers = setPropertyValue(_dblClickContainers, PropertyIds.DatabaseDblClickContainers);
            set => _dblClickContainers = value;
        }

        /// <summary>
        /// Gets or sets the action that is performed when a double-click is made on a desktop file.
        /// </summary>
        [DataMember(Name = "DatabaseDblClickDocsDesktop")]
        [ApiAllowableValues("DatabaseDblClickDocsDesktop", typeof(DblClickStyle))]
        [ApiMember(Name = "DatabaseDblClickDocsDesktop", DataType = "string", IsRequired = false)]
        public TrimProperty<DblClickStyle> DblClickDocsDesktop
        {
            get => _dblClickDocsDesktop = setPropertyValue(_dblClickDocsDesktop, PropertyIds.DatabaseDblClickDocsDesktop);
            set => _dblClickDocsDesktop = value;
        }

        /// <summary>
        /// Gets or sets what action is performed when a user double-clicks a file to open it.
        /// </summary>
        [DataMember(Name = "DatabaseDblClickDocsTrim")]
        [ApiAllowableValues("DatabaseDblClickDocsTrim", typeof(DblClickStyle))]
        [ApiMember(Name = "DatabaseDblClickDocsTrim", DataType = "string", IsRequired = false)]
        public TrimProperty<DblClickStyle> DblClickDocsTrim
        {
            get => _dblClickDocsTrim = setPropertyValue(_dblClickDocsTrim, PropertyIds.DatabaseDblClickDocsTrim);
            set => _dblClickDocsTrim = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the serial number of any extension programs that parse arguments for the dbl-click operations.
        /// </summary>
        [DataMember(Name = "DatabaseDblClickExtLink")]
        [ApiMember(Name = "DatabaseDblClickExtLink", DataType = "string", IsRequired = false)]
        public TrimStringProperty DblClickExtLink
        {
            get => _dblClickExtLink = setPropertyValue(_dblClickExtLink, PropertyIds.DatabaseDblClickExtLink);
            set => _dblClickExtLink = value;
        }

        /// <summary>
        /// Gets or sets the Database Management System that the is being used to store the TRIM database.
        /// </summary>
        [DataMember(Name = "DatabaseDbms")]
        [ApiAllowableValues("DatabaseDbms", typeof(DatabaseTypes))]
        [ApiMember(Name = "DatabaseDbms", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<DatabaseTypes> Dbms
        {
            get => _dbms = setPropertyValue(_dbms, PropertyIds.DatabaseDbms);
            set => _dbms = value;
        }

        /// <summary>
        /// Gets or sets the default number of years by which the system will decrement the security level.
        /// </summary>
        [DataMember(Name = "DatabaseDeclassifyYears")]
        [ApiMember(Name = "DatabaseDeclassifyYears", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> DeclassifyYears
        {
            get => _declassifyYears = setPropertyValue(_declassifyYears, PropertyIds.DatabaseDeclassifyYears);
            set => _declassifyYears = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the size of the file in bytes used to compare against possible duplicates.
        /// </summary>
        [DataMember(Name = "DatabaseDeduplicationThreshold")]
        [ApiMember(Name = "DatabaseDeduplicationThreshold", DataType = "integer", IsRequired = false)]
        public TrimProperty<long> DeduplicationThreshold
        {
            // The value is in bytes.
            get => _deduplicationThreshold = setPropertyValue(_deduplicationThreshold, PropertyIds.DatabaseDeduplicationThreshold);
            set => _deduplicationThreshold = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether new records inherit the assignee of the first classification from their parent.
        /// </summary>
        [DataMember(Name = "DatabaseDefaultAssigneeFromClassificationOwner")]
        [ApiMember(Name = "DatabaseDefaultAssigneeFromClassificationOwner", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DefaultAssigneeFromClassificationOwner
        {
            get => _defaultAssigneeFromClassificationOwner = setPropertyValue(_defaultAssigneeFromClassificationOwner, PropertyIds.DatabaseDefaultAssigneeFromClassificationOwner);
            set => _defaultAssigneeFromClassificationOwner = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the Home user or Location to use as a default.
        /// </summary>
        [DataMember(Name = "DatabaseDefaultHome")]
        [ApiAllowableValues("DatabaseDefaultHome", typeof(LocationDefault))]
        [ApiMember(Name = "DatabaseDefaultHome", DataType = "string", IsRequired = false)]
        public TrimProperty<LocationDefault> DefaultHome
        {
            get => _defaultHome = setPropertyValue(_defaultHome, PropertyIds.DatabaseDefaultHome);
            set => _defaultHome = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the Owner user or Location to use as a default.
        /// </summary>
        [DataMember(Name = "DatabaseDefaultOwner")]
        [ApiAllowableValues("DatabaseDefaultOwner", typeof(LocationDefault))]
        [ApiMember(Name = "DatabaseDefaultOwner", DataType = "string", IsRequired = false)]
        public TrimProperty<LocationDefault> DefaultOwner
        {
            get => _defaultOwner = setPropertyValue(_defaultOwner, PropertyIds.DatabaseDefaultOwner);
            set => _defaultOwner = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the data store to use for approvals.
        /// </summary>
        [DataMember(Name = "DatabaseDefaultStoreForConsignmentApprovals")]
        [ApiMember(Name = "DatabaseDefaultStoreForConsignmentApprovals", DataType = "object", IsRequired = false)]
        public ElectronicStoreRef DefaultStoreForConsignmentApprovals
        {
            get => _defaultStoreForConsignmentApprovals = setPropertyValue(_defaultStoreForConsignmentApprovals, PropertyIds.DatabaseDefaultStoreForConsignmentApprovals);
            set => _defaultStoreForConsignmentApprovals = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the data store to use for working copies.
        /// </summary>
        [DataMember(Name = "DatabaseDefaultStoreForWorkingCopies")]
        [ApiMember(Name = "DatabaseDefaultStoreForWorkingCopies", DataType = "object", IsRequired = false)]
        public ElectronicStoreRef DefaultStoreForWorkingCopies
        {
            get => _defaultStoreForWorkingCopies = setPropertyValue(_defaultStoreForWorkingCopies, PropertyIds.DatabaseDefaultStoreForWorkingCopies);
            set => _defaultStoreForWorkingCopies = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether delegates can approve and review consignments.
        /// </summary>
        [DataMember(Name = "DatabaseDelegatesCanApproveConsignments")]
        [ApiMember(Name = "DatabaseDelegatesCanApproveConsignments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DelegatesCanApproveConsignments
        {
            get => _delegatesCanApproveConsignments = setPropertyValue(_delegatesCanApproveConsignments, PropertyIds.DatabaseDelegatesCanApproveConsignments);
            set => _delegatesCanApproveConsignments = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to keep both duplicate files in a container during e-mail capture, or to delete one of them.
        /// </summary>
        [DataMember(Name = "DatabaseDeleteEmailCaptureDuplicates")]
        [ApiMember(Name = "DatabaseDeleteEmailCaptureDuplicates", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DeleteEmailCaptureDuplicates
        {
            get => _deleteEmailCaptureDuplicates = setPropertyValue(_deleteEmailCaptureDuplicates, PropertyIds.DatabaseDeleteEmailCaptureDuplicates);
            set => _deleteEmailCaptureDuplicates = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether document security is on; when Data Security is on but Document Security is off, you cannot delete securable items
        /// </summary>
        [DataMember(Name = "DatabaseDocumentSecurity")]
        [ApiMember(Name = "DatabaseDocumentSecurity", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentSecurity
        {
            get => _documentSecurity = setPropertyValue(_documentSecurity, PropertyIds.DatabaseDocumentSecurity);
            set => _documentSecurity = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether single instancing is on.
        /// </summary>
        [DataMember(Name = "DatabaseDocumentSingleInstancing")]
        [ApiMember(Name = "DatabaseDocumentSingleInstancing", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentSingleInstancing
        {
            get => _documentSingleInstancing = setPropertyValue(_documentSingleInstancing, PropertyIds.DatabaseDocumentSingleInstancing);
            set => _documentSingleInstancing = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether documents must be filed within folders (non-empty containers).
        /// </summary>
        [DataMember(Name = "DatabaseDocumentsOnlyWithinFolders")]
        [ApiMember(Name = "DatabaseDocumentsOnlyWithinFolders", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> DocumentsOnlyWithinFolders
        {
            get => _documentsOnlyWithinFolders = setPropertyValue(_documentsOnlyWithinFolders, PropertyIds.DatabaseDocumentsOnlyWithinFolders);
            set => _documentsOnlyWithinFolders = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a record attachment is to be included in an email alert when an activity is overdue.
        /// </summary>
        [DataMember(Name = "DatabaseEmailActivitySupervisors")]
        [ApiMember(Name = "DatabaseEmailActivitySupervisors", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailActivitySupervisors
        {
            get => _emailActivitySupervisors = setPropertyValue(_emailActivitySupervisors, PropertyIds.DatabaseEmailActivitySupervisors);
            set => _emailActivitySupervisors = value;
        }

        /// <summary>
        /// Gets or sets a value indicating a record attachment is to be included in an email alert when an action changes from being assigned to an unassigned state.
        /// </summary>
        [DataMember(Name = "DatabaseEmailAssignee")]
        [ApiMember(Name = "DatabaseEmailAssignee", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailAssignee
        {
            get => _emailAssignee = setPropertyValue(_emailAssignee, PropertyIds.DatabaseEmailAssignee);
            set => _emailAssignee = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the members of a user group are to be expanded into individual recipients during workflow email alerts.
        /// </summary>
        [DataMember(Name = "DatabaseEmailExpandOrganisations")]
        [ApiMember(Name = "DatabaseEmailExpandOrganisations", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmailExpandOrganisations
        {
            get => _emailExpandOrganisations = setPropertyValue(_emailExpandOrganisations, PropertyIds.DatabaseEmailExpandOrganisations);
            set => _emailExpandOrganisations = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to try and force e-mail attachments to only be accessed by TRIM records.
        /// </summary>
        [DataMember(Name = "DatabaseEmailSecurity")]
        [ApiAllowableValues("DatabaseEmailSecurity", typeof(EmailSecurityMode))]
        [ApiMember(Name = "DatabaseEmailSecurity", DataType = "string", IsRequired = false)]
        public TrimProperty<EmailSecurityMode> EmailSecurity
        {
            get => _emailSecurity = setPropertyValue(_emailSecurity, PropertyIds.DatabaseEmailSecurity);
            set => _emailSecurity = value;
        }

        /// <summary>
        /// Gets or sets the prefix for notification email subject lines, so that the email server could be configured to handle or drop emails with this prefix set to automate notification processing.
        /// </summary>
        [DataMember(Name = "DatabaseEmailSubjectPrefix")]
        [ApiMember(Name = "DatabaseEmailSubjectPrefix", DataType = "string", IsRequired = false)]
        public TrimStringProperty EmailSubjectPrefix
        {
            get => _emailSubjectPrefix = setPropertyValue(_emailSubjectPrefix, PropertyIds.DatabaseEmailSubjectPrefix);
            set => _emailSubjectPrefix = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether email attachments are to be single instanced.
        /// </summary>
        [DataMember(Name = "DatabaseEmlAttachmentSingleInstancing")]
        [ApiMember(Name = "DatabaseEmlAttachmentSingleInstancing", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EmlAttachmentSingleInstancing
        {
            get => _emlAttachmentSingleInstancing = setPropertyValue(_emlAttachmentSingleInstancing, PropertyIds.DatabaseEmlAttachmentSingleInstancing);
            set => _emlAttachmentSingleInstancing = value;
        }

        /// <summary>
        /// Gets or sets the period of time (in days) after which records marked for deletion are deleted permanently.
        /// </summary>
        [DataMember(Name = "DatabaseEmptyRecycleBinAfter")]
        [ApiMember(Name = "DatabaseEmptyRecycleBinAfter", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> EmptyRecycleBinAfter
        {
            // The value is in days.
            get => _emptyRecycleBinAfter = setPropertyValue(_emptyRecycleBinAfter, PropertyIds.DatabaseEmptyRecycleBinAfter);
            set => _emptyRecycleBinAfter = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the scheduled task service is ready.
        /// </summary>
        [DataMember(Name = "DatabaseEnableScheduledTasks")]
        [ApiMember(Name = "DatabaseEnableScheduledTasks", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> EnableScheduledTasks
        {
            get => _enableScheduledTasks = setPropertyValue(_enableScheduledTasks, PropertyIds.DatabaseEnableScheduledTasks);
            set => _enableScheduledTasks = value;
        }

        /// <summary>
        /// Gets or sets the total number of seconds between the start of one day and the end of the previous day during which a user is considered to be still working and will be recorded as such in logs.
        /// </summary>
        [DataMember(Name = "DatabaseEndOfDay")]
        [ApiMember(Name = "DatabaseEndOfDay", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> EndOfDay
        {
            // The value is in seconds, so 7200 is two hours; it works together with StartOfDay.
            get => _endOfDay = setPropertyValue(_endOfDay, PropertyIds.DatabaseEndOfDay);
            set => _endOfDay = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether e-mail messages are to be made unique.
        /// </summary>
        [DataMember(Name = "DatabaseEnsureUniqueEmails")]
        [ApiMember(Name = "DatabaseEnsureUniqueEmails", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> EnsureUniqueEmails
        {
            get => _ensureUniqueEmails = setPropertyValue(_ensureUniqueEmails, PropertyIds.DatabaseEnsureUniqueEmails);
            set => _ensureUniqueEmails = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the receipient of failed alternatively filed Tower document mail in the UI where Security Mail also receives security email.
        /// </summary>
        [DataMember(Name = "DatabaseEstoreMailAddress")]
        [ApiMember(Name = "DatabaseEstoreMailAddress", DataType = "object", IsRequired = false)]
        public LocationRef EstoreMailAddress
        {
            get => _estoreMailAddress = setPropertyValue(_estoreMailAddress, PropertyIds.DatabaseEstoreMailAddress);
            set => _estoreMailAddress = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether diagnostics trace information for the Microsoft Office Extensions is to be collected.
        /// </summary>
        [DataMember(Name = "DatabaseExtendedOfficeDiagnostics")]
        [ApiMember(Name = "DatabaseExtendedOfficeDiagnostics", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ExtendedOfficeDiagnostics
        {
            get => _extendedOfficeDiagnostics = setPropertyValue(_extendedOfficeDiagnostics, PropertyIds.DatabaseExtendedOfficeDiagnostics);
            set => _extendedOfficeDiagnostics = value;
        }

        /// <summary>
        /// Gets or sets the classification to apply when auto-classification fails and thw file imports are set to file in default home classification.
        /// </summary>
        [DataMember(Name = "DatabaseFailedAutoClassifyClassification")]
        [ApiMember(Name = "DatabaseFailedAutoClassifyClassification", DataType = "object", IsRequired = false)]
        public ClassificationRef FailedAutoClassifyClassification
        {
            get => _failedAutoClassifyClassification = setPropertyValue(_failedAutoClassifyClassification, PropertyIds.DatabaseFailedAutoClassifyClassification);
            set => _failedAutoClassifyClassification = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database is FDA 21 CFR Part 11 compliant.
        /// </summary>
        [DataMember(Name = "DatabaseFDA21CFR11compliant")]
        [ApiMember(Name = "DatabaseFDA21CFR11compliant", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> FDA21CFR11compliant
        {
            get => _fDA21CFR11compliant = setPropertyValue(_fDA21CFR11compliant, PropertyIds.DatabaseFDA21CFR11compliant);
            set => _fDA21CFR11compliant = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the maximum amount of file space that a user is allowed to add to a container.
        /// </summary>
        [DataMember(Name = "DatabaseFileSizeLimit")]
        [ApiMember(Name = "DatabaseFileSizeLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<long> FileSizeLimit
        {
            // Held as a long so the limit can exceed the int range.
            get => _fileSizeLimit = setPropertyValue(_fileSizeLimit, PropertyIds.DatabaseFileSizeLimit);
            set => _fileSizeLimit = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether preferences are set in the database to filter classification lists using the classification's profile.
        /// </summary>
        [DataMember(Name = "DatabaseFilterClassifications")]
        [ApiMember(Name = "DatabaseFilterClassifications", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> FilterClassifications
        {
            get => _filterClassifications = setPropertyValue(_filterClassifications, PropertyIds.DatabaseFilterClassifications);
            set => _filterClassifications = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether lists of classifications are to be filtered by the classification's copy ACLs.
        /// </summary>
        [DataMember(Name = "DatabaseFilterClassificationsByCopyACL")]
        [ApiMember(Name = "DatabaseFilterClassificationsByCopyACL", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> FilterClassificationsByCopyACL
        {
            get => _filterClassificationsByCopyACL = setPropertyValue(_filterClassificationsByCopyACL, PropertyIds.DatabaseFilterClassificationsByCopyACL);
            set => _filterClassificationsByCopyACL = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether lists of classifications are to be filtered by the classification's use ACLs.
        /// </summary>
        [DataMember(Name = "DatabaseFilterClassificationsByUseACL")]
        [ApiMember(Name = "DatabaseFilterClassificationsByUseACL", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> FilterClassificationsByUseACL
        {
            get => _filterClassificationsByUseACL = setPropertyValue(_filterClassificationsByUseACL, PropertyIds.DatabaseFilterClassificationsByUseACL);
            set => _filterClassificationsByUseACL = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether add audit summary log entries are to be automatically generated during a file transcode.
        /// </summary>
        [DataMember(Name = "DatabaseGenerateAddAuditSummary")]
        [ApiMember(Name = "DatabaseGenerateAddAuditSummary", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> GenerateAddAuditSummary
        {
            get => _generateAddAuditSummary = setPropertyValue(_generateAddAuditSummary, PropertyIds.DatabaseGenerateAddAuditSummary);
            set => _generateAddAuditSummary = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether createion of audit log entries in the 8.1/9.2 format should also generate a parallel record in ArcSight Common Event Format.
        /// </summary>
        [DataMember(Name = "DatabaseGenerateArcSightCEFAuditLog")]
        [ApiMember(Name = "DatabaseGenerateArcSightCEFAuditLog", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> GenerateArcSightCEFAuditLog
        {
            get => _generateArcSightCEFAuditLog = setPropertyValue(_generateArcSightCEFAuditLog, PropertyIds.DatabaseGenerateArcSightCEFAuditLog);
            set => _generateArcSightCEFAuditLog = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether delete audit summary log entries are to be automatically generated under some circumstances when editing record.
        /// </summary>
        [DataMember(Name = "DatabaseGenerateDeleteAuditSummary")]
        [ApiMember(Name = "DatabaseGenerateDeleteAuditSummary", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> GenerateDeleteAuditSummary
        {
            get => _generateDeleteAuditSummary = setPropertyValue(_generateDeleteAuditSummary, PropertyIds.DatabaseGenerateDeleteAuditSummary);
            set => _generateDeleteAuditSummary = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether modify audit summary log entries are to be automatically generated under some circumstances when editing record.
        /// </summary>
        [DataMember(Name = "DatabaseGenerateModifyAuditSummary")]
        [ApiMember(Name = "DatabaseGenerateModifyAuditSummary", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> GenerateModifyAuditSummary
        {
            get => _generateModifyAuditSummary = setPropertyValue(_generateModifyAuditSummary, PropertyIds.DatabaseGenerateModifyAuditSummary);
            set => _generateModifyAuditSummary = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the Google maps API key.
        /// </summary>
        [DataMember(Name = "DatabaseGoogleKey")]
        [ApiMember(Name = "DatabaseGoogleKey", DataType = "string", IsRequired = false)]
        public TrimStringProperty GoogleKey
        {
            get => _googleKey = setPropertyValue(_googleKey, PropertyIds.DatabaseGoogleKey);
            set => _googleKey = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether privacy of individuals is to be protected by only identifying them by their user names.
        /// </summary>
        [DataMember(Name = "DatabaseHideAllLocationDetails")]
        [ApiMember(Name = "DatabaseHideAllLocationDetails", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> HideAllLocationDetails
        {
            get => _hideAllLocationDetails = setPropertyValue(_hideAllLocationDetails, PropertyIds.DatabaseHideAllLocationDetails);
            set => _hideAllLocationDetails = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Classification numbers are to be hidden from view from all users when browsing or viewing.
        /// </summary>
        [DataMember(Name = "DatabaseHideClassificationNumbers")]
        [ApiMember(Name = "DatabaseHideClassificationNumbers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> HideClassificationNumbers
        {
            get => _hideClassificationNumbers = setPropertyValue(_hideClassificationNumbers, PropertyIds.DatabaseHideClassificationNumbers);
            set => _hideClassificationNumbers = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether custom record types are to be hidden from view when browsing or viewing.
        /// </summary>
        [DataMember(Name = "DatabaseHideCustomRecordTypes")]
        [ApiMember(Name = "DatabaseHideCustomRecordTypes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> HideCustomRecordTypes
        {
            get => _hideCustomRecordTypes = setPropertyValue(_hideCustomRecordTypes, PropertyIds.DatabaseHideCustomRecordTypes);
            set => _hideCustomRecordTypes = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether SQL queries should be hidden in the audit logs.
        /// </summary>
        [DataMember(Name = "DatabaseHideSQLFromClients")]
        [ApiMember(Name = "DatabaseHideSQLFromClients", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> HideSQLFromClients
        {
            get => _hideSQLFromClients = setPropertyValue(_hideSQLFromClients, PropertyIds.DatabaseHideSQLFromClients);
            set => _hideSQLFromClients = value;
        }

        /// <summary>
        /// Gets or sets the unique identifier string used to identify this database.
        /// </summary>
        [DataMember(Name = "DatabaseId")]
        [ApiMember(Name = "DatabaseId", DataType = "string", IsRequired = false)]
        public TrimStringProperty Id
        {
            get => _id = setPropertyValue(_id, PropertyIds.DatabaseId);
            set => _id = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether accented characters match their unaccented forms in word indexes.
        /// </summary>
        [DataMember(Name = "DatabaseIgnoreAccentsInWordIndexes")]
        [ApiMember(Name = "DatabaseIgnoreAccentsInWordIndexes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IgnoreAccentsInWordIndexes
        {
            get => _ignoreAccentsInWordIndexes = setPropertyValue(_ignoreAccentsInWordIndexes, PropertyIds.DatabaseIgnoreAccentsInWordIndexes);
            set => _ignoreAccentsInWordIndexes = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether updates to the notes field of any text field that is longer than the large text UDF threshold are included in the audit log.
        /// </summary>
        [DataMember(Name = "DatabaseIncludeLargeTextUpdatesInLogs")]
        [ApiMember(Name = "DatabaseIncludeLargeTextUpdatesInLogs", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> IncludeLargeTextUpdatesInLogs
        {
            get => _includeLargeTextUpdatesInLogs = setPropertyValue(_includeLargeTextUpdatesInLogs, PropertyIds.DatabaseIncludeLargeTextUpdatesInLogs);
            set => _includeLargeTextUpdatesInLogs = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether inherited access is to be inherited from the access control lists of the parent.
        /// </summary>
        [DataMember(Name = "DatabaseInheritedAccessInheritsSecurity")]
        [ApiMember(Name = "DatabaseInheritedAccessInheritsSecurity", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> InheritedAccessInheritsSecurity
        {
            get => _inheritedAccessInheritsSecurity = setPropertyValue(_inheritedAccessInheritsSecurity, PropertyIds.DatabaseInheritedAccessInheritsSecurity);
            set => _inheritedAccessInheritsSecurity = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to let the user store a record in a container that has a security level greater than that of the user or, alternatively, to adjust the record security level to be the same as the container so the record is accessible.
        /// </summary>
        [DataMember(Name = "DatabaseInsecureContainer")]
        [ApiAllowableValues("DatabaseInsecureContainer", typeof(ContainerSecurityHandling))]
        [ApiMember(Name = "DatabaseInsecureContainer", DataType = "string", IsRequired = false)]
        public TrimProperty<ContainerSecurityHandling> InsecureContainer
        {
            get => _insecureContainer = setPropertyValue(_insecureContainer, PropertyIds.DatabaseInsecureContainer);
            set => _insecureContainer = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to let the user keep or change records that are of a higher security level than the user.
        /// </summary>
        [DataMember(Name = "DatabaseInsecureCurrent")]
        [ApiAllowableValues("DatabaseInsecureCurrent", typeof(GeneralExceptionHandling))]
        [ApiMember(Name = "DatabaseInsecureCurrent", DataType = "string", IsRequired = false)]
        public TrimProperty<GeneralExceptionHandling> InsecureCurrent
        {
            get => _insecureCurrent = setPropertyValue(_insecureCurrent, PropertyIds.DatabaseInsecureCurrent);
            set => _insecureCurrent = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the email path Classification header property is to be used to place security markings in an e-mail header.
        /// </summary>
        [DataMember(Name = "DatabaseInsertEmailForSecurityMarkingsWithHeader")]
        [ApiMember(Name = "DatabaseInsertEmailForSecurityMarkingsWithHeader", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> InsertEmailForSecurityMarkingsWithHeader
        {
            get => _insertEmailForSecurityMarkingsWithHeader = setPropertyValue(_insertEmailForSecurityMarkingsWithHeader, PropertyIds.DatabaseInsertEmailForSecurityMarkingsWithHeader);
            set => _insertEmailForSecurityMarkingsWithHeader = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this object is connected.
        /// </summary>
        [DataMember(Name = "DatabaseIsConnected")]
        [ApiMember(Name = "DatabaseIsConnected", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsConnected
        {
            get => _isConnected = setPropertyValue(_isConnected, PropertyIds.DatabaseIsConnected);
            set => _isConnected = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is the current database for this site.
        /// </summary>
        [DataMember(Name = "DatabaseIsDefault")]
        [ApiMember(Name = "DatabaseIsDefault", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsDefault
        {
            get => _isDefault = setPropertyValue(_isDefault, PropertyIds.DatabaseIsDefault);
            set => _isDefault = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this TRIM database supports Unicode data.
        /// </summary>
        [DataMember(Name = "DatabaseIsUnicode")]
        [ApiMember(Name = "DatabaseIsUnicode", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsUnicode
        {
            get => _isUnicode = setPropertyValue(_isUnicode, PropertyIds.DatabaseIsUnicode);
            set => _isUnicode = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this is a valid database.
        /// </summary>
        [DataMember(Name = "DatabaseIsValid")]
        [ApiMember(Name = "DatabaseIsValid", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsValid
        {
            get => _isValid = setPropertyValue(_isValid, PropertyIds.DatabaseIsValid);
            set => _isValid = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database is JITC compliant.
        /// </summary>
        [DataMember(Name = "DatabaseJitcCompliant")]
        [ApiMember(Name = "DatabaseJitcCompliant", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> JitcCompliant
        {
            get => _jitcCompliant = setPropertyValue(_jitcCompliant, PropertyIds.DatabaseJitcCompliant);
            set => _jitcCompliant = value;
        }

        /// <summary>
        /// Gets or sets the last day in a fiscal month, all previous days in that month having been allocated to the previous period - for example, a fiscal month that runs from 25th January to 24th February would have a value of 24 for this property.
        /// </summary>
        [DataMember(Name = "DatabaseLastDayInFiscalMonth")]
        [ApiMember(Name = "DatabaseLastDayInFiscalMonth", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> LastDayInFiscalMonth
        {
            // A fiscal month from 25th January to 24th February gives 24 here.
            get => _lastDayInFiscalMonth = setPropertyValue(_lastDayInFiscalMonth, PropertyIds.DatabaseLastDayInFiscalMonth);
            set => _lastDayInFiscalMonth = value;
        }

        /// <summary>
        /// Gets or sets the last month in a fiscal year, all subsequent months having been allocated to the next year - for example, a fiscal year that runs from 1st July to 30th June would have a value of June for this property; if a fiscal year ends at 23:59:59 on 31st December then the year would start on 1st January, but if the last day of the year is not specified then the year is assumed to start on the 1st July.
        /// </summary>
        [DataMember(Name = "DatabaseLastMonthInFiscalYear")]
        [ApiAllowableValues("DatabaseLastMonthInFiscalYear", typeof(Months))]
        [ApiMember(Name = "DatabaseLastMonthInFiscalYear", DataType = "string", IsRequired = false)]
        public TrimProperty<Months> LastMonthInFiscalYear
        {
            // A fiscal year from 1st July to 30th June gives June here.
            get => _lastMonthInFiscalYear = setPropertyValue(_lastMonthInFiscalYear, PropertyIds.DatabaseLastMonthInFiscalYear);
            set => _lastMonthInFiscalYear = value;
        }

        /// <summary>
        /// Gets or sets the licensed name of the organisation or person.
        /// </summary>
        [DataMember(Name = "DatabaseLicenceeName")]
        [ApiMember(Name = "DatabaseLicenceeName", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty LicenceeName
        {
            get => _licenceeName = setPropertyValue(_licenceeName, PropertyIds.DatabaseLicenceeName);
            set => _licenceeName = value;
        }

        /// <summary>
        /// Gets or sets licensing e-mail messages are sent to this location.
        /// </summary>
        [DataMember(Name = "DatabaseLicenseMailAddress")]
        [ApiMember(Name = "DatabaseLicenseMailAddress", DataType = "object", IsRequired = false)]
        public LocationRef LicenseMailAddress
        {
            get => _licenseMailAddress = setPropertyValue(_licenseMailAddress, PropertyIds.DatabaseLicenseMailAddress);
            set => _licenseMailAddress = value;
        }

        /// <summary>
        /// Gets or sets the number of Locations cached on this workstation.
        /// </summary>
        [DataMember(Name = "DatabaseLocationCacheSize")]
        [ApiMember(Name = "DatabaseLocationCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> LocationCacheSize
        {
            get => _locationCacheSize = setPropertyValue(_locationCacheSize, PropertyIds.DatabaseLocationCacheSize);
            set => _locationCacheSize = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Locations names are to include honorifics in their display.
        /// </summary>
        [DataMember(Name = "DatabaseLocationFormatShowHonorific")]
        [ApiMember(Name = "DatabaseLocationFormatShowHonorific", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LocationFormatShowHonorific
        {
            get => _locationFormatShowHonorific = setPropertyValue(_locationFormatShowHonorific, PropertyIds.DatabaseLocationFormatShowHonorific);
            set => _locationFormatShowHonorific = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether first names are to be abbreviated to initials  in their display.
        /// </summary>
        [DataMember(Name = "DatabaseLocationFormatShowInitials")]
        [ApiMember(Name = "DatabaseLocationFormatShowInitials", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LocationFormatShowInitials
        {
            get => _locationFormatShowInitials = setPropertyValue(_locationFormatShowInitials, PropertyIds.DatabaseLocationFormatShowInitials);
            set => _locationFormatShowInitials = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Locations names include post-nominals in their display.
        /// </summary>
        [DataMember(Name = "DatabaseLocationFormatShowPostNominal")]
        [ApiMember(Name = "DatabaseLocationFormatShowPostNominal", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LocationFormatShowPostNominal
        {
            get => _locationFormatShowPostNominal = setPropertyValue(_locationFormatShowPostNominal, PropertyIds.DatabaseLocationFormatShowPostNominal);
            set => _locationFormatShowPostNominal = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the order to use onscreen display Locations names is surnames first.
        /// </summary>
        [DataMember(Name = "DatabaseLocationFormatSurnameFirst")]
        [ApiMember(Name = "DatabaseLocationFormatSurnameFirst", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LocationFormatSurnameFirst
        {
            get => _locationFormatSurnameFirst = setPropertyValue(_locationFormatSurnameFirst, PropertyIds.DatabaseLocationFormatSurnameFirst);
            set => _locationFormatSurnameFirst = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the online audit log creates an entry when a relationship is added or deleted.
        /// </summary>
        [DataMember(Name = "DatabaseLocationRelationshipChangesInOnlineAuditLog")]
        [ApiMember(Name = "DatabaseLocationRelationshipChangesInOnlineAuditLog", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LocationRelationshipChangesInOnlineAuditLog
        {
            get => _locationRelationshipChangesInOnlineAuditLog = setPropertyValue(_locationRelationshipChangesInOnlineAuditLog, PropertyIds.DatabaseLocationRelationshipChangesInOnlineAuditLog);
            set => _locationRelationshipChangesInOnlineAuditLog = value;
        }

        /// <summary>
        /// Gets or sets the styles of UI settings that must have share ACLs applied when a table of UI settings is created.
        /// </summary>
        [DataMember(Name = "DatabaseLockdownSettings")]
        [ApiAllowableValues("DatabaseLockdownSettings", typeof(LockdownStyles))]
        [ApiMember(Name = "DatabaseLockdownSettings", DataType = "string", IsRequired = false)]
        public TrimProperty<LockdownStyles> LockdownSettings
        {
            get => _lockdownSettings = setPropertyValue(_lockdownSettings, PropertyIds.DatabaseLockdownSettings);
            set => _lockdownSettings = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the online audit log creates an entry when a user logs into TRIM.
        /// </summary>
        [DataMember(Name = "DatabaseLoginsInOnlineAuditLog")]
        [ApiMember(Name = "DatabaseLoginsInOnlineAuditLog", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LoginsInOnlineAuditLog
        {
            get => _loginsInOnlineAuditLog = setPropertyValue(_loginsInOnlineAuditLog, PropertyIds.DatabaseLoginsInOnlineAuditLog);
            set => _loginsInOnlineAuditLog = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether storage transfers are logged.
        /// </summary>
        [DataMember(Name = "DatabaseLogStorageTransfers")]
        [ApiMember(Name = "DatabaseLogStorageTransfers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LogStorageTransfers
        {
            get => _logStorageTransfers = setPropertyValue(_logStorageTransfers, PropertyIds.DatabaseLogStorageTransfers);
            set => _logStorageTransfers = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether web service logins are logged.
        /// </summary>
        [DataMember(Name = "DatabaseLogWebServiceLogins")]
        [ApiMember(Name = "DatabaseLogWebServiceLogins", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> LogWebServiceLogins
        {
            get => _logWebServiceLogins = setPropertyValue(_logWebServiceLogins, PropertyIds.DatabaseLogWebServiceLogins);
            set => _logWebServiceLogins = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether matter container access is to reference the parent's record access rights.
        /// </summary>
        [DataMember(Name = "DatabaseMatterRecordAccessReferenced")]
        [ApiMember(Name = "DatabaseMatterRecordAccessReferenced", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> MatterRecordAccessReferenced
        {
            get => _matterRecordAccessReferenced = setPropertyValue(_matterRecordAccessReferenced, PropertyIds.DatabaseMatterRecordAccessReferenced);
            set => _matterRecordAccessReferenced = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether copied accesss is to only apply any default ACLs, or whether it is to take into account network shared rights as well.
        /// </summary>
        [DataMember(Name = "DatabaseMergeCopiedAccessDefaults")]
        [ApiMember(Name = "DatabaseMergeCopiedAccessDefaults", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> MergeCopiedAccessDefaults
        {
            get => _mergeCopiedAccessDefaults = setPropertyValue(_mergeCopiedAccessDefaults, PropertyIds.DatabaseMergeCopiedAccessDefaults);
            set => _mergeCopiedAccessDefaults = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the number of thesaurus levels that must be visible for the user to be able to pick terms.
        /// </summary>
        [DataMember(Name = "DatabaseMinimumThesaurusLevels")]
        [ApiMember(Name = "DatabaseMinimumThesaurusLevels", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> MinimumThesaurusLevels
        {
            get => _minimumThesaurusLevels = setPropertyValue(_minimumThesaurusLevels, PropertyIds.DatabaseMinimumThesaurusLevels);
            set => _minimumThesaurusLevels = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ids and strings of objects before being changed are put into the audit log.
        /// </summary>
        [DataMember(Name = "DatabaseModifyLogsPreviousValues")]
        [ApiMember(Name = "DatabaseModifyLogsPreviousValues", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ModifyLogsPreviousValues
        {
            get => _modifyLogsPreviousValues = setPropertyValue(_modifyLogsPreviousValues, PropertyIds.DatabaseModifyLogsPreviousValues);
            set => _modifyLogsPreviousValues = value;
        }

        /// <summary>
        /// Gets or sets the number of containers the current user can have open at once using the Client (0 indicates no limit).
        /// </summary>
        [DataMember(Name = "DatabaseMyContainersLimit")]
        [ApiMember(Name = "DatabaseMyContainersLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> MyContainersLimit
        {
            // Zero means no limit, so 0 and a positive count behave differently.
            get => _myContainersLimit = setPropertyValue(_myContainersLimit, PropertyIds.DatabaseMyContainersLimit);
            set => _myContainersLimit = value;
        }

        /// <summary>
        /// Gets or sets the friendly name of this database or workgroup zone.
        /// </summary>
        [DataMember(Name = "DatabaseName")]
        [ApiMember(Name = "DatabaseName", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Name
        {
            get => _name = setPropertyValue(_name, PropertyIds.DatabaseName);
            set => _name = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database needs a longevity rendition stored prior to a disposition action to Archive.
        /// </summary>
        [DataMember(Name = "DatabaseNeedLongevityRenditionToArchive")]
        [ApiMember(Name = "DatabaseNeedLongevityRenditionToArchive", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NeedLongevityRenditionToArchive
        {
            get => _needLongevityRenditionToArchive = setPropertyValue(_needLongevityRenditionToArchive, PropertyIds.DatabaseNeedLongevityRenditionToArchive);
            set => _needLongevityRenditionToArchive = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database is NEN compliant.
        /// </summary>
        [DataMember(Name = "DatabaseNENcompliant")]
        [ApiMember(Name = "DatabaseNENcompliant", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NENcompliant
        {
            get => _nENcompliant = setPropertyValue(_nENcompliant, PropertyIds.DatabaseNENcompliant);
            set => _nENcompliant = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether when assigned an action, the assigner should receive an e-mail informing them of the assignment.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyAssignedAction")]
        [ApiMember(Name = "DatabaseNotifyAssignedAction", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyAssignedAction
        {
            get => _notifyAssignedAction = setPropertyValue(_notifyAssignedAction, PropertyIds.DatabaseNotifyAssignedAction);
            set => _notifyAssignedAction = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the system administrator should receive an e-mail when new users are registered automatically.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyAutomaticUserRegistrations")]
        [ApiMember(Name = "DatabaseNotifyAutomaticUserRegistrations", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyAutomaticUserRegistrations
        {
            get => _notifyAutomaticUserRegistrations = setPropertyValue(_notifyAutomaticUserRegistrations, PropertyIds.DatabaseNotifyAutomaticUserRegistrations);
            set => _notifyAutomaticUserRegistrations = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether when the assignee completed an assigned action, the assigner should receive an e-mail informing them that the action has been completed.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyCompletedAction")]
        [ApiMember(Name = "DatabaseNotifyCompletedAction", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyCompletedAction
        {
            get => _notifyCompletedAction = setPropertyValue(_notifyCompletedAction, PropertyIds.DatabaseNotifyCompletedAction);
            set => _notifyCompletedAction = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the record owner date should receive alert regarding a review date with regular review workflow.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyDocumentReviewEvents")]
        [ApiMember(Name = "DatabaseNotifyDocumentReviewEvents", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyDocumentReviewEvents
        {
            get => _notifyDocumentReviewEvents = setPropertyValue(_notifyDocumentReviewEvents, PropertyIds.DatabaseNotifyDocumentReviewEvents);
            set => _notifyDocumentReviewEvents = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the record owner should receive alert regarding a record awaiting assignment because of a workflow.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyNextAction")]
        [ApiMember(Name = "DatabaseNotifyNextAction", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyNextAction
        {
            get => _notifyNextAction = setPropertyValue(_notifyNextAction, PropertyIds.DatabaseNotifyNextAction);
            set => _notifyNextAction = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether when an action is late the assignee and the assigner should receive an e-mail.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyOverdueAction")]
        [ApiMember(Name = "DatabaseNotifyOverdueAction", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyOverdueAction
        {
            get => _notifyOverdueAction = setPropertyValue(_notifyOverdueAction, PropertyIds.DatabaseNotifyOverdueAction);
            set => _notifyOverdueAction = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a location should receive notification when one of their borrowed records becomes late for return.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyOverdueReturn")]
        [ApiMember(Name = "DatabaseNotifyOverdueReturn", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyOverdueReturn
        {
            get => _notifyOverdueReturn = setPropertyValue(_notifyOverdueReturn, PropertyIds.DatabaseNotifyOverdueReturn);
            set => _notifyOverdueReturn = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the owner of a record should receive notification when a request for the record is created or changes status.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyRecordRequest")]
        [ApiMember(Name = "DatabaseNotifyRecordRequest", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyRecordRequest
        {
            get => _notifyRecordRequest = setPropertyValue(_notifyRecordRequest, PropertyIds.DatabaseNotifyRecordRequest);
            set => _notifyRecordRequest = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the owner of a record should receive a notification when there are record requests awaiting their acknowledgement.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyRequestsAwaitingAcknowledgement")]
        [ApiMember(Name = "DatabaseNotifyRequestsAwaitingAcknowledgement", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyRequestsAwaitingAcknowledgement
        {
            get => _notifyRequestsAwaitingAcknowledgement = setPropertyValue(_notifyRequestsAwaitingAcknowledgement, PropertyIds.DatabaseNotifyRequestsAwaitingAcknowledgement);
            set => _notifyRequestsAwaitingAcknowledgement = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a to-do-list of outstanding tasks is e-mailed to the user each day when they log in.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyTodoItems")]
        [ApiMember(Name = "DatabaseNotifyTodoItems", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyTodoItems
        {
            get => _notifyTodoItems = setPropertyValue(_notifyTodoItems, PropertyIds.DatabaseNotifyTodoItems);
            set => _notifyTodoItems = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the system administrator should receive an e-mail when users make changes to user preferences.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyUserOptionChanges")]
        [ApiMember(Name = "DatabaseNotifyUserOptionChanges", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyUserOptionChanges
        {
            get => _notifyUserOptionChanges = setPropertyValue(_notifyUserOptionChanges, PropertyIds.DatabaseNotifyUserOptionChanges);
            set => _notifyUserOptionChanges = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether send a copy of all workflow email alerts to the to the Data Administrator e-mail address.
        /// </summary>
        [DataMember(Name = "DatabaseNotifyWorkflowMail")]
        [ApiMember(Name = "DatabaseNotifyWorkflowMail", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> NotifyWorkflowMail
        {
            get => _notifyWorkflowMail = setPropertyValue(_notifyWorkflowMail, PropertyIds.DatabaseNotifyWorkflowMail);
            set => _notifyWorkflowMail = value;
        }

        /// <summary>
        /// Gets or sets object cache size (in KB).
        /// </summary>
        [DataMember(Name = "DatabaseObjectCacheSize")]
        [ApiMember(Name = "DatabaseObjectCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ObjectCacheSize
        {
            // The value is in KB.
            get => _objectCacheSize = setPropertyValue(_objectCacheSize, PropertyIds.DatabaseObjectCacheSize);
            set => _objectCacheSize = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the format of object URLs to use in emails.
        /// </summary>
        [DataMember(Name = "DatabaseObjectURLFormat")]
        [ApiAllowableValues("DatabaseObjectURLFormat", typeof(ObjectURLformats))]
        [ApiMember(Name = "DatabaseObjectURLFormat", DataType = "string", IsRequired = false)]
        public TrimProperty<ObjectURLformats> ObjectURLFormat
        {
            get => _objectURLFormat = setPropertyValue(_objectURLFormat, PropertyIds.DatabaseObjectURLFormat);
            set => _objectURLFormat = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to stop automatic capture e-mails with TRIM Record links entered in the BCC field.
        /// </summary>
        [DataMember(Name = "DatabaseOnlyEmailTRIMRefsToTRIMUsers")]
        [ApiMember(Name = "DatabaseOnlyEmailTRIMRefsToTRIMUsers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> OnlyEmailTRIMRefsToTRIMUsers
        {
            get => _onlyEmailTRIMRefsToTRIMUsers = setPropertyValue(_onlyEmailTRIMRefsToTRIMUsers, PropertyIds.DatabaseOnlyEmailTRIMRefsToTRIMUsers);
            set => _onlyEmailTRIMRefsToTRIMUsers = value;
        }

        /// <summary>
        /// Gets or sets what should be printed when a user requests that an other barcode (WorkPoint, Activity, or User) be printed.
        /// </summary>
        [DataMember(Name = "DatabaseOtherBarcode")]
        [ApiAllowableValues("DatabaseOtherBarcode", typeof(BarcodePrintOption))]
        [ApiMember(Name = "DatabaseOtherBarcode", DataType = "string", IsRequired = false)]
        public TrimProperty<BarcodePrintOption> OtherBarcode
        {
            get => _otherBarcode = setPropertyValue(_otherBarcode, PropertyIds.DatabaseOtherBarcode);
            set => _otherBarcode = value;
        }

        /// <summary>
        /// Gets or sets the size of the buffer to optimise server to client communications for a group of TRIM locations.
        /// </summary>
        [DataMember(Name = "DatabaseOtherPrefetchBuffer")]
        [ApiMember(Name = "DatabaseOtherPrefetchBuffer", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> OtherPrefetchBuffer
        {
            get => _otherPrefetchBuffer = setPropertyValue(_otherPrefetchBuffer, PropertyIds.DatabaseOtherPrefetchBuffer);
            set => _otherPrefetchBuffer = value;
        }

        /// <summary>
        /// Gets or sets the number of overdue actions that will cause an email to be sent.
        /// </summary>
        [DataMember(Name = "DatabaseOverdueActionReminder")]
        [ApiMember(Name = "DatabaseOverdueActionReminder", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> OverdueActionReminder
        {
            get => _overdueActionReminder = setPropertyValue(_overdueActionReminder, PropertyIds.DatabaseOverdueActionReminder);
            set => _overdueActionReminder = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the owner of a record when filed is to be set to the same owner as the parent container and cannot be set to another value.
        /// </summary>
        [DataMember(Name = "DatabaseOwnerFromContainer")]
        [ApiMember(Name = "DatabaseOwnerFromContainer", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> OwnerFromContainer
        {
            get => _ownerFromContainer = setPropertyValue(_ownerFromContainer, PropertyIds.DatabaseOwnerFromContainer);
            set => _ownerFromContainer = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether paper containers can be created as any folder record type.
        /// </summary>
        [DataMember(Name = "DatabasePaperFoldersBypassRecordTypeRestriction")]
        [ApiMember(Name = "DatabasePaperFoldersBypassRecordTypeRestriction", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PaperFoldersBypassRecordTypeRestriction
        {
            get => _paperFoldersBypassRecordTypeRestriction = setPropertyValue(_paperFoldersBypassRecordTypeRestriction, PropertyIds.DatabasePaperFoldersBypassRecordTypeRestriction);
            set => _paperFoldersBypassRecordTypeRestriction = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether foreign barcodes are to be prefetched.
        /// </summary>
        [DataMember(Name = "DatabasePrefetchForeignBarcodes")]
        [ApiMember(Name = "DatabasePrefetchForeignBarcodes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PrefetchForeignBarcodes
        {
            get => _prefetchForeignBarcodes = setPropertyValue(_prefetchForeignBarcodes, PropertyIds.DatabasePrefetchForeignBarcodes);
            set => _prefetchForeignBarcodes = value;
        }

        /// <summary>
        /// Gets or sets a value indictating whether record count information should be prefetched with property queries.
        /// </summary>
        [DataMember(Name = "DatabasePrefetchRecordCount")]
        [ApiMember(Name = "DatabasePrefetchRecordCount", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PrefetchRecordCount
        {
            get => _prefetchRecordCount = setPropertyValue(_prefetchRecordCount, PropertyIds.DatabasePrefetchRecordCount);
            set => _prefetchRecordCount = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a record count should be filtered by the current location's access control.
        /// </summary>
        [DataMember(Name = "DatabasePrefetchRecordCountUnfiltered")]
        [ApiMember(Name = "DatabasePrefetchRecordCountUnfiltered", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PrefetchRecordCountUnfiltered
        {
            get => _prefetchRecordCountUnfiltered = setPropertyValue(_prefetchRecordCountUnfiltered, PropertyIds.DatabasePrefetchRecordCountUnfiltered);
            set => _prefetchRecordCountUnfiltered = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether deletion is prevented during archiving.
        /// </summary>
        [DataMember(Name = "DatabasePreventDeleteInArchiving")]
        [ApiMember(Name = "DatabasePreventDeleteInArchiving", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PreventDeleteInArchiving
        {
            get => _preventDeleteInArchiving = setPropertyValue(_preventDeleteInArchiving, PropertyIds.DatabasePreventDeleteInArchiving);
            set => _preventDeleteInArchiving = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM prohibits duplicated documents from being stored.
        /// </summary>
        [DataMember(Name = "DatabasePreventDuplicatedDocuments")]
        [ApiMember(Name = "DatabasePreventDuplicatedDocuments", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PreventDuplicatedDocuments
        {
            get => _preventDuplicatedDocuments = setPropertyValue(_preventDuplicatedDocuments, PropertyIds.DatabasePreventDuplicatedDocuments);
            set => _preventDuplicatedDocuments = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM prohibits duplicated e-mail messages from being stored.
        /// </summary>
        [DataMember(Name = "DatabasePreventDuplicatedMailMessages")]
        [ApiMember(Name = "DatabasePreventDuplicatedMailMessages", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PreventDuplicatedMailMessages
        {
            get => _preventDuplicatedMailMessages = setPropertyValue(_preventDuplicatedMailMessages, PropertyIds.DatabasePreventDuplicatedMailMessages);
            set => _preventDuplicatedMailMessages = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM can store documents with file types that have not been approved by the system administrator.
        /// </summary>
        [DataMember(Name = "DatabasePreventUnspecifiedFileTypes")]
        [ApiMember(Name = "DatabasePreventUnspecifiedFileTypes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PreventUnspecifiedFileTypes
        {
            get => _preventUnspecifiedFileTypes = setPropertyValue(_preventUnspecifiedFileTypes, PropertyIds.DatabasePreventUnspecifiedFileTypes);
            set => _preventUnspecifiedFileTypes = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM can store a zero length document.
        /// </summary>
        [DataMember(Name = "DatabasePreventZeroByteFiles")]
        [ApiMember(Name = "DatabasePreventZeroByteFiles", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> PreventZeroByteFiles
        {
            get => _preventZeroByteFiles = setPropertyValue(_preventZeroByteFiles, PropertyIds.DatabasePreventZeroByteFiles);
            set => _preventZeroByteFiles = value;
        }

        /// <summary>
        /// Gets or sets a string describing which external domains to protect when adding them to records via automatic capture.
        /// </summary>
        [DataMember(Name = "DatabaseProtectedEmailDomains")]
        [ApiMember(Name = "DatabaseProtectedEmailDomains", DataType = "string", IsRequired = false)]
        public TrimStringProperty ProtectedEmailDomains
        {
            get => _protectedEmailDomains = setPropertyValue(_protectedEmailDomains, PropertyIds.DatabaseProtectedEmailDomains);
            set => _protectedEmailDomains = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database has been locked down.
        /// </summary>
        [DataMember(Name = "DatabaseReadOnly")]
        [ApiMember(Name = "DatabaseReadOnly", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> ReadOnly
        {
            get => _readOnly = setPropertyValue(_readOnly, PropertyIds.DatabaseReadOnly);
            set => _readOnly = value;
        }

        /// <summary>
        /// Gets or sets the maximum number of recent documents a user might have.
        /// </summary>
        [DataMember(Name = "DatabaseRecentDocumentsLimit")]
        [ApiMember(Name = "DatabaseRecentDocumentsLimit", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> RecentDocumentsLimit
        {
            get => _recentDocumentsLimit = setPropertyValue(_recentDocumentsLimit, PropertyIds.DatabaseRecentDocumentsLimit);
            set => _recentDocumentsLimit = value;
        }

        /// <summary>
        /// Gets or sets a value setting the default assignee when users add a new record.
        /// </summary>
        [DataMember(Name = "DatabaseRecordAssigneeDefault")]
        [ApiAllowableValues("DatabaseRecordAssigneeDefault", typeof(CurrLocDef))]
        [ApiMember(Name = "DatabaseRecordAssigneeDefault", DataType = "string", IsRequired = false)]
        public TrimProperty<CurrLocDef> RecordAssigneeDefault
        {
            get => _recordAssigneeDefault = setPropertyValue(_recordAssigneeDefault, PropertyIds.DatabaseRecordAssigneeDefault);
            set => _recordAssigneeDefault = value;
        }

        /// <summary>
        /// Gets or sets what should be printed when a user requests that a record barcode be printed.
        /// </summary>
        [DataMember(Name = "DatabaseRecordBarcode")]
        [ApiAllowableValues("DatabaseRecordBarcode", typeof(BarcodePrintOption))]
        [ApiMember(Name = "DatabaseRecordBarcode", DataType = "string", IsRequired = false)]
        public TrimProperty<BarcodePrintOption> RecordBarcode
        {
            get => _recordBarcode = setPropertyValue(_recordBarcode, PropertyIds.DatabaseRecordBarcode);
            set => _recordBarcode = value;
        }

        /// <summary>
        /// Gets or sets the number of records cached on this workstation.
        /// </summary>
        [DataMember(Name = "DatabaseRecordCacheSize")]
        [ApiMember(Name = "DatabaseRecordCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> RecordCacheSize
        {
            get => _recordCacheSize = setPropertyValue(_recordCacheSize, PropertyIds.DatabaseRecordCacheSize);
            set => _recordCacheSize = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the audit log records the owners of containers where a profile changes their owner.
        /// </summary>
        [DataMember(Name = "DatabaseRecordOwnersInAuditLog")]
        [ApiMember(Name = "DatabaseRecordOwnersInAuditLog", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RecordOwnersInAuditLog
        {
            get => _recordOwnersInAuditLog = setPropertyValue(_recordOwnersInAuditLog, PropertyIds.DatabaseRecordOwnersInAuditLog);
            set => _recordOwnersInAuditLog = value;
        }

        /// <summary>
        /// Gets or sets the size of the buffer to optimise server to client communications for a group of TRIM containers.
        /// </summary>
        [DataMember(Name = "DatabaseRecordPrefetchBuffer")]
        [ApiMember(Name = "DatabaseRecordPrefetchBuffer", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> RecordPrefetchBuffer
        {
            get => _recordPrefetchBuffer = setPropertyValue(_recordPrefetchBuffer, PropertyIds.DatabaseRecordPrefetchBuffer);
            set => _recordPrefetchBuffer = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether dues dates less than one day can be entered.
        /// </summary>
        [DataMember(Name = "DatabaseRelaxedActionDates")]
        [ApiMember(Name = "DatabaseRelaxedActionDates", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RelaxedActionDates
        {
            get => _relaxedActionDates = setPropertyValue(_relaxedActionDates, PropertyIds.DatabaseRelaxedActionDates);
            set => _relaxedActionDates = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether boundary checking for a record against its container is to be bypassed.
        /// </summary>
        [DataMember(Name = "DatabaseRelaxedDates")]
        [ApiMember(Name = "DatabaseRelaxedDates", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RelaxedDates
        {
            get => _relaxedDates = setPropertyValue(_relaxedDates, PropertyIds.DatabaseRelaxedDates);
            set => _relaxedDates = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to renumber files moved to a different part with a higher retention number.
        /// </summary>
        [DataMember(Name = "DatabaseRenumberWhenMovedToNewContainer")]
        [ApiMember(Name = "DatabaseRenumberWhenMovedToNewContainer", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RenumberWhenMovedToNewContainer
        {
            get => _renumberWhenMovedToNewContainer = setPropertyValue(_renumberWhenMovedToNewContainer, PropertyIds.DatabaseRenumberWhenMovedToNewContainer);
            set => _renumberWhenMovedToNewContainer = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the diagnostics for debug builds are to display memory leaks when an object is finalized by the garbage collector without having been disposed.
        /// </summary>
        [DataMember(Name = "DatabaseReportAddInMemoryLeaks")]
        [ApiMember(Name = "DatabaseReportAddInMemoryLeaks", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ReportAddInMemoryLeaks
        {
            get => _reportAddInMemoryLeaks = setPropertyValue(_reportAddInMemoryLeaks, PropertyIds.DatabaseReportAddInMemoryLeaks);
            set => _reportAddInMemoryLeaks = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether actions are to be re-scheduled when they finish earlier than the due date.
        /// </summary>
        [DataMember(Name = "DatabaseRescheduleActionsIfFinishEarly")]
        [ApiMember(Name = "DatabaseRescheduleActionsIfFinishEarly", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RescheduleActionsIfFinishEarly
        {
            get => _rescheduleActionsIfFinishEarly = setPropertyValue(_rescheduleActionsIfFinishEarly, PropertyIds.DatabaseRescheduleActionsIfFinishEarly);
            set => _rescheduleActionsIfFinishEarly = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether actions are to be rescheduled when they finish after the due date.
        /// </summary>
        [DataMember(Name = "DatabaseRescheduleActionsIfFinishLate")]
        [ApiMember(Name = "DatabaseRescheduleActionsIfFinishLate", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RescheduleActionsIfFinishLate
        {
            get => _rescheduleActionsIfFinishLate = setPropertyValue(_rescheduleActionsIfFinishLate, PropertyIds.DatabaseRescheduleActionsIfFinishLate);
            set => _rescheduleActionsIfFinishLate = value;
        }

        /// <summary>
        /// Gets or sets the terminology being used for DoD Records, Recordkeeping, and Electronic Records Management.
        /// </summary>
        [DataMember(Name = "DatabaseRmTerminology")]
        [ApiAllowableValues("DatabaseRmTerminology", typeof(RmTerminologyType))]
        [ApiMember(Name = "DatabaseRmTerminology", DataType = "string", IsRequired = false)]
        public TrimProperty<RmTerminologyType> RmTerminology
        {
            get => _rmTerminology = setPropertyValue(_rmTerminology, PropertyIds.DatabaseRmTerminology);
            set => _rmTerminology = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether request times are rounded up to the next half or full hour.
        /// </summary>
        [DataMember(Name = "DatabaseRoundRequestToNextHalfFullHour")]
        [ApiMember(Name = "DatabaseRoundRequestToNextHalfFullHour", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> RoundRequestToNextHalfFullHour
        {
            get => _roundRequestToNextHalfFullHour = setPropertyValue(_roundRequestToNextHalfFullHour, PropertyIds.DatabaseRoundRequestToNextHalfFullHour);
            set => _roundRequestToNextHalfFullHour = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether transparent redactions are to be saved as new documents.
        /// </summary>
        [DataMember(Name = "DatabaseSaveTransparentRedactions")]
        [ApiMember(Name = "DatabaseSaveTransparentRedactions", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SaveTransparentRedactions
        {
            get => _saveTransparentRedactions = setPropertyValue(_saveTransparentRedactions, PropertyIds.DatabaseSaveTransparentRedactions);
            set => _saveTransparentRedactions = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to scan an Archive Information Package to track its highest security marking and store that in TRIM.
        /// </summary>
        [DataMember(Name = "DatabaseScanDocumentForAIPSecurityMarkings")]
        [ApiMember(Name = "DatabaseScanDocumentForAIPSecurityMarkings", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ScanDocumentForAIPSecurityMarkings
        {
            get => _scanDocumentForAIPSecurityMarkings = setPropertyValue(_scanDocumentForAIPSecurityMarkings, PropertyIds.DatabaseScanDocumentForAIPSecurityMarkings);
            set => _scanDocumentForAIPSecurityMarkings = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether e-mails are to be scanned for security markings in their headers.
        /// </summary>
        [DataMember(Name = "DatabaseScanEmailForSecurityMarkings")]
        [ApiMember(Name = "DatabaseScanEmailForSecurityMarkings", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ScanEmailForSecurityMarkings
        {
            get => _scanEmailForSecurityMarkings = setPropertyValue(_scanEmailForSecurityMarkings, PropertyIds.DatabaseScanEmailForSecurityMarkings);
            set => _scanEmailForSecurityMarkings = value;
        }

        /// <summary>
        /// Gets or sets the database schema version number.
        /// </summary>
        [DataMember(Name = "DatabaseSchemaVersion")]
        [ApiMember(Name = "DatabaseSchemaVersion", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<int> SchemaVersion
        {
            get => _schemaVersion = setPropertyValue(_schemaVersion, PropertyIds.DatabaseSchemaVersion);
            set => _schemaVersion = value;
        }

        /// <summary>
        /// Gets or sets security e-mail messages are sent to this location.
        /// </summary>
        [DataMember(Name = "DatabaseSecurityMailAddress")]
        [ApiMember(Name = "DatabaseSecurityMailAddress", DataType = "object", IsRequired = false)]
        public LocationRef SecurityMailAddress
        {
            get => _securityMailAddress = setPropertyValue(_securityMailAddress, PropertyIds.DatabaseSecurityMailAddress);
            set => _securityMailAddress = value;
        }

        /// <summary>
        /// Gets or sets server document cache size (in KB).
        /// </summary>
        [DataMember(Name = "DatabaseServerDocumentCacheSize")]
        [ApiMember(Name = "DatabaseServerDocumentCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ServerDocumentCacheSize
        {
            // The value is in KB.
            get => _serverDocumentCacheSize = setPropertyValue(_serverDocumentCacheSize, PropertyIds.DatabaseServerDocumentCacheSize);
            set => _serverDocumentCacheSize = value;
        }

        /// <summary>
        /// Gets or sets the number of Locations cached by the workgroup server.
        /// </summary>
        [DataMember(Name = "DatabaseServiceLocationCacheSize")]
        [ApiMember(Name = "DatabaseServiceLocationCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ServiceLocationCacheSize
        {
            get => _serviceLocationCacheSize = setPropertyValue(_serviceLocationCacheSize, PropertyIds.DatabaseServiceLocationCacheSize);
            set => _serviceLocationCacheSize = value;
        }

        /// <summary>
        /// Gets or sets server object cache size (in KB).
        /// </summary>
        [DataMember(Name = "DatabaseServiceObjectCacheSize")]
        [ApiMember(Name = "DatabaseServiceObjectCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ServiceObjectCacheSize
        {
            // The value is in KB.
            get => _serviceObjectCacheSize = setPropertyValue(_serviceObjectCacheSize, PropertyIds.DatabaseServiceObjectCacheSize);
            set => _serviceObjectCacheSize = value;
        }

        /// <summary>
        /// Gets or sets the number of records cached by the workgroup server.
        /// </summary>
        [DataMember(Name = "DatabaseServiceRecordCacheSize")]
        [ApiMember(Name = "DatabaseServiceRecordCacheSize", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> ServiceRecordCacheSize
        {
            get => _serviceRecordCacheSize = setPropertyValue(_serviceRecordCacheSize, PropertyIds.DatabaseServiceRecordCacheSize);
            set => _serviceRecordCacheSize = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether bypassing the logical deletion of documents after being shredded.
        /// </summary>
        [DataMember(Name = "DatabaseShredderDelete")]
        [ApiMember(Name = "DatabaseShredderDelete", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> ShredderDelete
        {
            get => _shredderDelete = setPropertyValue(_shredderDelete, PropertyIds.DatabaseShredderDelete);
            set => _shredderDelete = value;
        }

        /// <summary>
        /// Gets or sets the algorithm used to create a signature of transferred objects and audit log information.
        /// </summary>
        [DataMember(Name = "DatabaseSignatureHashingAlgorithm")]
        [ApiAllowableValues("DatabaseSignatureHashingAlgorithm", typeof(HashingAlgorithms))]
        [ApiMember(Name = "DatabaseSignatureHashingAlgorithm", DataType = "string", IsRequired = false)]
        public TrimProperty<HashingAlgorithms> SignatureHashingAlgorithm
        {
            get => _signatureHashingAlgorithm = setPropertyValue(_signatureHashingAlgorithm, PropertyIds.DatabaseSignatureHashingAlgorithm);
            set => _signatureHashingAlgorithm = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether all alerts are always sent to the administrator in a separate e-mail, and no alerts ever included in the main e-mail.
        /// </summary>
        [DataMember(Name = "DatabaseSingleRequests")]
        [ApiMember(Name = "DatabaseSingleRequests", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SingleRequests
        {
            get => _singleRequests = setPropertyValue(_singleRequests, PropertyIds.DatabaseSingleRequests);
            set => _singleRequests = value;
        }

        /// <summary>
        /// Gets or sets the prefix identifying each zone of a workgroup, distinguishing each.
        /// </summary>
        [DataMember(Name = "DatabaseSiteId")]
        [ApiMember(Name = "DatabaseSiteId", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty SiteId
        {
            get => _siteId = setPropertyValue(_siteId, PropertyIds.DatabaseSiteId);
            set => _siteId = value;
        }

        /// <summary>
        /// Gets or sets the number of seconds that start the beginning of a day for users - this number combined with the TRIM End of Day preference determines the transition of the day and how much of that day can be logged to a particular date.
        /// </summary>
        [DataMember(Name = "DatabaseStartOfDay")]
        [ApiMember(Name = "DatabaseStartOfDay", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> StartOfDay
        {
            // The value is in seconds from the start of the day, so 28800 is 08:00; it works
            // together with EndOfDay.
            get => _startOfDay = setPropertyValue(_startOfDay, PropertyIds.DatabaseStartOfDay);
            set => _startOfDay = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the utility settings for the database should automatically aply daylight saving time.
        /// </summary>
        [DataMember(Name = "DatabaseStatisticsDst")]
        [ApiMember(Name = "DatabaseStatisticsDst", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> StatisticsDst
        {
            get => _statisticsDst = setPropertyValue(_statisticsDst, PropertyIds.DatabaseStatisticsDst);
            set => _statisticsDst = value;
        }

        /// <summary>
        /// Gets or sets the default time zone used in all the statistics reports.
        /// </summary>
        [DataMember(Name = "DatabaseStatisticsTimeZone")]
        [ApiMember(Name = "DatabaseStatisticsTimeZone", DataType = "string", IsRequired = false)]
        public TrimStringProperty StatisticsTimeZone
        {
            get => _statisticsTimeZone = setPropertyValue(_statisticsTimeZone, PropertyIds.DatabaseStatisticsTimeZone);
            set => _statisticsTimeZone = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to verify that the generated security hashes are the same as those stored in the database.
        /// </summary>
        [DataMember(Name = "DatabaseStorageHashCheck")]
        [ApiMember(Name = "DatabaseStorageHashCheck", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> StorageHashCheck
        {
            get => _storageHashCheck = setPropertyValue(_storageHashCheck, PropertyIds.DatabaseStorageHashCheck);
            set => _storageHashCheck = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to create a track and trace note as a detailed report of the record's automated classification pipeline actions.
        /// </summary>
        [DataMember(Name = "DatabaseStoreAutoClassifyNotes")]
        [ApiMember(Name = "DatabaseStoreAutoClassifyNotes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> StoreAutoClassifyNotes
        {
            get => _storeAutoClassifyNotes = setPropertyValue(_storeAutoClassifyNotes, PropertyIds.DatabaseStoreAutoClassifyNotes);
            set => _storeAutoClassifyNotes = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to store security hashes of each document at the time their content is updated.
        /// </summary>
        [DataMember(Name = "DatabaseStoreDocumentHashes")]
        [ApiMember(Name = "DatabaseStoreDocumentHashes", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> StoreDocumentHashes
        {
            get => _storeDocumentHashes = setPropertyValue(_storeDocumentHashes, PropertyIds.DatabaseStoreDocumentHashes);
            set => _storeDocumentHashes = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether spatial indexing scheduled tasks are allowed.
        /// </summary>
        [DataMember(Name = "DatabaseSupportsGIS")]
        [ApiMember(Name = "DatabaseSupportsGIS", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> SupportsGIS
        {
            get => _supportsGIS = setPropertyValue(_supportsGIS, PropertyIds.DatabaseSupportsGIS);
            set => _supportsGIS = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether refreshing a document from the server generates an audit log entry.
        /// </summary>
        [DataMember(Name = "DatabaseSuppressDocumentExtractLogging")]
        [ApiMember(Name = "DatabaseSuppressDocumentExtractLogging", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SuppressDocumentExtractLogging
        {
            get => _suppressDocumentExtractLogging = setPropertyValue(_suppressDocumentExtractLogging, PropertyIds.DatabaseSuppressDocumentExtractLogging);
            set => _suppressDocumentExtractLogging = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the user should be warned when changes in record relationships are going to be rejected because one of the records is closed.
        /// </summary>
        [DataMember(Name = "DatabaseSuppressWarningsForClosedContainers")]
        [ApiMember(Name = "DatabaseSuppressWarningsForClosedContainers", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SuppressWarningsForClosedContainers
        {
            get => _suppressWarningsForClosedContainers = setPropertyValue(_suppressWarningsForClosedContainers, PropertyIds.DatabaseSuppressWarningsForClosedContainers);
            set => _suppressWarningsForClosedContainers = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether surname prefixes are to be considered when sorting by surname; if so, surname prefix matching [TRIM UDLs](http://localhost:9680/help/5000/Customise/_Content/490_Customising_the_system/4300_Creating_user_defined_lists.htm) need to be specified in the database's locale setting.
        /// </summary>
        [DataMember(Name = "DatabaseSurnamePrefixNotInSort")]
        [ApiMember(Name = "DatabaseSurnamePrefixNotInSort", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SurnamePrefixNotInSort
        {
            get => _surnamePrefixNotInSort = setPropertyValue(_surnamePrefixNotInSort, PropertyIds.DatabaseSurnamePrefixNotInSort);
            set => _surnamePrefixNotInSort = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether a copy of a file is to be restricted only to those locations that are authorised to have the original copy.
        /// </summary>
        [DataMember(Name = "DatabaseSynchCopyOwnerAccessControls")]
        [ApiMember(Name = "DatabaseSynchCopyOwnerAccessControls", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> SynchCopyOwnerAccessControls
        {
            get => _synchCopyOwnerAccessControls = setPropertyValue(_synchCopyOwnerAccessControls, PropertyIds.DatabaseSynchCopyOwnerAccessControls);
            set => _synchCopyOwnerAccessControls = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the database is TNA version 2.0 compliant.
        /// </summary>
        [DataMember(Name = "DatabaseTNAcompliant")]
        [ApiMember(Name = "DatabaseTNAcompliant", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> TNAcompliant
        {
            get => _tNAcompliant = setPropertyValue(_tNAcompliant, PropertyIds.DatabaseTNAcompliant);
            set => _tNAcompliant = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to verify that security hashes generated during data transfer loading are the same as those generated by the source database during transfer export.
        /// </summary>
        [DataMember(Name = "DatabaseTransferHashCheck")]
        [ApiMember(Name = "DatabaseTransferHashCheck", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> TransferHashCheck
        {
            get => _transferHashCheck = setPropertyValue(_transferHashCheck, PropertyIds.DatabaseTransferHashCheck);
            set => _transferHashCheck = value;
        }

        /// <summary>
        /// Gets or sets the size of user defined field where the contents is considered "too big" and is always stored in a file rather than within inline the text file.
        /// </summary>
        [DataMember(Name = "DatabaseUdfThreshold")]
        [ApiMember(Name = "DatabaseUdfThreshold", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> UdfThreshold
        {
            get => _udfThreshold = setPropertyValue(_udfThreshold, PropertyIds.DatabaseUdfThreshold);
            set => _udfThreshold = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether user interfaces are to display dates in a unambiguous form that cannot be misinterpreted.
        /// </summary>
        [DataMember(Name = "DatabaseUnambiguousDateDisplay")]
        [ApiMember(Name = "DatabaseUnambiguousDateDisplay", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UnambiguousDateDisplay
        {
            get => _unambiguousDateDisplay = setPropertyValue(_unambiguousDateDisplay, PropertyIds.DatabaseUnambiguousDateDisplay);
            set => _unambiguousDateDisplay = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to let the user enter values that don't correspond to a location record.
        /// </summary>
        [DataMember(Name = "DatabaseUnknownLocationTypeValidation")]
        [ApiAllowableValues("DatabaseUnknownLocationTypeValidation", typeof(GeneralExceptionHandling))]
        [ApiMember(Name = "DatabaseUnknownLocationTypeValidation", DataType = "string", IsRequired = false)]
        public TrimProperty<GeneralExceptionHandling> UnknownLocationTypeValidation
        {
            get => _unknownLocationTypeValidation = setPropertyValue(_unknownLocationTypeValidation, PropertyIds.DatabaseUnknownLocationTypeValidation);
            set => _unknownLocationTypeValidation = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether update comments must always be entered during a batch update.
        /// </summary>
        [DataMember(Name = "DatabaseUpdateCommentsAreMandatory")]
        [ApiMember(Name = "DatabaseUpdateCommentsAreMandatory", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UpdateCommentsAreMandatory
        {
            get => _updateCommentsAreMandatory = setPropertyValue(_updateCommentsAreMandatory, PropertyIds.DatabaseUpdateCommentsAreMandatory);
            set => _updateCommentsAreMandatory = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether if a folder's classification is changed, a new folder number is to be assigned.
        /// </summary>
        [DataMember(Name = "DatabaseUpdateRecordNumberOnChangeOfClassification")]
        [ApiMember(Name = "DatabaseUpdateRecordNumberOnChangeOfClassification", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UpdateRecordNumberOnChangeOfClassification
        {
            get => _updateRecordNumberOnChangeOfClassification = setPropertyValue(_updateRecordNumberOnChangeOfClassification, PropertyIds.DatabaseUpdateRecordNumberOnChangeOfClassification);
            set => _updateRecordNumberOnChangeOfClassification = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to place cached documents in memory on this workstation.
        /// </summary>
        [DataMember(Name = "DatabaseUseClientDocumentCache")]
        [ApiMember(Name = "DatabaseUseClientDocumentCache", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseClientDocumentCache
        {
            get => _useClientDocumentCache = setPropertyValue(_useClientDocumentCache, PropertyIds.DatabaseUseClientDocumentCache);
            set => _useClientDocumentCache = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to place cached documents in memory on the workgroup server.
        /// </summary>
        [DataMember(Name = "DatabaseUseServerDocumentCache")]
        [ApiMember(Name = "DatabaseUseServerDocumentCache", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> UseServerDocumentCache
        {
            get => _useServerDocumentCache = setPropertyValue(_useServerDocumentCache, PropertyIds.DatabaseUseServerDocumentCache);
            set => _useServerDocumentCache = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether full-text content search is being provided by the DRARORO IDOL Connector.
        /// </summary>
        [DataMember(Name = "DatabaseUsingIDOLConnector")]
        [ApiMember(Name = "DatabaseUsingIDOLConnector", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> UsingIDOLConnector
        {
            get => _usingIDOLConnector = setPropertyValue(_usingIDOLConnector, PropertyIds.DatabaseUsingIDOLConnector);
            set => _usingIDOLConnector = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether full-text content search is being provided by a Microsoft SQL TextIndexing technology.
        /// </summary>
        [DataMember(Name = "DatabaseUsingSQLTextIndexing")]
        [ApiMember(Name = "DatabaseUsingSQLTextIndexing", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> UsingSQLTextIndexing
        {
            get => _usingSQLTextIndexing = setPropertyValue(_usingSQLTextIndexing, PropertyIds.DatabaseUsingSQLTextIndexing);
            set => _usingSQLTextIndexing = value;
        }

        /// <summary>
        /// Gets or sets a value indicating the prefix before the server URL used to create links to documents stored in this database.
        /// </summary>
        [DataMember(Name = "DatabaseVersUriPrefix")]
        [ApiMember(Name = "DatabaseVersUriPrefix", DataType = "string", IsRequired = false)]
        public TrimStringProperty VersUriPrefix
        {
            get => _versUriPrefix = setPropertyValue(_versUriPrefix, PropertyIds.DatabaseVersUriPrefix);
            set => _versUriPrefix = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM displays a warning if you start, complete, or redo an action when the container is a copy.
        /// </summary>
        [DataMember(Name = "DatabaseWarnIfContainerIsACopy")]
        [ApiMember(Name = "DatabaseWarnIfContainerIsACopy", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> WarnIfContainerIsACopy
        {
            get => _warnIfContainerIsACopy = setPropertyValue(_warnIfContainerIsACopy, PropertyIds.DatabaseWarnIfContainerIsACopy);
            set => _warnIfContainerIsACopy = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TRIM verifies that a container is not superseded before proceeding with actions.
        /// </summary>
        [DataMember(Name = "DatabaseWarnIfContainerIsSuperseded")]
        [ApiMember(Name = "DatabaseWarnIfContainerIsSuperseded", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> WarnIfContainerIsSuperseded
        {
            get => _warnIfContainerIsSuperseded = setPropertyValue(_warnIfContainerIsSuperseded, PropertyIds.DatabaseWarnIfContainerIsSuperseded);
            set => _warnIfContainerIsSuperseded = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether the system administrator should be warned of the consequences of changing the disposition schedule of a classification when that classification has records assigned to it.
        /// </summary>
        [DataMember(Name = "DatabaseWarnWhenChangeDispositionOfRelated")]
        [ApiMember(Name = "DatabaseWarnWhenChangeDispositionOfRelated", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> WarnWhenChangeDispositionOfRelated
        {
            get => _warnWhenChangeDispositionOfRelated = setPropertyValue(_warnWhenChangeDispositionOfRelated, PropertyIds.DatabaseWarnWhenChangeDispositionOfRelated);
            set => _warnWhenChangeDispositionOfRelated = value;
        }

        /// <summary>
        /// Gets or sets the path to the web client config folder that is required to view content using a web application.
        /// </summary>
        [DataMember(Name = "DatabaseWebServerURL")]
        [ApiMember(Name = "DatabaseWebServerURL", DataType = "string", IsRequired = false)]
        public TrimStringProperty WebServerURL
        {
            get => _webServerURL = setPropertyValue(_webServerURL, PropertyIds.DatabaseWebServerURL);
            set => _webServerURL = value;
        }

        /// <summary>
        /// Gets or sets the columns of the TRIM databases required for the web client UI to be cached on the server or on the client side.
        /// </summary>
        [DataMember(Name = "DatabaseWebServiceCache")]
        [ApiAllowableValues("DatabaseWebServiceCache", typeof(WebServiceCacheSettings))]
        [ApiMember(Name = "DatabaseWebServiceCache", DataType = "string", IsRequired = false)]
        public TrimProperty<WebServiceCacheSettings> WebServiceCache
        {
            get => _webServiceCache = setPropertyValue(_webServiceCache, PropertyIds.DatabaseWebServiceCache);
            set => _webServiceCache = value;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to allow the cache to use unlimited memory.
        /// </summary>
        [DataMember(Name = "DatabaseWebServiceUnlimitedGlobalCache")]
        [ApiMember(Name = "DatabaseWebServiceUnlimitedGlobalCache", DataType = "boolean", IsRequired = false)]
        public TrimProperty<bool> WebServiceUnlimitedGlobalCache
        {
            get => _webServiceUnlimitedGlobalCache = setPropertyValue(_webServiceUnlimitedGlobalCache, PropertyIds.DatabaseWebServiceUnlimitedGlobalCache);
            set => _webServiceUnlimitedGlobalCache = value;
        }

        /// <summary>
        /// Gets or sets the name of the machine where the workgroup server is running.
        /// </summary>
        [DataMember(Name = "DatabaseWorkgroupServerName")]
        [ApiMember(Name = "DatabaseWorkgroupServerName", DataType = "string", IsRequired = false)]
        public TrimStringProperty WorkgroupServerName
        {
            get => _workgroupServerName = setPropertyValue(_workgroupServerName, PropertyIds.DatabaseWorkgroupServerName);
            set => _workgroupServerName = value;
        }

        /// <summary>
        /// Gets or sets the listening port number of the workgroup server.
        /// </summary>
        [DataMember(Name = "DatabaseWorkgroupServerPort")]
        [ApiMember(Name = "DatabaseWorkgroupServerPort", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> WorkgroupServerPort
        {
            get => _workgroupServerPort = setPropertyValue(_workgroupServerPort, PropertyIds.DatabaseWorkgroupServerPort);
            set => _workgroupServerPort = value;
        }

        /// <summary>
        /// Gets or sets the path to the web service, including the name of the machine where the workgroup server is running and the listening port number of the workgroup server.
        /// </summary>
        [DataMember(Name = "DatabaseWorkgroupServerURL")]
        [ApiMember(Name = "DatabaseWorkgroupServerURL", DataType = "string", IsRequired = false)]
        public TrimStringProperty WorkgroupServerURL
        {
            // Combines WorkgroupServerName and WorkgroupServerPort.
            get => _workgroupServerURL = setPropertyValue(_workgroupServerURL, PropertyIds.DatabaseWorkgroupServerURL);
            set => _workgroupServerURL = value;
        }
    }
    #endregion
}
