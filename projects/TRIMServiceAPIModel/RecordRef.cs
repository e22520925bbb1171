using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ServiceStack;

using IXVEVO.GARROLOR.ServiceModel;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /**
	 * Describes a TRIM DataObject record
	 */
	[DataContract]
	public class RecordRef : TrimMainObjectRef
	{
		/// <summary>
		/// This tells the base class that instances describe a Record. Every property below is read
		/// through the inherited setPropertyValue, which can rely on this type.
		/// </summary>
		protected override BaseObjectTypes getTrimType() { return BaseObjectTypes.Record; }

		/**
		 * Returns a TrimAccessControlList object associated with this data record, for attribute 'AccessControlList'
		 */
		TrimAccessControlList _accessControlList;
		/// <summary>
		/// This member has a DataMember but no ApiMember, so it is serialized yet left out of the
		/// generated API documentation.
		/// </summary>
		[DataMember(Name="AccessControlList")]
		public TrimAccessControlList AccessControlList
		{
			// Each read passes the cached field to setPropertyValue and stores whatever comes
			// back. A get is therefore never a pure field read, and its result replaces the cache.
			get
			{
				// This getter is keyed by the literal "AccessControlList", which matches its
				// DataMember name. A typo in the literal compiles without complaint.
				_accessControlList = setPropertyValue(_accessControlList, "AccessControlList");
				return _accessControlList;
			}
			// The setter only stores the value. The next get still passes it through
			// setPropertyValue, which decides what is finally returned.
			set { _accessControlList = value; }
		}

		/**
		 * Returns a string Array of allowed access control codes
		 */
		string[] _allowedAccessControls;
		/// <summary>
		/// Like AccessControlList, this is serialized under its own name but carries no ApiMember,
		/// so it is undocumented in the API metadata.
		/// </summary>
		[DataMember(Name="AllowedAccessControls")]
		public string[] AllowedAccessControls
		{
			get
			{
				// This getter is keyed by a string literal rather than a PropertyIds member, and
				// it is a plain string array rather than a Trim property wrapper. Callers must
				// handle the array as returned, with no wrapper around it.
				_allowedAccessControls = setPropertyValue(_allowedAccessControls, "AllowedAccessControls");
				return _allowedAccessControls;
			}
			set { _allowedAccessControls = value; }
		}

		/**
		 * Returns the access control code or description for attribute 'AccessControl'
		 */
		TrimStringProperty _accessControl;
		/// <summary>
		/// The serialized key here is "RecordAccessControl" but the lookup name passed to
		/// setPropertyValue is the bare "AccessControl". The two are independent strings, so
		/// renaming one never updates the other.
		/// </summary>
		[DataMember(Name="RecordAccessControl")]
		public TrimStringProperty AccessControl
		{
			get
			{
				// This is one of the few getters keyed by a string literal instead of a
				// PropertyIds member. A typo here is not caught at compile time, so keep the
				// literal in step with whatever name the lookup expects.
				_accessControl = setPropertyValue(_accessControl, "AccessControl");
				return _accessControl;
			}
			set { _accessControl = value; }
		}
		
		/**
		 * Returns access control entries that will be invoked for for attribute 'RecordAccessExclusions'
		 */
		TrimStringProperty _accessExclusions;
		/// <summary>
		/// Verb="GET" limits this documented parameter to GET requests. Members without a Verb are
		/// documented for every verb.
		/// </summary>
		[ApiMember (Name="RecordAccessExclusions", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAccessExclusions")]
		public TrimStringProperty AccessExclusions
		{
			get
			{
				// From here on, lookups use PropertyIds members, so a wrong name fails at compile
				// time instead of at run time.
				_accessExclusions = setPropertyValue(_accessExclusions, PropertyIds.RecordAccessExclusions);
				return _accessExclusions;
			}
			set { _accessExclusions = value; }
		}
		
		/**
		 * Returns Record's accession number for attribute 'RecordAccessionNumber'
		 */
		TrimProperty<int> _accessionNumber;
		/// <summary>
		/// This member has no Verb, so it is documented for all verbs, which suggests it may be
		/// sent on writes as well as reads.
		/// </summary>
		[ApiMember (Name="RecordAccessionNumber", DataType="integer", IsRequired=false)]
		[DataMember(Name="RecordAccessionNumber")]
		public TrimProperty<int> AccessionNumber
		{
			get
			{
				// This is an int-valued wrapper. Counts that may exceed the int range elsewhere in
				// this class use long instead.
				_accessionNumber = setPropertyValue(_accessionNumber, PropertyIds.RecordAccessionNumber);
				return _accessionNumber;
			}
			set { _accessionNumber = value; }
		}
		
		/**
		 * Returns Names of reviewers, approvers and authorizers who are currently assigned to perform a task for attribute 'RecordActions'
		 */
		TrimStringProperty _actions;
		[ApiMember (Name="RecordActions", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordActions")]
		public TrimStringProperty Actions
		{
			get
			{
				_actions = setPropertyValue(_actions, PropertyIds.RecordActions);
				return _actions;
			}
			set { _actions = value; }
		}
		
		/**
		 * Gets disposal properties managed by the tail-end of this record's container hierarchy for attribute 'RecordAggregatedDisposal'
		 */
		TrimStringProperty _aggregatedDisposal;
		/// <summary>
		/// This is derived from the container hierarchy, but it is still fetched through its own
		/// key.
		/// </summary>
		[ApiMember (Name="RecordAggregatedDisposal", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAggregatedDisposal")]
		public TrimStringProperty AggregatedDisposal
		{
			get
			{
				_aggregatedDisposal = setPropertyValue(_aggregatedDisposal, PropertyIds.RecordAggregatedDisposal);
				return _aggregatedDisposal;
			}
			set { _aggregatedDisposal = value; }
		}
		
		/**
		 * Returns A list of all contacts linked to this record for attribute 'RecordAllContacts'
		 */
		TrimStringProperty _allContacts;
		/// <summary>
		/// List-like attributes such as this are typed as a single string wrapper, not as a
		/// collection, so splitting is up to the consumer.
		/// </summary>
		[ApiMember (Name="RecordAllContacts", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAllContacts")]
		public TrimStringProperty AllContacts
		{
			get
			{
				_allContacts = setPropertyValue(_allContacts, PropertyIds.RecordAllContacts);
				return _allContacts;
			}
			set { _allContacts = value; }
		}
		
		/**
		 * Returns Names of contacts currently holding copies of this record for attribute 'RecordAllHolds'
		 */
		TrimStringProperty _allHolds;
		[ApiMember (Name="RecordAllHolds", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAllHolds")]
		public TrimStringProperty AllHolds
		{
			get
			{
				_allHolds = setPropertyValue(_allHolds, PropertyIds.RecordAllHolds);
				return _allHolds;
			}
			set { _allHolds = value; }
		}
		
		/**
		 * Returns A list of meetings linked to this record for attribute 'RecordAllMeetings'
		 */
		TrimStringProperty _allMeetings;
		[ApiMember (Name="RecordAllMeetings", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAllMeetings")]
		public TrimStringProperty AllMeetings
		{
			get
			{
				_allMeetings = setPropertyValue(_allMeetings, PropertyIds.RecordAllMeetings);
				return _allMeetings;
			}
			set { _allMeetings = value; }
		}
		
		/**
		 * Returns A list of all title/numbers for the parts of this part-series for attribute 'RecordAllParts'
		 */
		TrimStringProperty _allParts;
		/// <summary>
		/// This is also a list carried in one string wrapper.
		/// </summary>
		[ApiMember (Name="RecordAllParts", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAllParts")]
		public TrimStringProperty AllParts
		{
			get
			{
				_allParts = setPropertyValue(_allParts, PropertyIds.RecordAllParts);
				return _allParts;
			}
			set { _allParts = value; }
		}
		
		/**
		 * Returns A list of all renditions for attribute 'RecordAllRenditions'
		 */
		TrimStringProperty _allRenditions;
		[ApiMember (Name="RecordAllRenditions", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAllRenditions")]
		public TrimStringProperty AllRenditions
		{
			get
			{
				_allRenditions = setPropertyValue(_allRenditions, PropertyIds.RecordAllRenditions);
				return _allRenditions;
			}
			set { _allRenditions = value; }
		}
		
		/**
		 * Returns A list of all todo items linked to this record for attribute 'RecordAllTodoItems'
		 */
		TrimStringProperty _allTodoItems;
		[ApiMember (Name="RecordAllTodoItems", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAllTodoItems")]
		public TrimStringProperty AllTodoItems
		{
			get
			{
				_allTodoItems = setPropertyValue(_allTodoItems, PropertyIds.RecordAllTodoItems);
				return _allTodoItems;
			}
			set { _allTodoItems = value; }
		}
		
		/**
		 * Returns A list of all versions linked to this record for attribute 'RecordAllVersions'
		 */
		TrimStringProperty _allVersions;
		[ApiMember (Name="RecordAllVersions", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAllVersions")]
		public TrimStringProperty AllVersions
		{
			get
			{
				_allVersions = setPropertyValue(_allVersions, PropertyIds.RecordAllVersions);
				return _allVersions;
			}
			set { _allVersions = value; }
		}
		
		/**
		 * Returns Number of Alternate Contents for attribute 'RecordAlternateContentsCount'
		 */
		TrimProperty<long> _alternateContentsCount;
		/// <summary>
		/// Like DocumentSize and ViewCounter, this count is a long wrapper. Keep the type when
		/// mapping, because narrowing to int would overflow above 2,147,483,647.
		/// </summary>
		[ApiMember (Name="RecordAlternateContentsCount", DataType="integer", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAlternateContentsCount")]
		public TrimProperty<long> AlternateContentsCount
		{
			get
			{
				// Reading the property stores the result of setPropertyValue back into the field.
				_alternateContentsCount = setPropertyValue(_alternateContentsCount, PropertyIds.RecordAlternateContentsCount);
				return _alternateContentsCount;
			}
			set { _alternateContentsCount = value; }
		}
		
		/**
		 * Returns A list of the other places to look for for attribute 'RecordAlternativeContainers'
		 */
		TrimStringProperty _alternativeContainers;
		[ApiMember (Name="RecordAlternativeContainers", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAlternativeContainers")]
		public TrimStringProperty AlternativeContainers
		{
			get
			{
				_alternativeContainers = setPropertyValue(_alternativeContainers, PropertyIds.RecordAlternativeContainers);
				return _alternativeContainers;
			}
			set { _alternativeContainers = value; }
		}
		
		/**
		 * Returns The other records that contain the same content for attribute 'RecordAlternativeContents'
		 */
		TrimStringProperty _alternativeContents;
		[ApiMember (Name="RecordAlternativeContents", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAlternativeContents")]
		public TrimStringProperty AlternativeContents
		{
			get
			{
				_alternativeContents = setPropertyValue(_alternativeContents, PropertyIds.RecordAlternativeContents);
				return _alternativeContents;
			}
			set { _alternativeContents = value; }
		}
		
		/**
		 * This dataset property returns the Date the item is permanently scheduled to be archived or transferred for attribute 'RecordArchivePermDate'
		 */
		TrimDateTime _archivePermDate;
		/// <summary>
		/// Dates are documented with DataType "object" because TrimDateTime serializes as a
		/// structure, not a bare string.
		/// </summary>
		[ApiMember (Name="RecordArchivePermDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordArchivePermDate")]
		public TrimDateTime ArchivePermDate
		{
			get
			{
				// The date wrapper is read through setPropertyValue like every other attribute,
				// and the returned instance replaces the cached one.
				_archivePermDate = setPropertyValue(_archivePermDate, PropertyIds.RecordArchivePermDate);
				return _archivePermDate;
			}
			set { _archivePermDate = value; }
		}
		
		/**
		 * Returns The date to transfer a record for attribute 'RecordArchiveTransferDate'
		 */
		TrimDateTime _archiveTransferDate;
		[ApiMember (Name="RecordArchiveTransferDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordArchiveTransferDate")]
		public TrimDateTime ArchiveTransferDate
		{
			get
			{
				_archiveTransferDate = setPropertyValue(_archiveTransferDate, PropertyIds.RecordArchiveTransferDate);
				return _archiveTransferDate;
			}
			set { _archiveTransferDate = value; }
		}
		
		/**
		 * Returns The location subtype of the assignee location for attribute 'RecordAssigneeStatus'
		 */
		TrimProperty<RecLocSubTypes> _assigneeStatus;
		/// <summary>
		/// ApiAllowableValues publishes the names of the RecLocSubTypes enum as the accepted
		/// values. Adding an enum member widens the documented list with no further change here.
		/// </summary>
		[ApiAllowableValues ("RecordAssigneeStatus", typeof (RecLocSubTypes))]
		[ApiMember (Name="RecordAssigneeStatus", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAssigneeStatus")]
		public TrimProperty<RecLocSubTypes> AssigneeStatus
		{
			get
			{
				// The generic wrapper carries the enum type, so setPropertyValue receives a
				// TrimProperty of RecLocSubTypes.
				_assigneeStatus = setPropertyValue(_assigneeStatus, PropertyIds.RecordAssigneeStatus);
				return _assigneeStatus;
			}
			set { _assigneeStatus = value; }
		}
		
		/**
		 * Returns Keywords attached to this Record for attribute 'RecordAttachedKeywords'
		 */
		TrimStringProperty _attachedKeywords;
		[ApiMember (Name="RecordAttachedKeywords", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAttachedKeywords")]
		public TrimStringProperty AttachedKeywords
		{
			get
			{
				_attachedKeywords = setPropertyValue(_attachedKeywords, PropertyIds.RecordAttachedKeywords);
				return _attachedKeywords;
			}
			set { _attachedKeywords = value; }
		}
		
		/**
		 * The date that the current user has been assigned to authorize this record for attribute 'RecordAuthorizationDueDate'
		 */
		TrimDateTime _authorizationDueDate;
		/// <summary>
		/// This date has no Verb, so it is documented for every verb.
		/// </summary>
		[ApiMember (Name="RecordAuthorizationDueDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordAuthorizationDueDate")]
		public TrimDateTime AuthorizationDueDate
		{
			get
			{
				_authorizationDueDate = setPropertyValue(_authorizationDueDate, PropertyIds.RecordAuthorizationDueDate);
				return _authorizationDueDate;
			}
			set { _authorizationDueDate = value; }
		}
		
		/**
		 * Returns The Authorization Method used when a document is being authorized for attribute 'RecordAuthorizationMethod'
		 */
		TrimProperty<AuthorizationMethods> _authorizationMethod;
		/// <summary>
		/// The allowable values come from AuthorizationMethods. This member has no Verb, so it is
		/// documented for all verbs.
		/// </summary>
		[ApiAllowableValues ("RecordAuthorizationMethod", typeof (AuthorizationMethods))]
		[ApiMember (Name="RecordAuthorizationMethod", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordAuthorizationMethod")]
		public TrimProperty<AuthorizationMethods> AuthorizationMethod
		{
			get
			{
				// Like every getter here, this routes through setPropertyValue.
				_authorizationMethod = setPropertyValue(_authorizationMethod, PropertyIds.RecordAuthorizationMethod);
				return _authorizationMethod;
			}
			set { _authorizationMethod = value; }
		}
		
		/**
		 * Returns The auto-classification confidence level of the record for attribute 'RecordAutoClassificationConfidenceLevel'
		 */
		TrimProperty<int> _autoClassificationConfidenceLevel;
		/// <summary>
		/// The confidence level is an int wrapper documented for all verbs. This code places no
		/// range on it.
		/// </summary>
		[ApiMember (Name="RecordAutoClassificationConfidenceLevel", DataType="integer", IsRequired=false)]
		[DataMember(Name="RecordAutoClassificationConfidenceLevel")]
		public TrimProperty<int> AutoClassificationConfidenceLevel
		{
			get
			{
				_autoClassificationConfidenceLevel = setPropertyValue(_autoClassificationConfidenceLevel, PropertyIds.RecordAutoClassificationConfidenceLevel);
				return _autoClassificationConfidenceLevel;
			}
			set { _autoClassificationConfidenceLevel = value; }
		}
		
		/**
		 * Returns Auto-Render Status for attribute 'RecordAutoRenderStatus'
		 */
		TrimProperty<AutoRenditionStatus> _autoRenderStatus;
		/// <summary>
		/// The documented values track the AutoRenditionStatus enum.
		/// </summary>
		[ApiAllowableValues ("RecordAutoRenderStatus", typeof (AutoRenditionStatus))]
		[ApiMember (Name="RecordAutoRenderStatus", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordAutoRenderStatus")]
		public TrimProperty<AutoRenditionStatus> AutoRenderStatus
		{
			get
			{
				_autoRenderStatus = setPropertyValue(_autoRenderStatus, PropertyIds.RecordAutoRenderStatus);
				return _autoRenderStatus;
			}
			set { _autoRenderStatus = value; }
		}
		
		/**
		 * Returns Determines whether or not installed Adapters should auto-render to pdf for attribute 'RecordAutoRenderToPDFOnSave'
		 */
		TrimProperty<bool> _autoRenderToPDFOnSave;
		/// <summary>
		/// This is a boolean flag documented for all verbs, since no Verb is set.
		/// </summary>
		[ApiMember (Name="RecordAutoRenderToPDFOnSave", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordAutoRenderToPDFOnSave")]
		public TrimProperty<bool> AutoRenderToPDFOnSave
		{
			get
			{
				_autoRenderToPDFOnSave = setPropertyValue(_autoRenderToPDFOnSave, PropertyIds.RecordAutoRenderToPDFOnSave);
				return _autoRenderToPDFOnSave;
			}
			set { _autoRenderToPDFOnSave = value; }
		}
		
		/**
		 * Returns Action barcode for attribute 'RecordBarcode'
		 */
		TrimStringProperty _barcode;
		/// <summary>
		/// Barcode is a separate key from ForeignBarcode.
		/// </summary>
		[ApiMember (Name="RecordBarcode", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordBarcode")]
		public TrimStringProperty Barcode
		{
			get
			{
				_barcode = setPropertyValue(_barcode, PropertyIds.RecordBarcode);
				return _barcode;
			}
			set { _barcode = value; }
		}
		
		/**
		 * Returns If true will ignore access control list security for attribute 'RecordBasicMetadataOnly'
		 */
		TrimProperty<bool> _basicMetadataOnly;
		/// <summary>
		/// This boolean is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordBasicMetadataOnly", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordBasicMetadataOnly")]
		public TrimProperty<bool> BasicMetadataOnly
		{
			get
			{
				_basicMetadataOnly = setPropertyValue(_basicMetadataOnly, PropertyIds.RecordBasicMetadataOnly);
				return _basicMetadataOnly;
			}
			set { _basicMetadataOnly = value; }
		}
		
		/**
		 * Returns Bcc address for attribute 'RecordBccdTo'
		 */
		TrimStringProperty _bccdTo;
		[ApiMember (Name="RecordBccdTo", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordBccdTo")]
		public TrimStringProperty BccdTo
		{
			get
			{
				_bccdTo = setPropertyValue(_bccdTo, PropertyIds.RecordBccdTo);
				return _bccdTo;
			}
			set { _bccdTo = value; }
		}
		
		/**
		 * Returns Bypasses record type access controls when saving a record for attribute 'RecordBypassRecordTypeAccessControls'
		 */
		TrimProperty<bool> _bypassRecordTypeAccessControls;
		/// <summary>
		/// This flag is documented without a Verb, so it is listed for every verb.
		/// </summary>
		[ApiMember (Name="RecordBypassRecordTypeAccessControls", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordBypassRecordTypeAccessControls")]
		public TrimProperty<bool> BypassRecordTypeAccessControls
		{
			get
			{
				_bypassRecordTypeAccessControls = setPropertyValue(_bypassRecordTypeAccessControls, PropertyIds.RecordBypassRecordTypeAccessControls);
				return _bypassRecordTypeAccessControls;
			}
			set { _bypassRecordTypeAccessControls = value; }
		}
		
		/**
		 * Returns Whether or not classification can be used for attribute 'RecordCanUseClassification'
		 */
		TrimProperty<bool> _canUseClassification;
		[ApiMember (Name="RecordCanUseClassification", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCanUseClassification")]
		public TrimProperty<bool> CanUseClassification
		{
			get
			{
				_canUseClassification = setPropertyValue(_canUseClassification, PropertyIds.RecordCanUseClassification);
				return _canUseClassification;
			}
			set { _canUseClassification = value; }
		}
		
		/**
		 * Returns Cc address for attribute 'RecordCcdTo'
		 */
		TrimStringProperty _ccdTo;
		[ApiMember (Name="RecordCcdTo", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCcdTo")]
		public TrimStringProperty CcdTo
		{
			get
			{
				_ccdTo = setPropertyValue(_ccdTo, PropertyIds.RecordCcdTo);
				return _ccdTo;
			}
			set { _ccdTo = value; }
		}
		
		/**
		 * Returns Date record was checked in for attribute 'RecordCheckedInOn'
		 */
		TrimDateTime _checkedInOn;
		[ApiMember (Name="RecordCheckedInOn", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCheckedInOn")]
		public TrimDateTime CheckedInOn
		{
			get
			{
				_checkedInOn = setPropertyValue(_checkedInOn, PropertyIds.RecordCheckedInOn);
				return _checkedInOn;
			}
			set { _checkedInOn = value; }
		}
		
		/**
		 * Returns Date Record was checked out for attribute 'RecordCheckedOutOn'
		 */
		TrimDateTime _checkedOutOn;
		[ApiMember (Name="RecordCheckedOutOn", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCheckedOutOn")]
		public TrimDateTime CheckedOutOn
		{
			get
			{
				_checkedOutOn = setPropertyValue(_checkedOutOn, PropertyIds.RecordCheckedOutOn);
				return _checkedOutOn;
			}
			set { _checkedOutOn = value; }
		}
		
		/**
		 * Returns If the record is checked out will return the path to the checked out version for attribute 'RecordCheckedOutPath'
		 */
		TrimStringProperty _checkedOutPath;
		/// <summary>
		/// CheckedOutPath is a separate key from FilePath.
		/// </summary>
		[ApiMember (Name="RecordCheckedOutPath", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCheckedOutPath")]
		public TrimStringProperty CheckedOutPath
		{
			get
			{
				_checkedOutPath = setPropertyValue(_checkedOutPath, PropertyIds.RecordCheckedOutPath);
				return _checkedOutPath;
			}
			set { _checkedOutPath = value; }
		}
		
		/**
		 * Returns The type of check out for attribute 'RecordCheckOutType'
		 */
		TrimProperty<CheckOutStyles> _checkOutType;
		/// <summary>
		/// The documented values come from CheckOutStyles.
		/// </summary>
		[ApiAllowableValues ("RecordCheckOutType", typeof (CheckOutStyles))]
		[ApiMember (Name="RecordCheckOutType", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCheckOutType")]
		public TrimProperty<CheckOutStyles> CheckOutType
		{
			get
			{
				_checkOutType = setPropertyValue(_checkOutType, PropertyIds.RecordCheckOutType);
				return _checkOutType;
			}
			set { _checkOutType = value; }
		}
		
		/**
		 * Get the class of the record - whether it is a record, folder, document or container for attribute 'RecordClassOfRecord'
		 */
		TrimProperty<RecordClass> _classOfRecord;
		/// <summary>
		/// The documented values come from RecordClass. With no Verb set, it is listed for every
		/// verb.
		/// </summary>
		[ApiAllowableValues ("RecordClassOfRecord", typeof (RecordClass))]
		[ApiMember (Name="RecordClassOfRecord", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordClassOfRecord")]
		public TrimProperty<RecordClass> ClassOfRecord
		{
			get
			{
				_classOfRecord = setPropertyValue(_classOfRecord, PropertyIds.RecordClassOfRecord);
				return _classOfRecord;
			}
			set { _classOfRecord = value; }
		}
		
		/**
		 * Returns Client name if the matter plug-in exists for attribute 'RecordClientName'
		 */
		TrimStringProperty _clientName;
		[ApiMember (Name="RecordClientName", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordClientName")]
		public TrimStringProperty ClientName
		{
			get
			{
				_clientName = setPropertyValue(_clientName, PropertyIds.RecordClientName);
				return _clientName;
			}
			set { _clientName = value; }
		}
		
		/**
		 * Returns Client number if the matter plug-in exists for attribute 'RecordClientNumber'
		 */
		TrimStringProperty _clientNumber;
		[ApiMember (Name="RecordClientNumber", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordClientNumber")]
		public TrimStringProperty ClientNumber
		{
			get
			{
				_clientNumber = setPropertyValue(_clientNumber, PropertyIds.RecordClientNumber);
				return _clientNumber;
			}
			set { _clientNumber = value; }
		}
		
		/**
		 * Gets or sets the record consignment identifier for attribute 'RecordConsignment'
		 */
		TrimStringProperty _consignment;
		/// <summary>
		/// The consignment is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordConsignment", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordConsignment")]
		public TrimStringProperty Consignment
		{
			get
			{
				_consignment = setPropertyValue(_consignment, PropertyIds.RecordConsignment);
				return _consignment;
			}
			set { _consignment = value; }
		}
		
		/**
		 * Returns The hierarchy of containers leading up to this record for attribute 'RecordContainerHierarchy'
		 */
		TrimStringProperty _containerHierarchy;
		/// <summary>
		/// The hierarchy is flattened into one string.
		/// </summary>
		[ApiMember (Name="RecordContainerHierarchy", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordContainerHierarchy")]
		public TrimStringProperty ContainerHierarchy
		{
			get
			{
				_containerHierarchy = setPropertyValue(_containerHierarchy, PropertyIds.RecordContainerHierarchy);
				return _containerHierarchy;
			}
			set { _containerHierarchy = value; }
		}
		
		/**
		 * Returns This records content Id for attribute 'RecordContentId'
		 */
		TrimStringProperty _contentId;
		[ApiMember (Name="RecordContentId", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordContentId")]
		public TrimStringProperty ContentId
		{
			get
			{
				_contentId = setPropertyValue(_contentId, PropertyIds.RecordContentId);
				return _contentId;
			}
			set { _contentId = value; }
		}
		
		/**
		 * Contents for attribute 'RecordContents'
		 */
		TrimStringProperty _contents;
		[ApiMember (Name="RecordContents", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordContents")]
		public TrimStringProperty Contents
		{
			get
			{
				_contents = setPropertyValue(_contents, PropertyIds.RecordContents);
				return _contents;
			}
			set { _contents = value; }
		}
		
		/**
		 * Returns Email Conversation ID for attribute 'RecordConversationId'
		 */
		TrimStringProperty _conversationId;
		[ApiMember (Name="RecordConversationId", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordConversationId")]
		public TrimStringProperty ConversationId
		{
			get
			{
				_conversationId = setPropertyValue(_conversationId, PropertyIds.RecordConversationId);
				return _conversationId;
			}
			set { _conversationId = value; }
		}
		
		/**
		 * Returns Declassify details for attribute 'RecordCSdeclassifyDetails'
		 */
		TrimStringProperty _cSdeclassifyDetails;
		[ApiMember (Name="RecordCSdeclassifyDetails", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSdeclassifyDetails")]
		public TrimStringProperty CSdeclassifyDetails
		{
			get
			{
				_cSdeclassifyDetails = setPropertyValue(_cSdeclassifyDetails, PropertyIds.RecordCSdeclassifyDetails);
				return _cSdeclassifyDetails;
			}
			set { _cSdeclassifyDetails = value; }
		}
		
		/**
		 * Returns The declassification date for attribute 'RecordCSdeclassifyOn'
		 */
		TrimDateTime _cSdeclassifyOn;
		[ApiMember (Name="RecordCSdeclassifyOn", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSdeclassifyOn")]
		public TrimDateTime CSdeclassifyOn
		{
			get
			{
				_cSdeclassifyOn = setPropertyValue(_cSdeclassifyOn, PropertyIds.RecordCSdeclassifyOn);
				return _cSdeclassifyOn;
			}
			set { _cSdeclassifyOn = value; }
		}
		
		/**
		 * Returns Downgrade details for attribute 'RecordCSdowngradeDetails'
		 */
		TrimStringProperty _cSdowngradeDetails;
		[ApiMember (Name="RecordCSdowngradeDetails", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSdowngradeDetails")]
		public TrimStringProperty CSdowngradeDetails
		{
			get
			{
				_cSdowngradeDetails = setPropertyValue(_cSdowngradeDetails, PropertyIds.RecordCSdowngradeDetails);
				return _cSdowngradeDetails;
			}
			set { _cSdowngradeDetails = value; }
		}
		
		/**
		 * Returns Downgrade date for attribute 'RecordCSdowngradeOn'
		 */
		TrimDateTime _cSdowngradeOn;
		[ApiMember (Name="RecordCSdowngradeOn", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSdowngradeOn")]
		public TrimDateTime CSdowngradeOn
		{
			get
			{
				_cSdowngradeOn = setPropertyValue(_cSdowngradeOn, PropertyIds.RecordCSdowngradeOn);
				return _cSdowngradeOn;
			}
			set { _cSdowngradeOn = value; }
		}
		
		/**
		 * Returns Guide entries for attribute 'RecordCSguideEntries'
		 */
		TrimStringProperty _cSguideEntries;
		[ApiMember (Name="RecordCSguideEntries", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSguideEntries")]
		public TrimStringProperty CSguideEntries
		{
			get
			{
				_cSguideEntries = setPropertyValue(_cSguideEntries, PropertyIds.RecordCSguideEntries);
				return _cSguideEntries;
			}
			set { _cSguideEntries = value; }
		}
		
		/**
		 * Returns Initial security for attribute 'RecordCSinitialSecurity'
		 */
		TrimStringProperty _cSinitialSecurity;
		[ApiMember (Name="RecordCSinitialSecurity", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSinitialSecurity")]
		public TrimStringProperty CSinitialSecurity
		{
			get
			{
				_cSinitialSecurity = setPropertyValue(_cSinitialSecurity, PropertyIds.RecordCSinitialSecurity);
				return _cSinitialSecurity;
			}
			set { _cSinitialSecurity = value; }
		}
		
		/**
		 * Returns Last reviewed details for attribute 'RecordCSlastReviewed'
		 */
		TrimStringProperty _cSlastReviewed;
		[ApiMember (Name="RecordCSlastReviewed", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSlastReviewed")]
		public TrimStringProperty CSlastReviewed
		{
			get
			{
				_cSlastReviewed = setPropertyValue(_cSlastReviewed, PropertyIds.RecordCSlastReviewed);
				return _cSlastReviewed;
			}
			set { _cSlastReviewed = value; }
		}
		
		/**
		 * Returns Last update details for attribute 'RecordCSlastUpdateDetails'
		 */
		TrimStringProperty _cSlastUpdateDetails;
		[ApiMember (Name="RecordCSlastUpdateDetails", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSlastUpdateDetails")]
		public TrimStringProperty CSlastUpdateDetails
		{
			get
			{
				_cSlastUpdateDetails = setPropertyValue(_cSlastUpdateDetails, PropertyIds.RecordCSlastUpdateDetails);
				return _cSlastUpdateDetails;
			}
			set { _cSlastUpdateDetails = value; }
		}
		
		/**
		 * Returns Current security for attribute 'RecordCSsecurityDetails'
		 */
		TrimStringProperty _cSsecurityDetails;
		[ApiMember (Name="RecordCSsecurityDetails", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCSsecurityDetails")]
		public TrimStringProperty CSsecurityDetails
		{
			get
			{
				_cSsecurityDetails = setPropertyValue(_cSsecurityDetails, PropertyIds.RecordCSsecurityDetails);
				return _cSsecurityDetails;
			}
			set { _cSsecurityDetails = value; }
		}
		
		/**
		 * Returns Name of the current future action for this record for attribute 'RecordCurrentAction'
		 */
		TrimStringProperty _currentAction;
		[ApiMember (Name="RecordCurrentAction", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCurrentAction")]
		public TrimStringProperty CurrentAction
		{
			get
			{
				_currentAction = setPropertyValue(_currentAction, PropertyIds.RecordCurrentAction);
				return _currentAction;
			}
			set { _currentAction = value; }
		}
		
		/**
		 * Returns A list of the titles of todo items that are still assigned to this Record for attribute 'RecordCurrentActivities'
		 */
		TrimStringProperty _currentActivities;
		[ApiMember (Name="RecordCurrentActivities", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordCurrentActivities")]
		public TrimStringProperty CurrentActivities
		{
			get
			{
				_currentActivities = setPropertyValue(_currentActivities, PropertyIds.RecordCurrentActivities);
				return _currentActivities;
			}
			set { _currentActivities = value; }
		}
		
		/**
		 * Returns Date Assigned for attribute 'RecordDateAssigned'
		 */
		TrimDateTime _dateAssigned;
		[ApiMember (Name="RecordDateAssigned", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDateAssigned")]
		public TrimDateTime DateAssigned
		{
			get
			{
				_dateAssigned = setPropertyValue(_dateAssigned, PropertyIds.RecordDateAssigned);
				return _dateAssigned;
			}
			set { _dateAssigned = value; }
		}
		
		/**
		 * Returns Date Closed for attribute 'RecordDateClosed'
		 */
		TrimDateTime _dateClosed;
		/// <summary>
		/// DateClosed is documented for all verbs. DateModified and DateRecycled are GET only.
		/// </summary>
		[ApiMember (Name="RecordDateClosed", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateClosed")]
		public TrimDateTime DateClosed
		{
			get
			{
				_dateClosed = setPropertyValue(_dateClosed, PropertyIds.RecordDateClosed);
				return _dateClosed;
			}
			set { _dateClosed = value; }
		}
		
		/**
		 * Returns Date Created for attribute 'RecordDateCreated'
		 */
		TrimDateTime _dateCreated;
		/// <summary>
		/// DateCreated is documented without a Verb.
		/// </summary>
		[ApiMember (Name="RecordDateCreated", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateCreated")]
		public TrimDateTime DateCreated
		{
			get
			{
				_dateCreated = setPropertyValue(_dateCreated, PropertyIds.RecordDateCreated);
				return _dateCreated;
			}
			set { _dateCreated = value; }
		}
		
		/**
		 * Returns Date Due for attribute 'RecordDateDue'
		 */
		TrimDateTime _dateDue;
		/// <summary>
		/// The due date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordDateDue", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateDue")]
		public TrimDateTime DateDue
		{
			get
			{
				_dateDue = setPropertyValue(_dateDue, PropertyIds.RecordDateDue);
				return _dateDue;
			}
			set { _dateDue = value; }
		}
		
		/**
		 * Returns Date Finalized for attribute 'RecordDateFinalized'
		 */
		TrimDateTime _dateFinalized;
		/// <summary>
		/// The finalized date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordDateFinalized", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateFinalized")]
		public TrimDateTime DateFinalized
		{
			get
			{
				_dateFinalized = setPropertyValue(_dateFinalized, PropertyIds.RecordDateFinalized);
				return _dateFinalized;
			}
			set { _dateFinalized = value; }
		}
		
		/**
		 * Returns Dates imported for attribute 'RecordDateImported'
		 */
		TrimDateTime _dateImported;
		/// <summary>
		/// The import date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordDateImported", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateImported")]
		public TrimDateTime DateImported
		{
			get
			{
				_dateImported = setPropertyValue(_dateImported, PropertyIds.RecordDateImported);
				return _dateImported;
			}
			set { _dateImported = value; }
		}
		
		/**
		 * Returns Make Inactive Date for attribute 'RecordDateInactive'
		 */
		TrimDateTime _dateInactive;
		/// <summary>
		/// DateInactive and MakeInactiveDate are distinct members with distinct keys. Setting one
		/// does not change the other.
		/// </summary>
		[ApiMember (Name="RecordDateInactive", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateInactive")]
		public TrimDateTime DateInactive
		{
			get
			{
				_dateInactive = setPropertyValue(_dateInactive, PropertyIds.RecordDateInactive);
				return _dateInactive;
			}
			set { _dateInactive = value; }
		}
		
		/**
		 * Returns Date Modified for attribute 'RecordDateModified'
		 */
		TrimDateTime _dateModified;
		/// <summary>
		/// DateModified is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordDateModified", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDateModified")]
		public TrimDateTime DateModified
		{
			get
			{
				_dateModified = setPropertyValue(_dateModified, PropertyIds.RecordDateModified);
				return _dateModified;
			}
			set { _dateModified = value; }
		}
		
		/**
		 * Returns Date Published for attribute 'RecordDatePublished'
		 */
		TrimDateTime _datePublished;
		/// <summary>
		/// The publish date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordDatePublished", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDatePublished")]
		public TrimDateTime DatePublished
		{
			get
			{
				_datePublished = setPropertyValue(_datePublished, PropertyIds.RecordDatePublished);
				return _datePublished;
			}
			set { _datePublished = value; }
		}
		
		/**
		 * Returns The date the Action was received for attribute 'RecordDateReceived'
		 */
		TrimDateTime _dateReceived;
		/// <summary>
		/// The received date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordDateReceived", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateReceived")]
		public TrimDateTime DateReceived
		{
			get
			{
				_dateReceived = setPropertyValue(_dateReceived, PropertyIds.RecordDateReceived);
				return _dateReceived;
			}
			set { _dateReceived = value; }
		}
		
		/**
		 * Returns Date Recycled for attribute 'RecordDateRecycled'
		 */
		TrimDateTime _dateRecycled;
		[ApiMember (Name="RecordDateRecycled", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDateRecycled")]
		public TrimDateTime DateRecycled
		{
			get
			{
				_dateRecycled = setPropertyValue(_dateRecycled, PropertyIds.RecordDateRecycled);
				return _dateRecycled;
			}
			set { _dateRecycled = value; }
		}
		
		/**
		 * Returns PDate Registered for attribute 'RecordDateRegistered'
		 */
		TrimDateTime _dateRegistered;
		/// <summary>
		/// The registration date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordDateRegistered", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDateRegistered")]
		public TrimDateTime DateRegistered
		{
			get
			{
				_dateRegistered = setPropertyValue(_dateRegistered, PropertyIds.RecordDateRegistered);
				return _dateRegistered;
			}
			set { _dateRegistered = value; }
		}
		
		/**
		 * Returns Date Superseded for attribute 'RecordDateSuperseded'
		 */
		TrimDateTime _dateSuperseded;
		[ApiMember (Name="RecordDateSuperseded", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDateSuperseded")]
		public TrimDateTime DateSuperseded
		{
			get
			{
				_dateSuperseded = setPropertyValue(_dateSuperseded, PropertyIds.RecordDateSuperseded);
				return _dateSuperseded;
			}
			set { _dateSuperseded = value; }
		}
		
		/**
		 * This dataset property returns the Destruction Date of the item for attribute 'RecordDestructionDate'
		 */
		TrimDateTime _destructionDate;
		/// <summary>
		/// This is one of several destruction dates. DestructionDate, ManualDestructionDate and
		/// StorageDestructionDate each have their own key.
		/// </summary>
		[ApiMember (Name="RecordDestructionDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDestructionDate")]
		public TrimDateTime DestructionDate
		{
			get
			{
				_destructionDate = setPropertyValue(_destructionDate, PropertyIds.RecordDestructionDate);
				return _destructionDate;
			}
			set { _destructionDate = value; }
		}
		
		/**
		 * This dataset property returns Date the item was or is to be disposed of for attribute 'RecordDisposalDate'
		 */
		TrimDateTime _disposalDate;
		/// <summary>
		/// DisposalDate and ScheduledDisposalDate are distinct keys.
		/// </summary>
		[ApiMember (Name="RecordDisposalDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDisposalDate")]
		public TrimDateTime DisposalDate
		{
			get
			{
				_disposalDate = setPropertyValue(_disposalDate, PropertyIds.RecordDisposalDate);
				return _disposalDate;
			}
			set { _disposalDate = value; }
		}
		
		/**
		 * This dataset property returns The Disposal Method to use for a record for attribute 'RecordDisposalMethod'
		 */
		TrimProperty<DisposalType> _disposalMethod;
		/// <summary>
		/// The documented values come from DisposalType. ScheduledDisposalMethod shares this enum.
		/// </summary>
		[ApiAllowableValues ("RecordDisposalMethod", typeof (DisposalType))]
		[ApiMember (Name="RecordDisposalMethod", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDisposalMethod")]
		public TrimProperty<DisposalType> DisposalMethod
		{
			get
			{
				_disposalMethod = setPropertyValue(_disposalMethod, PropertyIds.RecordDisposalMethod);
				return _disposalMethod;
			}
			set { _disposalMethod = value; }
		}
		
		/**
		 * Returns The physical disposition status of this record for attribute 'RecordDisposition'
		 */
		TrimProperty<RecordDisp> _disposition;
		/// <summary>
		/// The documented values come from RecordDisp.
		/// </summary>
		[ApiAllowableValues ("RecordDisposition", typeof (RecordDisp))]
		[ApiMember (Name="RecordDisposition", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDisposition")]
		public TrimProperty<RecordDisp> Disposition
		{
			get
			{
				_disposition = setPropertyValue(_disposition, PropertyIds.RecordDisposition);
				return _disposition;
			}
			set { _disposition = value; }
		}
		
		/**
		 * Returns The date that the disposition changed to its current setting for attribute 'RecordDispositionChangedDate'
		 */
		TrimDateTime _dispositionChangedDate;
		/// <summary>
		/// This date is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordDispositionChangedDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDispositionChangedDate")]
		public TrimDateTime DispositionChangedDate
		{
			get
			{
				_dispositionChangedDate = setPropertyValue(_dispositionChangedDate, PropertyIds.RecordDispositionChangedDate);
				return _dispositionChangedDate;
			}
			set { _dispositionChangedDate = value; }
		}
		
		/**
		 * Returns Disposition Schedules for attribute 'RecordDispositionSchedule'
		 */
		TrimStringProperty _dispositionSchedule;
		/// <summary>
		/// The schedules are carried as one string.
		/// </summary>
		[ApiMember (Name="RecordDispositionSchedule", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDispositionSchedule")]
		public TrimStringProperty DispositionSchedule
		{
			get
			{
				_dispositionSchedule = setPropertyValue(_dispositionSchedule, PropertyIds.RecordDispositionSchedule);
				return _dispositionSchedule;
			}
			set { _dispositionSchedule = value; }
		}
		
		/**
		 * Returns Document attach pending flag for attribute 'RecordDocumentAttachPending'
		 */
		TrimProperty<bool> _documentAttachPending;
		/// <summary>
		/// This flag is documented without a Verb.
		/// </summary>
		[ApiMember (Name="RecordDocumentAttachPending", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordDocumentAttachPending")]
		public TrimProperty<bool> DocumentAttachPending
		{
			get
			{
				_documentAttachPending = setPropertyValue(_documentAttachPending, PropertyIds.RecordDocumentAttachPending);
				return _documentAttachPending;
			}
			set { _documentAttachPending = value; }
		}
		
		/**
		 * Returns Additional details about this document for attribute 'RecordDocumentDetails'
		 */
		TrimStringProperty _documentDetails;
		[ApiMember (Name="RecordDocumentDetails", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDocumentDetails")]
		public TrimStringProperty DocumentDetails
		{
			get
			{
				_documentDetails = setPropertyValue(_documentDetails, PropertyIds.RecordDocumentDetails);
				return _documentDetails;
			}
			set { _documentDetails = value; }
		}
		
		/**
		 * Returns The message digest of the current document for attribute 'RecordDocumentHash'
		 */
		TrimStringProperty _documentHash;
		/// <summary>
		/// The hash is carried as a string wrapper, and no format is checked here.
		/// </summary>
		[ApiMember (Name="RecordDocumentHash", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDocumentHash")]
		public TrimStringProperty DocumentHash
		{
			get
			{
				_documentHash = setPropertyValue(_documentHash, PropertyIds.RecordDocumentHash);
				return _documentHash;
			}
			set { _documentHash = value; }
		}
		
		/**
		 * Returns The last date accesed primary document for attribute 'RecordDocumentLastAccessedDate'
		 */
		TrimDateTime _documentLastAccessedDate;
		/// <summary>
		/// This date is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordDocumentLastAccessedDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDocumentLastAccessedDate")]
		public TrimDateTime DocumentLastAccessedDate
		{
			get
			{
				_documentLastAccessedDate = setPropertyValue(_documentLastAccessedDate, PropertyIds.RecordDocumentLastAccessedDate);
				return _documentLastAccessedDate;
			}
			set { _documentLastAccessedDate = value; }
		}
		
		/**
		 * Returns Document Missing flag for attribute 'RecordDocumentMissing'
		 */
		TrimProperty<bool> _documentMissing;
		[ApiMember (Name="RecordDocumentMissing", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDocumentMissing")]
		public TrimProperty<bool> DocumentMissing
		{
			get
			{
				_documentMissing = setPropertyValue(_documentMissing, PropertyIds.RecordDocumentMissing);
				return _documentMissing;
			}
			set { _documentMissing = value; }
		}
		
		/**
		 * Returns The size of the primary document for attribute 'RecordDocumentSize'
		 */
		TrimProperty<long> _documentSize;
		/// <summary>
		/// The document size is a long, so sizes above the int range survive serialization.
		/// </summary>
		[ApiMember (Name="RecordDocumentSize", DataType="integer", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDocumentSize")]
		public TrimProperty<long> DocumentSize
		{
			get
			{
				_documentSize = setPropertyValue(_documentSize, PropertyIds.RecordDocumentSize);
				return _documentSize;
			}
			set { _documentSize = value; }
		}
		
		/**
		 * Returns What type of the Record for attribute 'RecordDocumentType'
		 */
		TrimStringProperty _documentType;
		[ApiMember (Name="RecordDocumentType", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDocumentType")]
		public TrimStringProperty DocumentType
		{
			get
			{
				_documentType = setPropertyValue(_documentType, PropertyIds.RecordDocumentType);
				return _documentType;
			}
			set { _documentType = value; }
		}
		
		/**
		 * Returns Document URL or other reference from this data record for attribute 'RecordDocumentURL'
		 */
		TrimStringProperty _documentURL;
		/// <summary>
		/// The URL is held as a string, and nothing here validates it.
		/// </summary>
		[ApiMember (Name="RecordDocumentURL", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordDocumentURL")]
		public TrimStringProperty DocumentURL
		{
			get
			{
				_documentURL = setPropertyValue(_documentURL, PropertyIds.RecordDocumentURL);
				return _documentURL;
			}
			set { _documentURL = value; }
		}
		
		/**
		 * Returns The date that the draft is due for attribute 'RecordDraftDueDate'
		 */
		TrimDateTime _draftDueDate;
		/// <summary>
		/// The draft due date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordDraftDueDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordDraftDueDate")]
		public TrimDateTime DraftDueDate
		{
			get
			{
				_draftDueDate = setPropertyValue(_draftDueDate, PropertyIds.RecordDraftDueDate);
				return _draftDueDate;
			}
			set { _draftDueDate = value; }
		}
		
		/**
		 * Returns Edit status for attribute 'RecordEditState'
		 */
		TrimProperty<DocumentEditStatus> _editState;
		/// <summary>
		/// The documented values come from DocumentEditStatus.
		/// </summary>
		[ApiAllowableValues ("RecordEditState", typeof (DocumentEditStatus))]
		[ApiMember (Name="RecordEditState", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordEditState")]
		public TrimProperty<DocumentEditStatus> EditState
		{
			get
			{
				_editState = setPropertyValue(_editState, PropertyIds.RecordEditState);
				return _editState;
			}
			set { _editState = value; }
		}
		
		/**
		 * Returns Electronic source for attribute 'RecordESource'
		 */
		TrimStringProperty _eSource;
		[ApiMember (Name="RecordESource", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordESource")]
		public TrimStringProperty ESource
		{
			get
			{
				_eSource = setPropertyValue(_eSource, PropertyIds.RecordESource);
				return _eSource;
			}
			set { _eSource = value; }
		}
		
		/**
		 * Returns EStore Id if this electronic record is stored within an EStore for attribute 'RecordEStoreId'
		 */
		TrimStringProperty _eStoreId;
		[ApiMember (Name="RecordEStoreId", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordEStoreId")]
		public TrimStringProperty EStoreId
		{
			get
			{
				_eStoreId = setPropertyValue(_eStoreId, PropertyIds.RecordEStoreId);
				return _eStoreId;
			}
			set { _eStoreId = value; }
		}
		
		/**
		 * Returns Record Extension for attribute 'RecordExtension'
		 */
		TrimStringProperty _extension;
		[ApiMember (Name="RecordExtension", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordExtension")]
		public TrimStringProperty Extension
		{
			get
			{
				_extension = setPropertyValue(_extension, PropertyIds.RecordExtension);
				return _extension;
			}
			set { _extension = value; }
		}
		
		/**
		 * Returns Is External Editing completed for attribute 'RecordExternalEditingComplete'
		 */
		TrimProperty<bool> _externalEditingComplete;
		/// <summary>
		/// ExternalEditingComplete is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordExternalEditingComplete", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordExternalEditingComplete")]
		public TrimProperty<bool> ExternalEditingComplete
		{
			get
			{
				_externalEditingComplete = setPropertyValue(_externalEditingComplete, PropertyIds.RecordExternalEditingComplete);
				return _externalEditingComplete;
			}
			set { _externalEditingComplete = value; }
		}
		
		/**
		 * Returns For an external edit mode the finalize on check in for attribute 'RecordExternalEditingFinalizeOnCheckin'
		 */
		TrimProperty<bool> _externalEditingFinalizeOnCheckin;
		/// <summary>
		/// This flag is documented for all verbs, while ExternalEditingComplete is GET only.
		/// </summary>
		[ApiMember (Name="RecordExternalEditingFinalizeOnCheckin", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordExternalEditingFinalizeOnCheckin")]
		public TrimProperty<bool> ExternalEditingFinalizeOnCheckin
		{
			get
			{
				_externalEditingFinalizeOnCheckin = setPropertyValue(_externalEditingFinalizeOnCheckin, PropertyIds.RecordExternalEditingFinalizeOnCheckin);
				return _externalEditingFinalizeOnCheckin;
			}
			set { _externalEditingFinalizeOnCheckin = value; }
		}
		
		/**
		 * Returns Editor ID for attribute 'RecordExternalEditorId'
		 */
		TrimStringProperty _externalEditorId;
		/// <summary>
		/// The editor ID is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordExternalEditorId", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordExternalEditorId")]
		public TrimStringProperty ExternalEditorId
		{
			get
			{
				_externalEditorId = setPropertyValue(_externalEditorId, PropertyIds.RecordExternalEditorId);
				return _externalEditorId;
			}
			set { _externalEditorId = value; }
		}
		
		/**
		 * Returns Diagonstic or External Reference for attribute 'RecordExternalReference'
		 */
		TrimStringProperty _externalReference;
		/// <summary>
		/// The external reference is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordExternalReference", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordExternalReference")]
		public TrimStringProperty ExternalReference
		{
			get
			{
				_externalReference = setPropertyValue(_externalReference, PropertyIds.RecordExternalReference);
				return _externalReference;
			}
			set { _externalReference = value; }
		}
		
		/**
		 * Returns Record file path for attribute 'RecordFilePath'
		 */
		TrimStringProperty _filePath;
		/// <summary>
		/// FilePath is documented for all verbs. CheckedOutPath is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordFilePath", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordFilePath")]
		public TrimStringProperty FilePath
		{
			get
			{
				_filePath = setPropertyValue(_filePath, PropertyIds.RecordFilePath);
				return _filePath;
			}
			set { _filePath = value; }
		}
		
		/**
		 * Returns Should this record be finalized on record save for attribute 'RecordFinalizeOnSave'
		 */
		TrimProperty<bool> _finalizeOnSave;
		/// <summary>
		/// This flag is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordFinalizeOnSave", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordFinalizeOnSave")]
		public TrimProperty<bool> FinalizeOnSave
		{
			get
			{
				_finalizeOnSave = setPropertyValue(_finalizeOnSave, PropertyIds.RecordFinalizeOnSave);
				return _finalizeOnSave;
			}
			set { _finalizeOnSave = value; }
		}
		
		/**
		 * returns Foreign Barcode for attribute 'RecordForeignBarcode'
		 */
		TrimStringProperty _foreignBarcode;
		/// <summary>
		/// The foreign barcode is documented for all verbs. Barcode is GET only.
		/// </summary>
		[ApiMember (Name="RecordForeignBarcode", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordForeignBarcode")]
		public TrimStringProperty ForeignBarcode
		{
			get
			{
				_foreignBarcode = setPropertyValue(_foreignBarcode, PropertyIds.RecordForeignBarcode);
				return _foreignBarcode;
			}
			set { _foreignBarcode = value; }
		}
		
		/**
		 * Returns The fully formed classification number for a classified digital document for attribute 'RecordFullClassification'
		 */
		TrimStringProperty _fullClassification;
		[ApiMember (Name="RecordFullClassification", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordFullClassification")]
		public TrimStringProperty FullClassification
		{
			get
			{
				_fullClassification = setPropertyValue(_fullClassification, PropertyIds.RecordFullClassification);
				return _fullClassification;
			}
			set { _fullClassification = value; }
		}
		
		/**
		 * Returns The Generated Title / suggested dtitle for attribute 'RecordGeneratedTitle'
		 */
		TrimStringProperty _generatedTitle;
		/// <summary>
		/// The generated title is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordGeneratedTitle", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordGeneratedTitle")]
		public TrimStringProperty GeneratedTitle
		{
			get
			{
				_generatedTitle = setPropertyValue(_generatedTitle, PropertyIds.RecordGeneratedTitle);
				return _generatedTitle;
			}
			set { _generatedTitle = value; }
		}
		
		/**
		 * Returns The Gps Location details for a Digital Document for attribute 'RecordGpsLocation'
		 */
		TrimStringProperty _gpsLocation;
		/// <summary>
		/// The GPS location is a string documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordGpsLocation", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordGpsLocation")]
		public TrimStringProperty GpsLocation
		{
			get
			{
				_gpsLocation = setPropertyValue(_gpsLocation, PropertyIds.RecordGpsLocation);
				return _gpsLocation;
			}
			set { _gpsLocation = value; }
		}
		
		/**
		 * Returns If this record is an electronic email and has attachments for attribute 'RecordHasEmailAttachments'
		 */
		TrimProperty<bool> _hasEmailAttachments;
		[ApiMember (Name="RecordHasEmailAttachments", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHasEmailAttachments")]
		public TrimProperty<bool> HasEmailAttachments
		{
			get
			{
				_hasEmailAttachments = setPropertyValue(_hasEmailAttachments, PropertyIds.RecordHasEmailAttachments);
				return _hasEmailAttachments;
			}
			set { _hasEmailAttachments = value; }
		}
		
		/**
		 * Returns If this record has copies held throughout the system for attribute 'RecordHasHold'
		 */
		TrimProperty<bool> _hasHold;
		/// <summary>
		/// HasHold and HasHoldAttached use separate keys.
		/// </summary>
		[ApiMember (Name="RecordHasHold", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHasHold")]
		public TrimProperty<bool> HasHold
		{
			get
			{
				_hasHold = setPropertyValue(_hasHold, PropertyIds.RecordHasHold);
				return _hasHold;
			}
			set { _hasHold = value; }
		}
		
		/**
		 * Returns Does this record have any attachments for attribute 'RecordHasHoldAttached'
		 */
		TrimProperty<bool> _hasHoldAttached;
		[ApiMember (Name="RecordHasHoldAttached", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHasHoldAttached")]
		public TrimProperty<bool> HasHoldAttached
		{
			get
			{
				_hasHoldAttached = setPropertyValue(_hasHoldAttached, PropertyIds.RecordHasHoldAttached);
				return _hasHoldAttached;
			}
			set { _hasHoldAttached = value; }
		}
		
		/**
		 * Returns Indicates if there are unretrieved linked documents for attribute 'RecordHasLinkedDocuments'
		 */
		TrimProperty<bool> _hasLinkedDocuments;
		[ApiMember (Name="RecordHasLinkedDocuments", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHasLinkedDocuments")]
		public TrimProperty<bool> HasLinkedDocuments
		{
			get
			{
				_hasLinkedDocuments = setPropertyValue(_hasLinkedDocuments, PropertyIds.RecordHasLinkedDocuments);
				return _hasLinkedDocuments;
			}
			set { _hasLinkedDocuments = value; }
		}
		
		/**
		 * Returns Indicates if notes are present for attribute 'RecordHasNotes'
		 */
		TrimProperty<bool> _hasNotes;
		[ApiMember (Name="RecordHasNotes", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHasNotes")]
		public TrimProperty<bool> HasNotes
		{
			get
			{
				_hasNotes = setPropertyValue(_hasNotes, PropertyIds.RecordHasNotes);
				return _hasNotes;
			}
			set { _hasNotes = value; }
		}
		
		/**
		 * Returns All events of this record, formatted for display for attribute 'RecordHistory'
		 */
		TrimStringProperty _history;
		/// <summary>
		/// The history is returned as one formatted string and is not split into events here.
		/// </summary>
		[ApiMember (Name="RecordHistory", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHistory")]
		public TrimStringProperty History
		{
			get
			{
				_history = setPropertyValue(_history, PropertyIds.RecordHistory);
				return _history;
			}
			set { _history = value; }
		}
		
		/**
		 * Returns The home location status of the record for attribute 'RecordHomeLocationStatus'
		 */
		TrimProperty<RecLocSubTypes> _homeLocationStatus;
		/// <summary>
		/// This uses the same RecLocSubTypes value list as AssigneeStatus.
		/// </summary>
		[ApiAllowableValues ("RecordHomeLocationStatus", typeof (RecLocSubTypes))]
		[ApiMember (Name="RecordHomeLocationStatus", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHomeLocationStatus")]
		public TrimProperty<RecLocSubTypes> HomeLocationStatus
		{
			get
			{
				_homeLocationStatus = setPropertyValue(_homeLocationStatus, PropertyIds.RecordHomeLocationStatus);
				return _homeLocationStatus;
			}
			set { _homeLocationStatus = value; }
		}
		
		/**
		 * Returns Number of home location for attribute 'RecordHomeSpaceNumber'
		 */
		TrimStringProperty _homeSpaceNumber;
		[ApiMember (Name="RecordHomeSpaceNumber", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordHomeSpaceNumber")]
		public TrimStringProperty HomeSpaceNumber
		{
			get
			{
				_homeSpaceNumber = setPropertyValue(_homeSpaceNumber, PropertyIds.RecordHomeSpaceNumber);
				return _homeSpaceNumber;
			}
			set { _homeSpaceNumber = value; }
		}
		
		/**
		 * Returns RecordIdolMetadataXML for attribute 'RecordIdolMetadataXML'
		 */
		TrimStringProperty _idolMetadataXML;
		/// <summary>
		/// This XML is carried as a string wrapper. This class does not parse it.
		/// </summary>
		[ApiMember (Name="RecordIdolMetadataXML", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIdolMetadataXML")]
		public TrimStringProperty IdolMetadataXML
		{
			get
			{
				_idolMetadataXML = setPropertyValue(_idolMetadataXML, PropertyIds.RecordIdolMetadataXML);
				return _idolMetadataXML;
			}
			set { _idolMetadataXML = value; }
		}
		
		/**
		 * Returns Instructions for attribute 'RecordInstructions'
		 */
		TrimStringProperty _instructions;
		[ApiMember (Name="RecordInstructions", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordInstructions")]
		public TrimStringProperty Instructions
		{
			get
			{
				_instructions = setPropertyValue(_instructions, PropertyIds.RecordInstructions);
				return _instructions;
			}
			set { _instructions = value; }
		}
		
		/**
		 * Returns For a record, has it been checked out for attribute 'RecordIsCheckedOut'
		 */
		TrimProperty<bool> _isCheckedOut;
		/// <summary>
		/// IsCheckedOut is independent of CheckedOutOn and CheckedOutPath. Each is fetched through
		/// its own key.
		/// </summary>
		[ApiMember (Name="RecordIsCheckedOut", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIsCheckedOut")]
		public TrimProperty<bool> IsCheckedOut
		{
			get
			{
				_isCheckedOut = setPropertyValue(_isCheckedOut, PropertyIds.RecordIsCheckedOut);
				return _isCheckedOut;
			}
			set { _isCheckedOut = value; }
		}
		
		/**
		 * Returns Is the record a container record for attribute 'RecordIsContainer'
		 */
		TrimProperty<bool> _isContainer;
		[ApiMember (Name="RecordIsContainer", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIsContainer")]
		public TrimProperty<bool> IsContainer
		{
			get
			{
				_isContainer = setPropertyValue(_isContainer, PropertyIds.RecordIsContainer);
				return _isContainer;
			}
			set { _isContainer = value; }
		}
		
		/**
		 * Returns Is the record an electronic record for attribute 'RecordIsElectronic'
		 */
		TrimProperty<bool> _isElectronic;
		[ApiMember (Name="RecordIsElectronic", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIsElectronic")]
		public TrimProperty<bool> IsElectronic
		{
			get
			{
				_isElectronic = setPropertyValue(_isElectronic, PropertyIds.RecordIsElectronic);
				return _isElectronic;
			}
			set { _isElectronic = value; }
		}
		
		/**
		 * Returns Is Enclosed flag for attribute 'RecordIsEnclosed'
		 */
		TrimProperty<bool> _isEnclosed;
		/// <summary>
		/// IsEnclosed is documented for all verbs, while the other Is flags are GET only.
		/// </summary>
		[ApiMember (Name="RecordIsEnclosed", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordIsEnclosed")]
		public TrimProperty<bool> IsEnclosed
		{
			get
			{
				_isEnclosed = setPropertyValue(_isEnclosed, PropertyIds.RecordIsEnclosed);
				return _isEnclosed;
			}
			set { _isEnclosed = value; }
		}
		
		/**
		 * Returns Is the record part of a series for attribute 'RecordIsInPartSeries'
		 */
		TrimProperty<bool> _isInPartSeries;
		[ApiMember (Name="RecordIsInPartSeries", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIsInPartSeries")]
		public TrimProperty<bool> IsInPartSeries
		{
			get
			{
				_isInPartSeries = setPropertyValue(_isInPartSeries, PropertyIds.RecordIsInPartSeries);
				return _isInPartSeries;
			}
			set { _isInPartSeries = value; }
		}
		
		/**
		 * Returns Is the record the part series root for attribute 'RecordIsRootOfPartSeries'
		 */
		TrimProperty<bool> _isRootOfPartSeries;
		[ApiMember (Name="RecordIsRootOfPartSeries", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIsRootOfPartSeries")]
		public TrimProperty<bool> IsRootOfPartSeries
		{
			get
			{
				_isRootOfPartSeries = setPropertyValue(_isRootOfPartSeries, PropertyIds.RecordIsRootOfPartSeries);
				return _isRootOfPartSeries;
			}
			set { _isRootOfPartSeries = value; }
		}
		
		/**
		 * Returns Is shared flag for attribute 'RecordIsShared'
		 */
		TrimProperty<bool> _isShared;
		[ApiMember (Name="RecordIsShared", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIsShared")]
		public TrimProperty<bool> IsShared
		{
			get
			{
				_isShared = setPropertyValue(_isShared, PropertyIds.RecordIsShared);
				return _isShared;
			}
			set { _isShared = value; }
		}
		
		/**
		 * Returns Signed flag for attribute 'RecordIsSigned'
		 */
		TrimProperty<bool> _isSigned;
		[ApiMember (Name="RecordIsSigned", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordIsSigned")]
		public TrimProperty<bool> IsSigned
		{
			get
			{
				_isSigned = setPropertyValue(_isSigned, PropertyIds.RecordIsSigned);
				return _isSigned;
			}
			set { _isSigned = value; }
		}
		
		/**
		 * Returns Jurisdictions Record List for attribute 'RecordJurisdictions'
		 */
		TrimStringProperty _jurisdictions;
		/// <summary>
		/// Jurisdictions is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordJurisdictions", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordJurisdictions")]
		public TrimStringProperty Jurisdictions
		{
			get
			{
				_jurisdictions = setPropertyValue(_jurisdictions, PropertyIds.RecordJurisdictions);
				return _jurisdictions;
			}
			set { _jurisdictions = value; }
		}
		
		/**
		 * Returns All keywords attached to this record for attribute 'RecordKeywords'
		 */
		TrimStringProperty _keywords;
		/// <summary>
		/// Keywords and AttachedKeywords are separate keys, each fetched independently.
		/// </summary>
		[ApiMember (Name="RecordKeywords", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordKeywords")]
		public TrimStringProperty Keywords
		{
			get
			{
				_keywords = setPropertyValue(_keywords, PropertyIds.RecordKeywords);
				return _keywords;
			}
			set { _keywords = value; }
		}
		
		/**
		 * The date that the last of this record's actions will be completed for attribute 'RecordLastActionDate'
		 */
		TrimDateTime _lastActionDate;
		/// <summary>
		/// This date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordLastActionDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordLastActionDate")]
		public TrimDateTime LastActionDate
		{
			get
			{
				_lastActionDate = setPropertyValue(_lastActionDate, PropertyIds.RecordLastActionDate);
				return _lastActionDate;
			}
			set { _lastActionDate = value; }
		}
		
		/**
		 * Long (user-friendly ) Number of the record for attribute 'RecordLongNumber'
		 */
		TrimStringProperty _longNumber;
		/// <summary>
		/// This member is documented for all verbs, while Number is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordLongNumber", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordLongNumber")]
		public TrimStringProperty LongNumber
		{
			get
			{
				_longNumber = setPropertyValue(_longNumber, PropertyIds.RecordLongNumber);
				return _longNumber;
			}
			set { _longNumber = value; }
		}
		
		/**
		 * Returns Make Inactive Date flag for attribute 'RecordMakeInactiveDate'
		 */
		TrimDateTime _makeInactiveDate;
		/// <summary>
		/// This member is a TrimDateTime despite its comment calling it a flag. It is separate from
		/// DateInactive and uses its own PropertyIds key.
		/// </summary>
		[ApiMember (Name="RecordMakeInactiveDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordMakeInactiveDate")]
		public TrimDateTime MakeInactiveDate
		{
			get
			{
				_makeInactiveDate = setPropertyValue(_makeInactiveDate, PropertyIds.RecordMakeInactiveDate);
				return _makeInactiveDate;
			}
			set { _makeInactiveDate = value; }
		}
		
		/**
		 * Returns The manual destruction date for attribute 'RecordManualDestructionDate'
		 */
		TrimDateTime _manualDestructionDate;
		/// <summary>
		/// This is a separate key from DestructionDate and is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordManualDestructionDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordManualDestructionDate")]
		public TrimDateTime ManualDestructionDate
		{
			get
			{
				_manualDestructionDate = setPropertyValue(_manualDestructionDate, PropertyIds.RecordManualDestructionDate);
				return _manualDestructionDate;
			}
			set { _manualDestructionDate = value; }
		}
		
		/**
		 * Returns Name of matter if the matter plug-in exists for attribute 'RecordMatterName'
		 */
		TrimStringProperty _matterName;
		[ApiMember (Name="RecordMatterName", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordMatterName")]
		public TrimStringProperty MatterName
		{
			get
			{
				_matterName = setPropertyValue(_matterName, PropertyIds.RecordMatterName);
				return _matterName;
			}
			set { _matterName = value; }
		}
		
		/**
		 * Returns Matter number if the matter plug-in exists for attribute 'RecordMatterNumber'
		 */
		TrimStringProperty _matterNumber;
		[ApiMember (Name="RecordMatterNumber", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordMatterNumber")]
		public TrimStringProperty MatterNumber
		{
			get
			{
				_matterNumber = setPropertyValue(_matterNumber, PropertyIds.RecordMatterNumber);
				return _matterNumber;
			}
			set { _matterNumber = value; }
		}
		
		/**
		 * Returns The media type for attribute 'RecordMediaType'
		 */
		TrimProperty<MediaTypes> _mediaType;
		/// <summary>
		/// The documented values come from MediaTypes.
		/// </summary>
		[ApiAllowableValues ("RecordMediaType", typeof (MediaTypes))]
		[ApiMember (Name="RecordMediaType", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordMediaType")]
		public TrimProperty<MediaTypes> MediaType
		{
			get
			{
				_mediaType = setPropertyValue(_mediaType, PropertyIds.RecordMediaType);
				return _mediaType;
			}
			set { _mediaType = value; }
		}
		
		/**
		 * Returns Email Message ID for attribute 'RecordMessageId'
		 */
		TrimStringProperty _messageId;
		[ApiMember (Name="RecordMessageId", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordMessageId")]
		public TrimStringProperty MessageId
		{
			get
			{
				_messageId = setPropertyValue(_messageId, PropertyIds.RecordMessageId);
				return _messageId;
			}
			set { _messageId = value; }
		}
		
		/**
		 * Mime type of the primary document of this record for attribute 'RecordMimeType'
		 */
		TrimStringProperty _mimeType;
		/// <summary>
		/// The MIME type is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordMimeType", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordMimeType")]
		public TrimStringProperty MimeType
		{
			get
			{
				_mimeType = setPropertyValue(_mimeType, PropertyIds.RecordMimeType);
				return _mimeType;
			}
			set { _mimeType = value; }
		}
		
		/**
		 * Returns Formatted information about the movement of the record for attribute 'RecordMovementHistory'
		 */
		TrimStringProperty _movementHistory;
		/// <summary>
		/// The movement history is one formatted string.
		/// </summary>
		[ApiMember (Name="RecordMovementHistory", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordMovementHistory")]
		public TrimStringProperty MovementHistory
		{
			get
			{
				_movementHistory = setPropertyValue(_movementHistory, PropertyIds.RecordMovementHistory);
				return _movementHistory;
			}
			set { _movementHistory = value; }
		}
		
		/**
		 * Returns Authorization comments by current user for attribute 'RecordMyAuthorizationComments'
		 */
		TrimStringProperty _myAuthorizationComments;
		/// <summary>
		/// These comments are documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordMyAuthorizationComments", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordMyAuthorizationComments")]
		public TrimStringProperty MyAuthorizationComments
		{
			get
			{
				_myAuthorizationComments = setPropertyValue(_myAuthorizationComments, PropertyIds.RecordMyAuthorizationComments);
				return _myAuthorizationComments;
			}
			set { _myAuthorizationComments = value; }
		}
		
		/**
		 * Returns Flag current user has completed giving authorization for attribute 'RecordMyAuthorizationComplete'
		 */
		TrimProperty<bool> _myAuthorizationComplete;
		/// <summary>
		/// This flag is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordMyAuthorizationComplete", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordMyAuthorizationComplete")]
		public TrimProperty<bool> MyAuthorizationComplete
		{
			get
			{
				_myAuthorizationComplete = setPropertyValue(_myAuthorizationComplete, PropertyIds.RecordMyAuthorizationComplete);
				return _myAuthorizationComplete;
			}
			set { _myAuthorizationComplete = value; }
		}
		
		/**
		 * Returns Review comments by current user for attribute 'RecordMyReviewComments'
		 */
		TrimStringProperty _myReviewComments;
		/// <summary>
		/// These comments are documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordMyReviewComments", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordMyReviewComments")]
		public TrimStringProperty MyReviewComments
		{
			get
			{
				_myReviewComments = setPropertyValue(_myReviewComments, PropertyIds.RecordMyReviewComments);
				return _myReviewComments;
			}
			set { _myReviewComments = value; }
		}
		
		/**
		 * Returns Flag current user has completed giving review for attribute 'RecordMyReviewComplete'
		 */
		TrimProperty<bool> _myReviewComplete;
		/// <summary>
		/// This flag is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordMyReviewComplete", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordMyReviewComplete")]
		public TrimProperty<bool> MyReviewComplete
		{
			get
			{
				_myReviewComplete = setPropertyValue(_myReviewComplete, PropertyIds.RecordMyReviewComplete);
				return _myReviewComplete;
			}
			set { _myReviewComplete = value; }
		}
		
		/**
		 * Returns Number of pages of the record if it is electronic for attribute 'RecordNbrPages'
		 */
		TrimProperty<int> _nbrPages;
		/// <summary>
		/// The page count is an int wrapper documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordNbrPages", DataType="integer", IsRequired=false)]
		[DataMember(Name="RecordNbrPages")]
		public TrimProperty<int> NbrPages
		{
			get
			{
				_nbrPages = setPropertyValue(_nbrPages, PropertyIds.RecordNbrPages);
				return _nbrPages;
			}
			set { _nbrPages = value; }
		}
		
		/**
		 * Returns This document needs someone to authorize it for attribute 'RecordNeedsAuthorization'
		 */
		TrimProperty<bool> _needsAuthorization;
		/// <summary>
		/// This flag is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordNeedsAuthorization", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordNeedsAuthorization")]
		public TrimProperty<bool> NeedsAuthorization
		{
			get
			{
				_needsAuthorization = setPropertyValue(_needsAuthorization, PropertyIds.RecordNeedsAuthorization);
				return _needsAuthorization;
			}
			set { _needsAuthorization = value; }
		}
		
		/**
		 * Returns This Record needs a Data Entry Form completed for attribute 'RecordNeedsDataEntryForm'
		 */
		TrimProperty<bool> _needsDataEntryForm;
		/// <summary>
		/// This flag is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordNeedsDataEntryForm", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordNeedsDataEntryForm")]
		public TrimProperty<bool> NeedsDataEntryForm
		{
			get
			{
				_needsDataEntryForm = setPropertyValue(_needsDataEntryForm, PropertyIds.RecordNeedsDataEntryForm);
				return _needsDataEntryForm;
			}
			set { _needsDataEntryForm = value; }
		}
		
		/**
		 * Returns This document needs someone to review it for attribute 'RecordNeedsReview'
		 */
		TrimProperty<bool> _needsReview;
		/// <summary>
		/// This flag is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordNeedsReview", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordNeedsReview")]
		public TrimProperty<bool> NeedsReview
		{
			get
			{
				_needsReview = setPropertyValue(_needsReview, PropertyIds.RecordNeedsReview);
				return _needsReview;
			}
			set { _needsReview = value; }
		}
		
		/**
		 * Returns Earliest next due date for attribute 'RecordNextTaskDue'
		 */
		TrimStringProperty _nextTaskDue;
		/// <summary>
		/// Although described as a due date, this is documented and typed as a string, not a
		/// TrimDateTime, so callers must not expect a date structure.
		/// </summary>
		[ApiMember (Name="RecordNextTaskDue", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordNextTaskDue")]
		public TrimStringProperty NextTaskDue
		{
			get
			{
				_nextTaskDue = setPropertyValue(_nextTaskDue, PropertyIds.RecordNextTaskDue);
				return _nextTaskDue;
			}
			set { _nextTaskDue = value; }
		}
		
		/**
		 * Returns Notes of the Action for attribute 'RecordNotes'
		 */
		TrimStringProperty _notes;
		/// <summary>
		/// The notes are documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordNotes", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordNotes")]
		public TrimStringProperty Notes
		{
			get
			{
				_notes = setPropertyValue(_notes, PropertyIds.RecordNotes);
				return _notes;
			}
			set { _notes = value; }
		}
		
		/**
		 * Returns Number of action for attribute 'RecordNumber'
		 */
		TrimStringProperty _number;
		/// <summary>
		/// This member serializes as "RecordNumber". LongNumber is a separate key.
		/// </summary>
		[ApiMember (Name="RecordNumber", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordNumber")]
		public TrimStringProperty Number
		{
			get
			{
				_number = setPropertyValue(_number, PropertyIds.RecordNumber);
				return _number;
			}
			set { _number = value; }
		}
		
		/**
		 * Returns A list of overdue actions for attribute 'RecordOverdueActions'
		 */
		TrimStringProperty _overdueActions;
		[ApiMember (Name="RecordOverdueActions", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordOverdueActions")]
		public TrimStringProperty OverdueActions
		{
			get
			{
				_overdueActions = setPropertyValue(_overdueActions, PropertyIds.RecordOverdueActions);
				return _overdueActions;
			}
			set { _overdueActions = value; }
		}
		
		/**
		 * Returns Preserve Hierarchy On Data for attribute 'RecordPreserveHierarchyOnDataEntry'
		 */
		TrimProperty<bool> _preserveHierarchyOnDataEntry;
		/// <summary>
		/// This flag is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordPreserveHierarchyOnDataEntry", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordPreserveHierarchyOnDataEntry")]
		public TrimProperty<bool> PreserveHierarchyOnDataEntry
		{
			get
			{
				_preserveHierarchyOnDataEntry = setPropertyValue(_preserveHierarchyOnDataEntry, PropertyIds.RecordPreserveHierarchyOnDataEntry);
				return _preserveHierarchyOnDataEntry;
			}
			set { _preserveHierarchyOnDataEntry = value; }
		}
		
		/**
		 * Returns New Priority value for attribute 'RecordPriority'
		 */
		TrimStringProperty _priority;
		/// <summary>
		/// The priority is carried as a string wrapper, not as a numeric or enum type.
		/// </summary>
		[ApiMember (Name="RecordPriority", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordPriority")]
		public TrimStringProperty Priority
		{
			get
			{
				_priority = setPropertyValue(_priority, PropertyIds.RecordPriority);
				return _priority;
			}
			set { _priority = value; }
		}
		
		/**
		 * Returns The reason this record was recycled for attribute 'RecordReasonRecycled'
		 */
		TrimProperty<RecycleReasons> _reasonRecycled;
		/// <summary>
		/// The documented values come from RecycleReasons.
		/// </summary>
		[ApiAllowableValues ("RecordReasonRecycled", typeof (RecycleReasons))]
		[ApiMember (Name="RecordReasonRecycled", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordReasonRecycled")]
		public TrimProperty<RecycleReasons> ReasonRecycled
		{
			get
			{
				_reasonRecycled = setPropertyValue(_reasonRecycled, PropertyIds.RecordReasonRecycled);
				return _reasonRecycled;
			}
			set { _reasonRecycled = value; }
		}
		
		/**
		 * Returns A list of records this record was redacted from for attribute 'RecordRedactedFrom'
		 */
		TrimStringProperty _redactedFrom;
		/// <summary>
		/// The redaction sources are carried as one string.
		/// </summary>
		[ApiMember (Name="RecordRedactedFrom", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordRedactedFrom")]
		public TrimStringProperty RedactedFrom
		{
			get
			{
				_redactedFrom = setPropertyValue(_redactedFrom, PropertyIds.RecordRedactedFrom);
				return _redactedFrom;
			}
			set { _redactedFrom = value; }
		}
		
		/**
		 * Returns A list of records redacted copies were made and saved to for attribute 'RecordRedactionsOf'
		 */
		TrimStringProperty _redactionsOf;
		/// <summary>
		/// The redaction targets are carried as one string.
		/// </summary>
		[ApiMember (Name="RecordRedactionsOf", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordRedactionsOf")]
		public TrimStringProperty RedactionsOf
		{
			get
			{
				_redactionsOf = setPropertyValue(_redactionsOf, PropertyIds.RecordRedactionsOf);
				return _redactionsOf;
			}
			set { _redactionsOf = value; }
		}
		
		/**
		 * Returns A list of records related to this record for attribute 'RecordRelatedRecs'
		 */
		TrimStringProperty _relatedRecs;
		/// <summary>
		/// The related records are carried as one string wrapper, not as a collection of
		/// references.
		/// </summary>
		[ApiMember (Name="RecordRelatedRecs", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordRelatedRecs")]
		public TrimStringProperty RelatedRecs
		{
			get
			{
				_relatedRecs = setPropertyValue(_relatedRecs, PropertyIds.RecordRelatedRecs);
				return _relatedRecs;
			}
			set { _relatedRecs = value; }
		}
		
		/**
		 * Returns Number of renditions for attribute 'RecordRenditionCount'
		 */
		TrimProperty<int> _renditionCount;
		/// <summary>
		/// The rendition count is an int, unlike AlternateContentsCount, which is a long.
		/// </summary>
		[ApiMember (Name="RecordRenditionCount", DataType="integer", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordRenditionCount")]
		public TrimProperty<int> RenditionCount
		{
			get
			{
				_renditionCount = setPropertyValue(_renditionCount, PropertyIds.RecordRenditionCount);
				return _renditionCount;
			}
			set { _renditionCount = value; }
		}
		
		/**
		 * Returns Requests for attribute 'RecordRequests'
		 */
		TrimStringProperty _requests;
		[ApiMember (Name="RecordRequests", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordRequests")]
		public TrimStringProperty Requests
		{
			get
			{
				_requests = setPropertyValue(_requests, PropertyIds.RecordRequests);
				return _requests;
			}
			set { _requests = value; }
		}
		
		/**
		 * Returns Due date and time for attribute 'RecordReturnDueDateTime'
		 */
		TrimDateTime _returnDueDateTime;
		/// <summary>
		/// The return due date is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordReturnDueDateTime", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordReturnDueDateTime")]
		public TrimDateTime ReturnDueDateTime
		{
			get
			{
				_returnDueDateTime = setPropertyValue(_returnDueDateTime, PropertyIds.RecordReturnDueDateTime);
				return _returnDueDateTime;
			}
			set { _returnDueDateTime = value; }
		}
		
		/**
		 * The date that the current user has been assigned to review this record for attribute 'RecordReviewDate'
		 */
		TrimDateTime _reviewDate;
		/// <summary>
		/// ReviewDate and ReviewDueDate are separate dates with separate keys.
		/// </summary>
		[ApiMember (Name="RecordReviewDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordReviewDate")]
		public TrimDateTime ReviewDate
		{
			get
			{
				_reviewDate = setPropertyValue(_reviewDate, PropertyIds.RecordReviewDate);
				return _reviewDate;
			}
			set { _reviewDate = value; }
		}
		
		/**
		 * Returns Review Due Date for attribute 'RecordReviewDueDate'
		 */
		TrimDateTime _reviewDueDate;
		/// <summary>
		/// The review due date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordReviewDueDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordReviewDueDate")]
		public TrimDateTime ReviewDueDate
		{
			get
			{
				_reviewDueDate = setPropertyValue(_reviewDueDate, PropertyIds.RecordReviewDueDate);
				return _reviewDueDate;
			}
			set { _reviewDueDate = value; }
		}
		
		/**
		 * Returns Are reviewers to be allowed to edit this document for attribute 'RecordReviewersCanEdit'
		 */
		TrimProperty<bool> _reviewersCanEdit;
		/// <summary>
		/// This flag is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordReviewersCanEdit", DataType="boolean", IsRequired=false)]
		[DataMember(Name="RecordReviewersCanEdit")]
		public TrimProperty<bool> ReviewersCanEdit
		{
			get
			{
				_reviewersCanEdit = setPropertyValue(_reviewersCanEdit, PropertyIds.RecordReviewersCanEdit);
				return _reviewersCanEdit;
			}
			set { _reviewersCanEdit = value; }
		}
		
		/**
		 * Returns Review state for attribute 'RecordReviewState'
		 */
		TrimProperty<DocumentReviewStates> _reviewState;
		/// <summary>
		/// The documented values come from DocumentReviewStates.
		/// </summary>
		[ApiAllowableValues ("RecordReviewState", typeof (DocumentReviewStates))]
		[ApiMember (Name="RecordReviewState", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordReviewState")]
		public TrimProperty<DocumentReviewStates> ReviewState
		{
			get
			{
				_reviewState = setPropertyValue(_reviewState, PropertyIds.RecordReviewState);
				return _reviewState;
			}
			set { _reviewState = value; }
		}
		
		/**
		 * Returns Review State date for attribute 'RecordReviewStateDate'
		 */
		TrimDateTime _reviewStateDate;
		/// <summary>
		/// The review state date is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordReviewStateDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordReviewStateDate")]
		public TrimDateTime ReviewStateDate
		{
			get
			{
				_reviewStateDate = setPropertyValue(_reviewStateDate, PropertyIds.RecordReviewStateDate);
				return _reviewStateDate;
			}
			set { _reviewStateDate = value; }
		}
		
		/**
		 * Returns The number of revisions of the primary document revisions for attribute 'RecordRevisionCount'
		 */
		TrimProperty<int> _revisionCount;
		/// <summary>
		/// The revision count is an int wrapper and is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordRevisionCount", DataType="integer", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordRevisionCount")]
		public TrimProperty<int> RevisionCount
		{
			get
			{
				_revisionCount = setPropertyValue(_revisionCount, PropertyIds.RecordRevisionCount);
				return _revisionCount;
			}
			set { _revisionCount = value; }
		}
		
		/**
		 * Returns The revision number of the primary document for attribute 'RecordRevisionNumber'
		 */
		TrimProperty<int> _revisionNumber;
		/// <summary>
		/// The revision number is an int wrapper and is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordRevisionNumber", DataType="integer", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordRevisionNumber")]
		public TrimProperty<int> RevisionNumber
		{
			get
			{
				_revisionNumber = setPropertyValue(_revisionNumber, PropertyIds.RecordRevisionNumber);
				return _revisionNumber;
			}
			set { _revisionNumber = value; }
		}
		
		/**
		 * Returns SAP Archive Date for attribute 'RecordSapArchiveDate'
		 */
		TrimDateTime _sapArchiveDate;
		/// <summary>
		/// The SAP dates are documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapArchiveDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordSapArchiveDate")]
		public TrimDateTime SapArchiveDate
		{
			get
			{
				_sapArchiveDate = setPropertyValue(_sapArchiveDate, PropertyIds.RecordSapArchiveDate);
				return _sapArchiveDate;
			}
			set { _sapArchiveDate = value; }
		}
		
		/**
		 * Returns SAP Archive Link File Version for attribute 'RecordSapArchiveLinkVsn'
		 */
		TrimStringProperty _sapArchiveLinkVsn;
		/// <summary>
		/// The SAP link version is a string documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapArchiveLinkVsn", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapArchiveLinkVsn")]
		public TrimStringProperty SapArchiveLinkVsn
		{
			get
			{
				_sapArchiveLinkVsn = setPropertyValue(_sapArchiveLinkVsn, PropertyIds.RecordSapArchiveLinkVsn);
				return _sapArchiveLinkVsn;
			}
			set { _sapArchiveLinkVsn = value; }
		}
		
		/**
		 * Returns SAP Business ID for attribute 'RecordSapBusinessId'
		 */
		TrimStringProperty _sapBusinessId;
		/// <summary>
		/// The SAP business ID is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapBusinessId", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapBusinessId")]
		public TrimStringProperty SapBusinessId
		{
			get
			{
				_sapBusinessId = setPropertyValue(_sapBusinessId, PropertyIds.RecordSapBusinessId);
				return _sapBusinessId;
			}
			set { _sapBusinessId = value; }
		}
		
		/**
		 * Returns SAP Business Object for attribute 'RecordSapBusinessObject'
		 */
		TrimStringProperty _sapBusinessObject;
		/// <summary>
		/// The SAP business object is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapBusinessObject", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapBusinessObject")]
		public TrimStringProperty SapBusinessObject
		{
			get
			{
				_sapBusinessObject = setPropertyValue(_sapBusinessObject, PropertyIds.RecordSapBusinessObject);
				return _sapBusinessObject;
			}
			set { _sapBusinessObject = value; }
		}
		
		/**
		 * Returns SAP Creator Name for attribute 'RecordSapCreatorName'
		 */
		TrimStringProperty _sapCreatorName;
		/// <summary>
		/// The SAP creator name is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapCreatorName", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapCreatorName")]
		public TrimStringProperty SapCreatorName
		{
			get
			{
				_sapCreatorName = setPropertyValue(_sapCreatorName, PropertyIds.RecordSapCreatorName);
				return _sapCreatorName;
			}
			set { _sapCreatorName = value; }
		}
		
		/**
		 * Returns SAP Customer Name for attribute 'RecordSapCustomerName'
		 */
		TrimStringProperty _sapCustomerName;
		/// <summary>
		/// The SAP customer name is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapCustomerName", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapCustomerName")]
		public TrimStringProperty SapCustomerName
		{
			get
			{
				_sapCustomerName = setPropertyValue(_sapCustomerName, PropertyIds.RecordSapCustomerName);
				return _sapCustomerName;
			}
			set { _sapCustomerName = value; }
		}
		
		/**
		 * Returns SAP Customer Number for attribute 'RecordSapCustomerNumber'
		 */
		TrimStringProperty _sapCustomerNumber;
		/// <summary>
		/// The SAP customer number is a string, so leading zeros are kept.
		/// </summary>
		[ApiMember (Name="RecordSapCustomerNumber", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapCustomerNumber")]
		public TrimStringProperty SapCustomerNumber
		{
			get
			{
				_sapCustomerNumber = setPropertyValue(_sapCustomerNumber, PropertyIds.RecordSapCustomerNumber);
				return _sapCustomerNumber;
			}
			set { _sapCustomerNumber = value; }
		}
		
		/**
		 * Returns SAP Document ID for attribute 'RecordSapDocumentId'
		 */
		TrimStringProperty _sapDocumentId;
		/// <summary>
		/// The SAP document ID is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapDocumentId", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapDocumentId")]
		public TrimStringProperty SapDocumentId
		{
			get
			{
				_sapDocumentId = setPropertyValue(_sapDocumentId, PropertyIds.RecordSapDocumentId);
				return _sapDocumentId;
			}
			set { _sapDocumentId = value; }
		}
		
		/**
		 * Returns SAP Document Protection for attribute 'RecordSapDocumentProtection'
		 */
		TrimStringProperty _sapDocumentProtection;
		/// <summary>
		/// The SAP protection value is a string documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapDocumentProtection", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapDocumentProtection")]
		public TrimStringProperty SapDocumentProtection
		{
			get
			{
				_sapDocumentProtection = setPropertyValue(_sapDocumentProtection, PropertyIds.RecordSapDocumentProtection);
				return _sapDocumentProtection;
			}
			set { _sapDocumentProtection = value; }
		}
		
		/**
		 * Returns SAP Document Type for attribute 'RecordSapDocumentType'
		 */
		TrimStringProperty _sapDocumentType;
		/// <summary>
		/// The SAP document type is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapDocumentType", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapDocumentType")]
		public TrimStringProperty SapDocumentType
		{
			get
			{
				_sapDocumentType = setPropertyValue(_sapDocumentType, PropertyIds.RecordSapDocumentType);
				return _sapDocumentType;
			}
			set { _sapDocumentType = value; }
		}
		
		/**
		 * Returns SAP Modified Date for attribute 'RecordSapModifiedDate'
		 */
		TrimDateTime _sapModifiedDate;
		/// <summary>
		/// This date is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapModifiedDate", DataType="object", IsRequired=false)]
		[DataMember(Name="RecordSapModifiedDate")]
		public TrimDateTime SapModifiedDate
		{
			get
			{
				_sapModifiedDate = setPropertyValue(_sapModifiedDate, PropertyIds.RecordSapModifiedDate);
				return _sapModifiedDate;
			}
			set { _sapModifiedDate = value; }
		}
		
		/**
		 * Returns SAP Repository Id for attribute 'RecordSapReposId'
		 */
		TrimStringProperty _sapReposId;
		/// <summary>
		/// The SAP repository ID is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSapReposId", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSapReposId")]
		public TrimStringProperty SapReposId
		{
			get
			{
				_sapReposId = setPropertyValue(_sapReposId, PropertyIds.RecordSapReposId);
				return _sapReposId;
			}
			set { _sapReposId = value; }
		}
		
		/**
		 * This dataset property returns Date this record is scheduled for disposal for attribute 'RecordScheduledDisposalDate'
		 */
		TrimDateTime _scheduledDisposalDate;
		/// <summary>
		/// This is a distinct key from DisposalDate and is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordScheduledDisposalDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordScheduledDisposalDate")]
		public TrimDateTime ScheduledDisposalDate
		{
			get
			{
				_scheduledDisposalDate = setPropertyValue(_scheduledDisposalDate, PropertyIds.RecordScheduledDisposalDate);
				return _scheduledDisposalDate;
			}
			set { _scheduledDisposalDate = value; }
		}
		
		/**
		 * Returns The disposal method scheduled to be used for attribute 'RecordScheduledDisposalMethod'
		 */
		TrimProperty<DisposalType> _scheduledDisposalMethod;
		/// <summary>
		/// This uses the same DisposalType list as DisposalMethod.
		/// </summary>
		[ApiAllowableValues ("RecordScheduledDisposalMethod", typeof (DisposalType))]
		[ApiMember (Name="RecordScheduledDisposalMethod", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordScheduledDisposalMethod")]
		public TrimProperty<DisposalType> ScheduledDisposalMethod
		{
			get
			{
				_scheduledDisposalMethod = setPropertyValue(_scheduledDisposalMethod, PropertyIds.RecordScheduledDisposalMethod);
				return _scheduledDisposalMethod;
			}
			set { _scheduledDisposalMethod = value; }
		}
		
		/**
		 * Returns The disposal status of the record for attribute 'RecordScheduledDisposalStatus'
		 */
		TrimProperty<DisposalScheduleStatus> _scheduledDisposalStatus;
		/// <summary>
		/// The documented values come from DisposalScheduleStatus. ScheduledInactiveStatus uses the
		/// same enum.
		/// </summary>
		[ApiAllowableValues ("RecordScheduledDisposalStatus", typeof (DisposalScheduleStatus))]
		[ApiMember (Name="RecordScheduledDisposalStatus", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordScheduledDisposalStatus")]
		public TrimProperty<DisposalScheduleStatus> ScheduledDisposalStatus
		{
			get
			{
				_scheduledDisposalStatus = setPropertyValue(_scheduledDisposalStatus, PropertyIds.RecordScheduledDisposalStatus);
				return _scheduledDisposalStatus;
			}
			set { _scheduledDisposalStatus = value; }
		}
		
		/**
		 * Returns The inactivity status of the record for attribute 'RecordScheduledInactiveStatus'
		 */
		TrimProperty<DisposalScheduleStatus> _scheduledInactiveStatus;
		/// <summary>
		/// This reuses DisposalScheduleStatus for the inactivity status.
		/// </summary>
		[ApiAllowableValues ("RecordScheduledInactiveStatus", typeof (DisposalScheduleStatus))]
		[ApiMember (Name="RecordScheduledInactiveStatus", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordScheduledInactiveStatus")]
		public TrimProperty<DisposalScheduleStatus> ScheduledInactiveStatus
		{
			get
			{
				_scheduledInactiveStatus = setPropertyValue(_scheduledInactiveStatus, PropertyIds.RecordScheduledInactiveStatus);
				return _scheduledInactiveStatus;
			}
			set { _scheduledInactiveStatus = value; }
		}
		
		/**
		 * Returns SDM100 environment ID (Optional) for attribute 'RecordSdmEnvironmentID'
		 */
		TrimStringProperty _sdmEnvironmentID;
		/// <summary>
		/// The SDM identifiers are strings documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSdmEnvironmentID", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSdmEnvironmentID")]
		public TrimStringProperty SdmEnvironmentID
		{
			get
			{
				_sdmEnvironmentID = setPropertyValue(_sdmEnvironmentID, PropertyIds.RecordSdmEnvironmentID);
				return _sdmEnvironmentID;
			}
			set { _sdmEnvironmentID = value; }
		}
		
		/**
		 * Returns SDM100 file name for attribute 'RecordSdmFileName'
		 */
		TrimStringProperty _sdmFileName;
		/// <summary>
		/// The file name is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSdmFileName", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSdmFileName")]
		public TrimStringProperty SdmFileName
		{
			get
			{
				_sdmFileName = setPropertyValue(_sdmFileName, PropertyIds.RecordSdmFileName);
				return _sdmFileName;
			}
			set { _sdmFileName = value; }
		}
		
		/**
		 * Returns SDM100 folder name for attribute 'RecordSdmFolderName'
		 */
		TrimStringProperty _sdmFolderName;
		/// <summary>
		/// The folder name is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSdmFolderName", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSdmFolderName")]
		public TrimStringProperty SdmFolderName
		{
			get
			{
				_sdmFolderName = setPropertyValue(_sdmFolderName, PropertyIds.RecordSdmFolderName);
				return _sdmFolderName;
			}
			set { _sdmFolderName = value; }
		}
		
		/**
		 * Returns SDM100 security run ID for attribute 'RecordSdmRunID'
		 */
		TrimStringProperty _sdmRunID;
		/// <summary>
		/// The run ID is a string documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSdmRunID", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSdmRunID")]
		public TrimStringProperty SdmRunID
		{
			get
			{
				_sdmRunID = setPropertyValue(_sdmRunID, PropertyIds.RecordSdmRunID);
				return _sdmRunID;
			}
			set { _sdmRunID = value; }
		}
		
		/**
		 * Returns SEC-compliant securing or not for attribute 'RecordSecCompliant'
		 */
		TrimProperty<bool> _secCompliant;
		/// <summary>
		/// This flag is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordSecCompliant", DataType="boolean", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordSecCompliant")]
		public TrimProperty<bool> SecCompliant
		{
			get
			{
				_secCompliant = setPropertyValue(_secCompliant, PropertyIds.RecordSecCompliant);
				return _secCompliant;
			}
			set { _secCompliant = value; }
		}
		
		/**
		 * Returns The security reason or access control code to use for attribute 'RecordSecurity'
		 */
		TrimStringProperty _security;
		/// <summary>
		/// Security is documented for all verbs. SecurityLocks is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordSecurity", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSecurity")]
		public TrimStringProperty Security
		{
			get
			{
				_security = setPropertyValue(_security, PropertyIds.RecordSecurity);
				return _security;
			}
			set { _security = value; }
		}
		
		/**
		 * Returns Security locks for attribute 'RecordSecurityLocks'
		 */
		TrimStringProperty _securityLocks;
		[ApiMember (Name="RecordSecurityLocks", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordSecurityLocks")]
		public TrimStringProperty SecurityLocks
		{
			get
			{
				_securityLocks = setPropertyValue(_securityLocks, PropertyIds.RecordSecurityLocks);
				return _securityLocks;
			}
			set { _securityLocks = value; }
		}
		
		/**
		 * Returns SharePoint Farm GUID for attribute 'RecordSpFarmGUID'
		 */
		TrimStringProperty _spFarmGUID;
		/// <summary>
		/// The SharePoint identifiers are plain strings, not Guid values, so no format is enforced
		/// here.
		/// </summary>
		[ApiMember (Name="RecordSpFarmGUID", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSpFarmGUID")]
		public TrimStringProperty SpFarmGUID
		{
			get
			{
				_spFarmGUID = setPropertyValue(_spFarmGUID, PropertyIds.RecordSpFarmGUID);
				return _spFarmGUID;
			}
			set { _spFarmGUID = value; }
		}
		
		/**
		 * Returns SharePoint GUID for attribute 'RecordSpGUID'
		 */
		TrimStringProperty _spGUID;
		/// <summary>
		/// The SharePoint GUID is a string documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSpGUID", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSpGUID")]
		public TrimStringProperty SpGUID
		{
			get
			{
				_spGUID = setPropertyValue(_spGUID, PropertyIds.RecordSpGUID);
				return _spGUID;
			}
			set { _spGUID = value; }
		}
		
		/**
		 * Returns SharePoint List Item Count for attribute 'RecordSpListItemCount'
		 */
		TrimProperty<int> _spListItemCount;
		/// <summary>
		/// The list item count is an int wrapper and is documented for GET only.
		/// </summary>
		[ApiMember (Name="RecordSpListItemCount", DataType="integer", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordSpListItemCount")]
		public TrimProperty<int> SpListItemCount
		{
			get
			{
				_spListItemCount = setPropertyValue(_spListItemCount, PropertyIds.RecordSpListItemCount);
				return _spListItemCount;
			}
			set { _spListItemCount = value; }
		}
		
		/**
		 * Returns SharePoint List type for attribute 'RecordSpListType'
		 */
		TrimStringProperty _spListType;
		/// <summary>
		/// The list type is a string documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSpListType", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSpListType")]
		public TrimStringProperty SpListType
		{
			get
			{
				_spListType = setPropertyValue(_spListType, PropertyIds.RecordSpListType);
				return _spListType;
			}
			set { _spListType = value; }
		}
		
		/**
		 * Returns SharePoint Site collection GUID for attribute 'RecordSpSiteCollectionGUID'
		 */
		TrimStringProperty _spSiteCollectionGUID;
		/// <summary>
		/// The site collection GUID is a string documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSpSiteCollectionGUID", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSpSiteCollectionGUID")]
		public TrimStringProperty SpSiteCollectionGUID
		{
			get
			{
				_spSiteCollectionGUID = setPropertyValue(_spSiteCollectionGUID, PropertyIds.RecordSpSiteCollectionGUID);
				return _spSiteCollectionGUID;
			}
			set { _spSiteCollectionGUID = value; }
		}
		
		/**
		 * Returns SharePoint element type for attribute 'RecordSpType'
		 */
		TrimProperty<SpElementType> _spType;
		/// <summary>
		/// The documented values come from SpElementType.
		/// </summary>
		[ApiAllowableValues ("RecordSpType", typeof (SpElementType))]
		[ApiMember (Name="RecordSpType", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordSpType")]
		public TrimProperty<SpElementType> SpType
		{
			get
			{
				_spType = setPropertyValue(_spType, PropertyIds.RecordSpType);
				return _spType;
			}
			set { _spType = value; }
		}
		
		/**
		 * Returns SharePoint URL for attribute 'RecordSpURL'
		 */
		TrimStringProperty _spURL;
		/// <summary>
		/// The SharePoint URL is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordSpURL", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordSpURL")]
		public TrimStringProperty SpURL
		{
			get
			{
				_spURL = setPropertyValue(_spURL, PropertyIds.RecordSpURL);
				return _spURL;
			}
			set { _spURL = value; }
		}
		
		/**
		 * This dataset property returns the Storage Destruction Date of the item for attribute 'RecordStorageDestructionDate'
		 */
		TrimDateTime _storageDestructionDate;
		/// <summary>
		/// This is a separate key from DestructionDate and ManualDestructionDate.
		/// </summary>
		[ApiMember (Name="RecordStorageDestructionDate", DataType="object", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordStorageDestructionDate")]
		public TrimDateTime StorageDestructionDate
		{
			get
			{
				_storageDestructionDate = setPropertyValue(_storageDestructionDate, PropertyIds.RecordStorageDestructionDate);
				return _storageDestructionDate;
			}
			set { _storageDestructionDate = value; }
		}
		
		/**
		 * Returns The name that would be given to the record if it was saved now for attribute 'RecordSuggestedFileName'
		 */
		TrimStringProperty _suggestedFileName;
		/// <summary>
		/// The suggested file name is computed elsewhere, and this getter only returns what
		/// setPropertyValue yields.
		/// </summary>
		[ApiMember (Name="RecordSuggestedFileName", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordSuggestedFileName")]
		public TrimStringProperty SuggestedFileName
		{
			get
			{
				_suggestedFileName = setPropertyValue(_suggestedFileName, PropertyIds.RecordSuggestedFileName);
				return _suggestedFileName;
			}
			set { _suggestedFileName = value; }
		}
		
		/**
		 * Returns Title for attribute 'RecordTitle'
		 */
		TrimStringProperty _title;
		/// <summary>
		/// This is the only member documented with IsRequired=true. Every other attribute in this
		/// class is optional in the API description.
		/// </summary>
		[ApiMember (Name="RecordTitle", DataType="string", IsRequired=true)]
		[DataMember(Name="RecordTitle")]
		public TrimStringProperty Title
		{
			get
			{
				// Title follows the same read pattern as the rest: the stored value is handed to
				// setPropertyValue on every access and replaced by its result.
				_title = setPropertyValue(_title, PropertyIds.RecordTitle);
				return _title;
			}
			set { _title = value; }
		}
		
		/**
		 * Returns The brief summary of this record, including its task type and any blocking tasks, or if already started or completed
		 * 	 formatted data about who it is currently being worked on by
		 *  for attribute 'RecordTopLevelActions'
		 */
		TrimStringProperty _topLevelActions;
		/// <summary>
		/// This summary is a single string wrapper. Any structure inside it is not modeled here.
		/// </summary>
		[ApiMember (Name="RecordTopLevelActions", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordTopLevelActions")]
		public TrimStringProperty TopLevelActions
		{
			get
			{
				_topLevelActions = setPropertyValue(_topLevelActions, PropertyIds.RecordTopLevelActions);
				return _topLevelActions;
			}
			set { _topLevelActions = value; }
		}
		
		/**
		 * Returns Typed Title for attribute 'RecordTypedTitle'
		 */
		TrimStringProperty _typedTitle;
		/// <summary>
		/// TypedTitle is a separate key from Title and GeneratedTitle. Only Title is marked as
		/// required.
		/// </summary>
		[ApiMember (Name="RecordTypedTitle", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordTypedTitle")]
		public TrimStringProperty TypedTitle
		{
			get
			{
				_typedTitle = setPropertyValue(_typedTitle, PropertyIds.RecordTypedTitle);
				return _typedTitle;
			}
			set { _typedTitle = value; }
		}
		
		/**
		 * Returns Number of times a file has been viewed for attribute 'RecordViewCounter'
		 */
		TrimProperty<long> _viewCounter;
		/// <summary>
		/// The view counter is a long, matching the other open-ended counters in this class.
		/// </summary>
		[ApiMember (Name="RecordViewCounter", DataType="integer", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordViewCounter")]
		public TrimProperty<long> ViewCounter
		{
			get
			{
				_viewCounter = setPropertyValue(_viewCounter, PropertyIds.RecordViewCounter);
				return _viewCounter;
			}
			set { _viewCounter = value; }
		}
		
		/**
		 * Returns View Pane Id for attribute 'RecordViewPaneId'
		 */
		TrimStringProperty _viewPaneId;
		[ApiMember (Name="RecordViewPaneId", DataType="string", IsRequired=false , Verb="GET")]
		[DataMember(Name="RecordViewPaneId")]
		public TrimStringProperty ViewPaneId
		{
			get
			{
				_viewPaneId = setPropertyValue(_viewPaneId, PropertyIds.RecordViewPaneId);
				return _viewPaneId;
			}
			set { _viewPaneId = value; }
		}
		
		/**
		 * Returns XDMS Id for attribute 'RecordXdmsId'
		 */
		TrimStringProperty _xdmsId;
		/// <summary>
		/// This ID is documented for all verbs.
		/// </summary>
		[ApiMember (Name="RecordXdmsId", DataType="string", IsRequired=false)]
		[DataMember(Name="RecordXdmsId")]
		public TrimStringProperty XdmsId
		{
			get
			{
				_xdmsId = setPropertyValue(_xdmsId, PropertyIds.RecordXdmsId);
				return _xdmsId;
			}
			set { _xdmsId = value; }
		}
	}
}
