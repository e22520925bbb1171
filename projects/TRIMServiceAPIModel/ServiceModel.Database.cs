/*
 * Describes a Database object for the service model as a DatabaseRef: a TrimMainObjectRef whose
 * getTrimType override reports BaseObjectTypes.Database, carrying one wrapped value per database
 * setting. Each setting is a private TrimProperty<T> or TrimStringProperty field behind a public
 * property. The getter hands the field and the matching PropertyIds constant to the inherited
 * setPropertyValue, stores the returned object back in the field and returns it. The setter writes
 * the field directly. The DataMember name sets the serialized key, and the ServiceStack ApiMember
 * and ApiAllowableValues attributes describe each member in the published API metadata.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
	/// <summary>
	/// Database ref.
	/// </summary>
	[DataContract]
	public class DatabaseRef : TrimMainObjectRef
	{
		/// <summary>
		/// Get the Type Associated with this Ref instance.
		/// </summary>
		/// <returns>The type of the database object</returns>
		protected override BaseObjectTypes getTrimType()
		{
			// The returned value is a constant, so every DatabaseRef reports the Database object
			// type no matter which of its properties are populated. It is the only method this
			// class overrides; every other member is a property wrapper.
			return BaseObjectTypes.Database;
		}
		/// <summary>
		/// Backing field for ActionReminder. Like every field in this class, it is read and written
		/// only by its own property, and that property's getter overwrites it with whatever
		/// setPropertyValue returns.
		/// </summary>
		TrimProperty<bool> _actionReminder;
		/// <summary>
		/// Database Action Reminder _ In CM mode, Is Action Reminder Enabled (TrimQL name 'databaseactionreminder')
		/// </summary>
		[DataMember(Name="DatabaseActionReminder")]
		[ApiMember(Name="DatabaseActionReminder", DataType = "boolean")]
		public TrimProperty<bool> ActionReminder
		{
			// The getter works in two steps. setPropertyValue receives the current field and
			// PropertyIds.DatabaseActionReminder, and its result replaces the field before being
			// returned. A read can therefore change what later reads see, and dropping the
			// reassignment would lose whatever setPropertyValue produced.
			get { _actionReminder = setPropertyValue(_actionReminder, PropertyIds.DatabaseActionReminder); 
						return  _actionReminder; }
			// The setter stores the wrapper as given, without calling setPropertyValue or checking
			// it. The assigned object is what the next get passes into setPropertyValue.
			set { _actionReminder = value;}
		}
		
		/// <summary>
		/// Typed long, while the metadata calls it integer. The 64-bit range matters once a
		/// millisecond count passes int.MaxValue: 2,147,483,647 ms divided by 86,400,000 ms per day
		/// is about 24.8 days.
		/// </summary>
		TrimProperty<long> _actionReminderInterval;
		/// <summary>
		/// Database Action Reminder Interval _ In CM mode, Action Reminder Interval in milliseconds (TrimQL name 'databaseactionreminderinterval')
		/// </summary>
		[DataMember(Name="DatabaseActionReminderInterval")]
		[ApiMember(Name="DatabaseActionReminderInterval", DataType = "integer")]
		public TrimProperty<long> ActionReminderInterval
		{
			// Keyed by PropertyIds.DatabaseActionReminderInterval. When one of these getters is
			// copied to make a new property, the field name and the PropertyIds constant must both
			// be changed, or two properties end up sharing a value.
			get { _actionReminderInterval = setPropertyValue(_actionReminderInterval, PropertyIds.DatabaseActionReminderInterval); 
						return  _actionReminderInterval; }
			// Assigning here replaces the whole TrimProperty<long> wrapper, not just its inner
			// number.
			set { _actionReminderInterval = value;}
		}
		
		TrimProperty<bool> _actionStartReminder;
		/// <summary>
		/// Database Action Start Reminder _ In CM mode, Is Action Start Reminder Enabled (TrimQL name 'databaseactionstartreminder')
		/// </summary>
		[DataMember(Name="DatabaseActionStartReminder")]
		[ApiMember(Name="DatabaseActionStartReminder", DataType = "boolean")]
		public TrimProperty<bool> ActionStartReminder
		{
			// Same getter pattern as ActionReminder, but with its own field and
			// PropertyIds.DatabaseActionStartReminder. Setting the start reminder therefore never
			// changes the plain action reminder.
			get { _actionStartReminder = setPropertyValue(_actionStartReminder, PropertyIds.DatabaseActionStartReminder); 
						return  _actionStartReminder; }
			set { _actionStartReminder = value;}
		}
		
		TrimProperty<long> _actionStartReminderInterval;
		/// <summary>
		/// Database Action Start Reminder Interval _ In CM mode, Action Start Reminder Interval in milliseconds (TrimQL name 'databaseactionstartreminderinterval')
		/// </summary>
		[DataMember(Name="DatabaseActionStartReminderInterval")]
		[ApiMember(Name="DatabaseActionStartReminderInterval", DataType = "integer")]
		public TrimProperty<long> ActionStartReminderInterval
		{
			// Another long interval exposed as integer. A one-hour interval is 3,600,000 ms, well
			// inside int, but the wider type still holds counts above int.MaxValue.
			get { _actionStartReminderInterval = setPropertyValue(_actionStartReminderInterval, PropertyIds.DatabaseActionStartReminderInterval); 
						return  _actionStartReminderInterval; }
			set { _actionStartReminderInterval = value;}
		}
		
		TrimProperty<bool> _activityReminder;
		/// <summary>
		/// Database Activity Reminder (TrimQL name 'databaseactivityreminder')
		/// </summary>
		[DataMember(Name="DatabaseActivityReminder")]
		[ApiMember(Name="DatabaseActivityReminder", DataType = "boolean")]
		public TrimProperty<bool> ActivityReminder
		{
			// Boolean partner of ActivityReminderInterval below. The two have separate fields and
			// PropertyIds constants, so one can be sent without the other.
			get { _activityReminder = setPropertyValue(_activityReminder, PropertyIds.DatabaseActivityReminder); 
						return  _activityReminder; }
			set { _activityReminder = value;}
		}
		
		TrimProperty<long> _activityReminderInterval;
		/// <summary>
		/// Database Activity Reminder Interval (TrimQL name 'databaseactivityreminderinterval')
		/// </summary>
		[DataMember(Name="DatabaseActivityReminderInterval")]
		[ApiMember(Name="DatabaseActivityReminderInterval", DataType = "integer")]
		public TrimProperty<long> ActivityReminderInterval
		{
			// Held as long with DataType integer. Nothing in this class converts, scales or bounds
			// the number, so whatever setPropertyValue returns or a caller assigns is passed
			// through unchanged.
			get { _activityReminderInterval = setPropertyValue(_activityReminderInterval, PropertyIds.DatabaseActivityReminderInterval); 
						return  _activityReminderInterval; }
			set { _activityReminderInterval = value;}
		}
		
		TrimProperty<bool> _addHoldToContainedRecord;
		/// <summary>
		/// Database Add Hold to Contained Record (TrimQL name 'databaseaddholdtocontainedrecord')
		/// </summary>
		[DataMember(Name="DatabaseAddHoldToContainedRecord")]
		[ApiMember(Name="DatabaseAddHoldToContainedRecord", DataType = "boolean")]
		public TrimProperty<bool> AddHoldToContainedRecord
		{
			// Reads route through setPropertyValue with
			// PropertyIds.DatabaseAddHoldToContainedRecord. The DataMember and ApiMember names are
			// identical, so renaming one without the other would split the serialized key from the
			// documented one.
			get { _addHoldToContainedRecord = setPropertyValue(_addHoldToContainedRecord, PropertyIds.DatabaseAddHoldToContainedRecord); 
						return  _addHoldToContainedRecord; }
			set { _addHoldToContainedRecord = value;}
		}
		
		TrimProperty<bool> _addRecordSearchesToOfflineAudit;
		/// <summary>
		/// Database Add Record Searches To Offline Audit (TrimQL name 'databaseaddrecordsearchestoofflineaudit')
		/// </summary>
		[DataMember(Name="DatabaseAddRecordSearchesToOfflineAudit")]
		[ApiMember(Name="DatabaseAddRecordSearchesToOfflineAudit", DataType = "boolean")]
		public TrimProperty<bool> AddRecordSearchesToOfflineAudit
		{
			// Paired with AddRecordSearchesToOnlineAudit below. Each has its own field and id, so
			// the offline and online audit settings are fetched and serialized independently.
			get { _addRecordSearchesToOfflineAudit = setPropertyValue(_addRecordSearchesToOfflineAudit, PropertyIds.DatabaseAddRecordSearchesToOfflineAudit); 
						return  _addRecordSearchesToOfflineAudit; }
			set { _addRecordSearchesToOfflineAudit = value;}
		}
		
		TrimProperty<bool> _addRecordSearchesToOnlineAudit;
		/// <summary>
		/// Database Add Record Searches To Online Audit (TrimQL name 'databaseaddrecordsearchestoonlineaudit')
		/// </summary>
		[DataMember(Name="DatabaseAddRecordSearchesToOnlineAudit")]
		[ApiMember(Name="DatabaseAddRecordSearchesToOnlineAudit", DataType = "boolean")]
		public TrimProperty<bool> AddRecordSearchesToOnlineAudit
		{
			// Online twin of the previous property. Because DataMember members are optional by
			// default in a DataContract, a payload may carry either of the pair alone.
			get { _addRecordSearchesToOnlineAudit = setPropertyValue(_addRecordSearchesToOnlineAudit, PropertyIds.DatabaseAddRecordSearchesToOnlineAudit); 
						return  _addRecordSearchesToOnlineAudit; }
			set { _addRecordSearchesToOnlineAudit = value;}
		}
		
		TrimProperty<AddressHistoryOption> _addressHistory;
		/// <summary>
		/// Database Address History _ In CM mode, Address History (TrimQL name 'databaseaddresshistory')
		/// </summary>
		[DataMember(Name="DatabaseAddressHistory")]
		[ApiMember(Name="DatabaseAddressHistory", DataType = "string")]
		[ApiAllowableValues("DatabaseAddressHistory", typeof(AddressHistoryOption))]
		public TrimProperty<AddressHistoryOption> AddressHistory
		{
			// The value is an AddressHistoryOption enum, yet ApiMember declares DataType string.
			// ApiAllowableValues with typeof(AddressHistoryOption) makes the metadata list the
			// enum's member names as the accepted strings, so adding an enum member widens the
			// documented set.
			get { _addressHistory = setPropertyValue(_addressHistory, PropertyIds.DatabaseAddressHistory); 
						return  _addressHistory; }
			// Any AddressHistoryOption wrapper can be assigned. The allowable-values list only
			// describes the API; it is not checked by this setter.
			set { _addressHistory = value;}
		}
		
		TrimProperty<bool> _addToContainerOnHold;
		/// <summary>
		/// Database Add To Container On Hold (TrimQL name 'databaseaddtocontaineronhold')
		/// </summary>
		[DataMember(Name="DatabaseAddToContainerOnHold")]
		[ApiMember(Name="DatabaseAddToContainerOnHold", DataType = "boolean")]
		public TrimProperty<bool> AddToContainerOnHold
		{
			// Has a different id and field from AddHoldToContainedRecord above despite the similar
			// wording, so the two flags can hold opposite values.
			get { _addToContainerOnHold = setPropertyValue(_addToContainerOnHold, PropertyIds.DatabaseAddToContainerOnHold); 
						return  _addToContainerOnHold; }
			set { _addToContainerOnHold = value;}
		}
		
		TrimProperty<bool> _addUserStampWithNotes;
		/// <summary>
		/// Database Add User Stamp With Notes (TrimQL name 'databaseaddchangeaudit')
		/// </summary>
		[DataMember(Name="DatabaseAddUserStampWithNotes")]
		[ApiMember(Name="DatabaseAddUserStampWithNotes", DataType = "boolean")]
		public TrimProperty<bool> AddUserStampWithNotes
		{
			// The summary's TrimQL name is 'databaseaddchangeaudit', which is not a form of the
			// property name. A search by TrimQL name will not find the C# or wire name, while the
			// serialized key still follows the property name.
			get { _addUserStampWithNotes = setPropertyValue(_addUserStampWithNotes, PropertyIds.DatabaseAddUserStampWithNotes); 
						return  _addUserStampWithNotes; }
			set { _addUserStampWithNotes = value;}
		}
		
		TrimProperty<bool> _allowCatalogMessageBodyOnly;
		/// <summary>
		/// Database Allow Catalog Message Body Only (TrimQL name 'databaseallowcatalogmessagebodyonly')
		/// </summary>
		[DataMember(Name="DatabaseAllowCatalogMessageBodyOnly")]
		[ApiMember(Name="DatabaseAllowCatalogMessageBodyOnly", DataType = "boolean")]
		public TrimProperty<bool> AllowCatalogMessageBodyOnly
		{
			// The bool generic argument matches the ApiMember DataType "boolean". Every
			// TrimProperty<bool> in this class uses that same DataType string.
			get { _allowCatalogMessageBodyOnly = setPropertyValue(_allowCatalogMessageBodyOnly, PropertyIds.DatabaseAllowCatalogMessageBodyOnly); 
						return  _allowCatalogMessageBodyOnly; }
			set { _allowCatalogMessageBodyOnly = value;}
		}
		
		TrimProperty<bool> _allowLargeFolders;
		/// <summary>
		/// Database Allow Large Folders (TrimQL name 'databaseallowlargefolders')
		/// </summary>
		[DataMember(Name="DatabaseAllowLargeFolders")]
		[ApiMember(Name="DatabaseAllowLargeFolders", DataType = "boolean")]
		public TrimProperty<bool> AllowLargeFolders
		{
			// Fetched through PropertyIds.DatabaseAllowLargeFolders. As with all setters here,
			// assigning the property skips setPropertyValue until the next read.
			get { _allowLargeFolders = setPropertyValue(_allowLargeFolders, PropertyIds.DatabaseAllowLargeFolders); 
						return  _allowLargeFolders; }
			set { _allowLargeFolders = value;}
		}
		
		TrimProperty<bool> _allowManualSentItemsCheckin;
		/// <summary>
		/// Database Allow Manual Sent Items Checkin (TrimQL name 'databaseallowmanualsentitemscheckin')
		/// </summary>
		[DataMember(Name="DatabaseAllowManualSentItemsCheckin")]
		[ApiMember(Name="DatabaseAllowManualSentItemsCheckin", DataType = "boolean")]
		public TrimProperty<bool> AllowManualSentItemsCheckin
		{
			// Boolean setting with its own field. Its wire key is
			// DatabaseAllowManualSentItemsCheckin, spelled exactly as the property with the
			// Database prefix.
			get { _allowManualSentItemsCheckin = setPropertyValue(_allowManualSentItemsCheckin, PropertyIds.DatabaseAllowManualSentItemsCheckin); 
						return  _allowManualSentItemsCheckin; }
			set { _allowManualSentItemsCheckin = value;}
		}
		
		TrimProperty<bool> _allowUsersToSetDblClick;
		/// <summary>
		/// Database Allow Users To Set Dbl Click (TrimQL name 'databaseallowuserstosetdblclick')
		/// </summary>
		[DataMember(Name="DatabaseAllowUsersToSetDblClick")]
		[ApiMember(Name="DatabaseAllowUsersToSetDblClick", DataType = "boolean")]
		public TrimProperty<bool> AllowUsersToSetDblClick
		{
			// Related by name to the DblClick settings further down, but nothing in this class
			// links them. Each is read and written on its own, so enabling this flag does not
			// populate any DblClick value.
			get { _allowUsersToSetDblClick = setPropertyValue(_allowUsersToSetDblClick, PropertyIds.DatabaseAllowUsersToSetDblClick); 
						return  _allowUsersToSetDblClick; }
			set { _allowUsersToSetDblClick = value;}
		}
		
		TrimProperty<bool> _alternatelyContainDuplicateMail;
		/// <summary>
		/// Database Alternately Contain Duplicate Mail (TrimQL name 'databasealternatelycontainduplicatemail')
		/// </summary>
		[DataMember(Name="DatabaseAlternatelyContainDuplicateMail")]
		[ApiMember(Name="DatabaseAlternatelyContainDuplicateMail", DataType = "boolean")]
		public TrimProperty<bool> AlternatelyContainDuplicateMail
		{
			// Boolean keyed by PropertyIds.DatabaseAlternatelyContainDuplicateMail. It sits beside
			// the duplicate-checking flags only in meaning; no code here ties them together.
			get { _alternatelyContainDuplicateMail = setPropertyValue(_alternatelyContainDuplicateMail, PropertyIds.DatabaseAlternatelyContainDuplicateMail); 
						return  _alternatelyContainDuplicateMail; }
			set { _alternatelyContainDuplicateMail = value;}
		}
		
		TrimStringProperty _alternateWorkgroupServerName;
		/// <summary>
		/// Database Alternate Workgroup Server Name (TrimQL name 'databasealternatewgservername')
		/// </summary>
		[DataMember(Name="DatabaseAlternateWorkgroupServerName")]
		[ApiMember(Name="DatabaseAlternateWorkgroupServerName", DataType = "string")]
		public TrimStringProperty AlternateWorkgroupServerName
		{
			// A TrimStringProperty rather than TrimProperty<string>, yet the getter pattern is
			// identical, so setPropertyValue has a form that accepts this wrapper. The summary's
			// TrimQL name shortens workgroup server to 'wgserver'.
			get { _alternateWorkgroupServerName = setPropertyValue(_alternateWorkgroupServerName, PropertyIds.DatabaseAlternateWorkgroupServerName); 
						return  _alternateWorkgroupServerName; }
			// Replaces the string wrapper outright. The primary WorkgroupServerName near the end
			// of the class is a separate field and is unaffected.
			set { _alternateWorkgroupServerName = value;}
		}
		
		TrimProperty<int> _alternateWorkgroupServerPort;
		/// <summary>
		/// Database Alternate Workgroup Server Port (TrimQL name 'databasealternatewgserverport')
		/// </summary>
		[DataMember(Name="DatabaseAlternateWorkgroupServerPort")]
		[ApiMember(Name="DatabaseAlternateWorkgroupServerPort", DataType = "integer")]
		public TrimProperty<int> AlternateWorkgroupServerPort
		{
			// Held as int with DataType integer. The type does not confine it to the TCP port
			// range 0 to 65535, so any bound lies outside this class.
			get { _alternateWorkgroupServerPort = setPropertyValue(_alternateWorkgroupServerPort, PropertyIds.DatabaseAlternateWorkgroupServerPort); 
						return  _alternateWorkgroupServerPort; }
			set { _alternateWorkgroupServerPort = value;}
		}
		
		TrimStringProperty _alternateWorkgroupServerURL;
		/// <summary>
		/// ALternate Workgroup Server URL â€“ used for the alternate connection if the primary connection fails (TrimQL name 'databasealternatewgserverurl')
		/// </summary>
		[DataMember(Name="DatabaseAlternateWorkgroupServerURL")]
		[ApiMember(Name="DatabaseAlternateWorkgroupServerURL", DataType = "string")]
		public TrimStringProperty AlternateWorkgroupServerURL
		{
			// A string wrapper whose getter uses PropertyIds.DatabaseAlternateWorkgroupServerURL.
			// Its TrimQL name again uses the 'wg' abbreviation.
			get { _alternateWorkgroupServerURL = setPropertyValue(_alternateWorkgroupServerURL, PropertyIds.DatabaseAlternateWorkgroupServerURL); 
						return  _alternateWorkgroupServerURL; }
			set { _alternateWorkgroupServerURL = value;}
		}
		
		TrimProperty<bool> _alwaysCheckSpelling;
		/// <summary>
		/// Database Always Check Spelling (TrimQL name 'databasealwayscheckspelling')
		/// </summary>
		[DataMember(Name="DatabaseAlwaysCheckSpelling")]
		[ApiMember(Name="DatabaseAlwaysCheckSpelling", DataType = "boolean")]
		public TrimProperty<bool> AlwaysCheckSpelling
		{
			// Boolean flag read through setPropertyValue like the rest. Its DataMember key is
			// DatabaseAlwaysCheckSpelling.
			get { _alwaysCheckSpelling = setPropertyValue(_alwaysCheckSpelling, PropertyIds.DatabaseAlwaysCheckSpelling); 
						return  _alwaysCheckSpelling; }
			set { _alwaysCheckSpelling = value;}
		}
		
		TrimProperty<bool> _attachActionReferenceFileToEmail;
		/// <summary>
		/// Database Attach Action Reference File To Email (TrimQL name 'databaseattachactionreferencefiletoemail')
		/// </summary>
		[DataMember(Name="DatabaseAttachActionReferenceFileToEmail")]
		[ApiMember(Name="DatabaseAttachActionReferenceFileToEmail", DataType = "boolean")]
		public TrimProperty<bool> AttachActionReferenceFileToEmail
		{
			// Boolean setting with its own id. The long property name carries over unchanged into
			// the DataMember and ApiMember names.
			get { _attachActionReferenceFileToEmail = setPropertyValue(_attachActionReferenceFileToEmail, PropertyIds.DatabaseAttachActionReferenceFileToEmail); 
						return  _attachActionReferenceFileToEmail; }
			set { _attachActionReferenceFileToEmail = value;}
		}
		
		TrimProperty<bool> _auditActive;
		/// <summary>
		/// Database Audit Active (TrimQL name 'databaseauditactive')
		/// </summary>
		[DataMember(Name="DatabaseAuditActive")]
		[ApiMember(Name="DatabaseAuditActive", DataType = "boolean")]
		public TrimProperty<bool> AuditActive
		{
			// Keyed by PropertyIds.DatabaseAuditActive. The audit-log flags elsewhere in the
			// class, such as CatalogAuditLogs and LoginsInOnlineAuditLog, are separate properties
			// with their own fields.
			get { _auditActive = setPropertyValue(_auditActive, PropertyIds.DatabaseAuditActive); 
						return  _auditActive; }
			set { _auditActive = value;}
		}
		
		TrimProperty<bool> _autoConnect;
		/// <summary>
		/// Database Auto Connect (TrimQL name 'databaseautoconnect')
		/// </summary>
		[DataMember(Name="DatabaseAutoConnect")]
		[ApiMember(Name="DatabaseAutoConnect", DataType = "boolean")]
		public TrimProperty<bool> AutoConnect
		{
			// Boolean keyed by PropertyIds.DatabaseAutoConnect. Contrast IsConnected further down,
			// which is a separate field whose ApiMember is scoped to GET.
			get { _autoConnect = setPropertyValue(_autoConnect, PropertyIds.DatabaseAutoConnect); 
						return  _autoConnect; }
			set { _autoConnect = value;}
		}
		
		TrimProperty<bool> _autoFinalizeEmail;
		/// <summary>
		/// Database Auto Finalize Email (TrimQL name 'databaseautofinalizeemail')
		/// </summary>
		[DataMember(Name="DatabaseAutoFinalizeEmail")]
		[ApiMember(Name="DatabaseAutoFinalizeEmail", DataType = "boolean")]
		public TrimProperty<bool> AutoFinalizeEmail
		{
			// One of several Auto flags. Each Auto property is independent, with its own field and
			// PropertyIds constant.
			get { _autoFinalizeEmail = setPropertyValue(_autoFinalizeEmail, PropertyIds.DatabaseAutoFinalizeEmail); 
						return  _autoFinalizeEmail; }
			set { _autoFinalizeEmail = value;}
		}
		
		TrimProperty<bool> _autoGenerateThumbnail;
		/// <summary>
		/// Database Auto Generate Thumbnail (TrimQL name 'databaseautogeneratethumbnail')
		/// </summary>
		[DataMember(Name="DatabaseAutoGenerateThumbnail")]
		[ApiMember(Name="DatabaseAutoGenerateThumbnail", DataType = "boolean")]
		public TrimProperty<bool> AutoGenerateThumbnail
		{
			// Boolean setting read through PropertyIds.DatabaseAutoGenerateThumbnail, serialized
			// under DatabaseAutoGenerateThumbnail.
			get { _autoGenerateThumbnail = setPropertyValue(_autoGenerateThumbnail, PropertyIds.DatabaseAutoGenerateThumbnail); 
						return  _autoGenerateThumbnail; }
			set { _autoGenerateThumbnail = value;}
		}
		
		TrimProperty<bool> _autoVitalRecordReview;
		/// <summary>
		/// Database Auto Vital Record Review (TrimQL name 'databaseautovitalrecordreview')
		/// </summary>
		[DataMember(Name="DatabaseAutoVitalRecordReview")]
		[ApiMember(Name="DatabaseAutoVitalRecordReview", DataType = "boolean")]
		public TrimProperty<bool> AutoVitalRecordReview
		{
			// Boolean keyed by PropertyIds.DatabaseAutoVitalRecordReview. There is no other
			// vital-record member in this class.
			get { _autoVitalRecordReview = setPropertyValue(_autoVitalRecordReview, PropertyIds.DatabaseAutoVitalRecordReview); 
						return  _autoVitalRecordReview; }
			set { _autoVitalRecordReview = value;}
		}
		
		TrimProperty<bool> _blueprintsConverted;
		/// <summary>
		/// Database Blueprints Converted (TrimQL name 'databaseblueprintsconverted')
		/// </summary>
		[DataMember(Name="DatabaseBlueprintsConverted")]
		[ApiMember(Name="DatabaseBlueprintsConverted", DataType = "boolean")]
		public TrimProperty<bool> BlueprintsConverted
		{
			// Boolean keyed by PropertyIds.DatabaseBlueprintsConverted. It has no Verb
			// restriction, so its metadata is not scoped to GET.
			get { _blueprintsConverted = setPropertyValue(_blueprintsConverted, PropertyIds.DatabaseBlueprintsConverted); 
						return  _blueprintsConverted; }
			set { _blueprintsConverted = value;}
		}
		
		TrimProperty<bool> _bypassBobChildListLimits;
		/// <summary>
		/// In CM mode, Bypass Bob Child List Limits  (TrimQL name 'databasebypassbobchildlistlimits')
		/// </summary>
		[DataMember(Name="DatabaseBypassBobChildListLimits")]
		[ApiMember(Name="DatabaseBypassBobChildListLimits", DataType = "boolean")]
		public TrimProperty<bool> BypassBobChildListLimits
		{
			// The name BypassBobChildListLimits is used as it stands throughout: field, property,
			// PropertyIds constant and wire key all carry the same wording.
			get { _bypassBobChildListLimits = setPropertyValue(_bypassBobChildListLimits, PropertyIds.DatabaseBypassBobChildListLimits); 
						return  _bypassBobChildListLimits; }
			set { _bypassBobChildListLimits = value;}
		}
		
		TrimProperty<bool> _calculateDispositionEvents;
		/// <summary>
		/// Database Calculate Disposition Events (TrimQL name 'databasecalculatedispositionevents')
		/// </summary>
		[DataMember(Name="DatabaseCalculateDispositionEvents")]
		[ApiMember(Name="DatabaseCalculateDispositionEvents", DataType = "boolean")]
		public TrimProperty<bool> CalculateDispositionEvents
		{
			// Boolean setting keyed by PropertyIds.DatabaseCalculateDispositionEvents.
			// WarnWhenChangeDispositionOfRelated near the end is the only other disposition
			// member.
			get { _calculateDispositionEvents = setPropertyValue(_calculateDispositionEvents, PropertyIds.DatabaseCalculateDispositionEvents); 
						return  _calculateDispositionEvents; }
			set { _calculateDispositionEvents = value;}
		}
		
		TrimProperty<NativeMailStyles> _captureNativeMailAs;
		/// <summary>
		/// Database Capture Native Mail As _ In CM mode, Capture Mail As (TrimQL name 'databasecapturenativemailas')
		/// </summary>
		[DataMember(Name="DatabaseCaptureNativeMailAs")]
		[ApiMember(Name="DatabaseCaptureNativeMailAs", DataType = "string", Verb="GET")]
		[ApiAllowableValues("DatabaseCaptureNativeMailAs", typeof(NativeMailStyles))]
		public TrimProperty<NativeMailStyles> CaptureNativeMailAs
		{
			// One of the members whose ApiMember carries Verb="GET", which scopes its metadata
			// entry to GET requests. It is also an enum, NativeMailStyles, published as a string
			// with the enum's names as allowable values.
			get { _captureNativeMailAs = setPropertyValue(_captureNativeMailAs, PropertyIds.DatabaseCaptureNativeMailAs); 
						return  _captureNativeMailAs; }
			set { _captureNativeMailAs = value;}
		}
		
		TrimProperty<bool> _cascadeClassifications;
		/// <summary>
		/// Database Cascade Classifications (TrimQL name 'databasecascadeclassifications')
		/// </summary>
		[DataMember(Name="DatabaseCascadeClassifications")]
		[ApiMember(Name="DatabaseCascadeClassifications", DataType = "boolean")]
		public TrimProperty<bool> CascadeClassifications
		{
			// First of three Cascade flags. Each has its own field, so cascading classifications,
			// their schedules and parent fields are set independently.
			get { _cascadeClassifications = setPropertyValue(_cascadeClassifications, PropertyIds.DatabaseCascadeClassifications); 
						return  _cascadeClassifications; }
			set { _cascadeClassifications = value;}
		}
		
		TrimProperty<bool> _cascadeClassificationSchedules;
		/// <summary>
		/// Database Cascade Classification Schedules (TrimQL name 'databasecascadeclassificationschedules')
		/// </summary>
		[DataMember(Name="DatabaseCascadeClassificationSchedules")]
		[ApiMember(Name="DatabaseCascadeClassificationSchedules", DataType = "boolean")]
		public TrimProperty<bool> CascadeClassificationSchedules
		{
			// Second Cascade flag, keyed by PropertyIds.DatabaseCascadeClassificationSchedules.
			get { _cascadeClassificationSchedules = setPropertyValue(_cascadeClassificationSchedules, PropertyIds.DatabaseCascadeClassificationSchedules); 
						return  _cascadeClassificationSchedules; }
			set { _cascadeClassificationSchedules = value;}
		}
		
		TrimProperty<bool> _cascadeParentFields;
		/// <summary>
		/// Database Cascade Parent Fields (TrimQL name 'databasecascadeparentfields')
		/// </summary>
		[DataMember(Name="DatabaseCascadeParentFields")]
		[ApiMember(Name="DatabaseCascadeParentFields", DataType = "boolean")]
		public TrimProperty<bool> CascadeParentFields
		{
			// Third Cascade flag, keyed by PropertyIds.DatabaseCascadeParentFields.
			get { _cascadeParentFields = setPropertyValue(_cascadeParentFields, PropertyIds.DatabaseCascadeParentFields); 
						return  _cascadeParentFields; }
			set { _cascadeParentFields = value;}
		}
		
		TrimProperty<bool> _catalogAuditLogs;
		/// <summary>
		/// Database Catalog Audit Logs (TrimQL name 'databasecatalogauditlogs')
		/// </summary>
		[DataMember(Name="DatabaseCatalogAuditLogs")]
		[ApiMember(Name="DatabaseCatalogAuditLogs", DataType = "boolean")]
		public TrimProperty<bool> CatalogAuditLogs
		{
			// Boolean keyed by PropertyIds.DatabaseCatalogAuditLogs, serialized as
			// DatabaseCatalogAuditLogs.
			get { _catalogAuditLogs = setPropertyValue(_catalogAuditLogs, PropertyIds.DatabaseCatalogAuditLogs); 
						return  _catalogAuditLogs; }
			set { _catalogAuditLogs = value;}
		}
		
		TrimProperty<int> _chatBreakInterval;
		/// <summary>
		/// Database Chat Break Interval  (TrimQL name 'databasechatbreakinterval')
		/// </summary>
		[DataMember(Name="DatabaseChatBreakInterval")]
		[ApiMember(Name="DatabaseChatBreakInterval", DataType = "integer")]
		public TrimProperty<int> ChatBreakInterval
		{
			// An int with no unit in its summary. Unlike the long reminder intervals above, it
			// tops out at int.MaxValue, 2,147,483,647.
			get { _chatBreakInterval = setPropertyValue(_chatBreakInterval, PropertyIds.DatabaseChatBreakInterval); 
						return  _chatBreakInterval; }
			set { _chatBreakInterval = value;}
		}
		
		TrimProperty<bool> _checkFileTypesInContainers;
		/// <summary>
		/// Database Check File Types In Containers (TrimQL name 'databasecheckfiletypesincontainers')
		/// </summary>
		[DataMember(Name="DatabaseCheckFileTypesInContainers")]
		[ApiMember(Name="DatabaseCheckFileTypesInContainers", DataType = "boolean")]
		public TrimProperty<bool> CheckFileTypesInContainers
		{
			// Boolean keyed by PropertyIds.DatabaseCheckFileTypesInContainers.
			// PreventUnspecifiedFileTypes further down is a separate setting.
			get { _checkFileTypesInContainers = setPropertyValue(_checkFileTypesInContainers, PropertyIds.DatabaseCheckFileTypesInContainers); 
						return  _checkFileTypesInContainers; }
			set { _checkFileTypesInContainers = value;}
		}
		
		TrimProperty<bool> _checkForDuplicateDocuments;
		/// <summary>
		/// Database Check For Duplicate Documents (TrimQL name 'databasecheckforduplicatedocuments')
		/// </summary>
		[DataMember(Name="DatabaseCheckForDuplicateDocuments")]
		[ApiMember(Name="DatabaseCheckForDuplicateDocuments", DataType = "boolean")]
		public TrimProperty<bool> CheckForDuplicateDocuments
		{
			// The check for duplicate documents is stored apart from PreventDuplicatedDocuments,
			// so the two flags can differ.
			get { _checkForDuplicateDocuments = setPropertyValue(_checkForDuplicateDocuments, PropertyIds.DatabaseCheckForDuplicateDocuments); 
						return  _checkForDuplicateDocuments; }
			set { _checkForDuplicateDocuments = value;}
		}
		
		TrimProperty<bool> _checkForDuplicateEmailMessages;
		/// <summary>
		/// Database Check For Duplicate Email Messages (TrimQL name 'databasecheckforduplicateemailmessages')
		/// </summary>
		[DataMember(Name="DatabaseCheckForDuplicateEmailMessages")]
		[ApiMember(Name="DatabaseCheckForDuplicateEmailMessages", DataType = "boolean")]
		public TrimProperty<bool> CheckForDuplicateEmailMessages
		{
			// The email counterpart of the previous flag. PreventDuplicatedMailMessages and
			// EnsureUniqueEmails are further distinct fields.
			get { _checkForDuplicateEmailMessages = setPropertyValue(_checkForDuplicateEmailMessages, PropertyIds.DatabaseCheckForDuplicateEmailMessages); 
						return  _checkForDuplicateEmailMessages; }
			set { _checkForDuplicateEmailMessages = value;}
		}
		
		TrimStringProperty _classificationLastNumber;
		/// <summary>
		/// Database Classification Last Number (TrimQL name 'databaseclassificationlastnumber')
		/// </summary>
		[DataMember(Name="DatabaseClassificationLastNumber")]
		[ApiMember(Name="DatabaseClassificationLastNumber", DataType = "string", Verb="GET")]
		public TrimStringProperty ClassificationLastNumber
		{
			// A string, not a number, even though it holds a last number. Leading zeros or
			// separators in the text are kept as characters, and its metadata is scoped to GET.
			get { _classificationLastNumber = setPropertyValue(_classificationLastNumber, PropertyIds.DatabaseClassificationLastNumber); 
						return  _classificationLastNumber; }
			set { _classificationLastNumber = value;}
		}
		
		TrimProperty<bool> _classificationsNeedApproval;
		/// <summary>
		/// Database Classifications Need Approval (TrimQL name 'databaseclassificationsneedapproval')
		/// </summary>
		[DataMember(Name="DatabaseClassificationsNeedApproval")]
		[ApiMember(Name="DatabaseClassificationsNeedApproval", DataType = "boolean")]
		public TrimProperty<bool> ClassificationsNeedApproval
		{
			// Boolean keyed by PropertyIds.DatabaseClassificationsNeedApproval, serialized as
			// DatabaseClassificationsNeedApproval.
			get { _classificationsNeedApproval = setPropertyValue(_classificationsNeedApproval, PropertyIds.DatabaseClassificationsNeedApproval); 
						return  _classificationsNeedApproval; }
			set { _classificationsNeedApproval = value;}
		}
		
		TrimStringProperty _classificationTopPattern;
		/// <summary>
		/// Database Classification Top Pattern (TrimQL name 'databaseclassificationtoppattern')
		/// </summary>
		[DataMember(Name="DatabaseClassificationTopPattern")]
		[ApiMember(Name="DatabaseClassificationTopPattern", DataType = "string", Verb="GET")]
		public TrimStringProperty ClassificationTopPattern
		{
			// String pattern exposed through TrimStringProperty with Verb GET. This class does not
			// parse or check the pattern.
			get { _classificationTopPattern = setPropertyValue(_classificationTopPattern, PropertyIds.DatabaseClassificationTopPattern); 
						return  _classificationTopPattern; }
			set { _classificationTopPattern = value;}
		}
		
		TrimProperty<bool> _classifiedSecurity;
		/// <summary>
		/// Database Classified Security (TrimQL name 'databaseclassifiedsecurity')
		/// </summary>
		[DataMember(Name="DatabaseClassifiedSecurity")]
		[ApiMember(Name="DatabaseClassifiedSecurity", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> ClassifiedSecurity
		{
			// Boolean with Verb GET. It is unrelated in code to DataSecurity and DocumentSecurity,
			// which have no Verb restriction.
			get { _classifiedSecurity = setPropertyValue(_classifiedSecurity, PropertyIds.DatabaseClassifiedSecurity); 
						return  _classifiedSecurity; }
			set { _classifiedSecurity = value;}
		}
		
		TrimProperty<int> _clientDocumentCacheSize;
		/// <summary>
		/// Database Client Document Cache Size (TrimQL name 'databaseclientdocumentcachesize')
		/// </summary>
		[DataMember(Name="DatabaseClientDocumentCacheSize")]
		[ApiMember(Name="DatabaseClientDocumentCacheSize", DataType = "integer")]
		public TrimProperty<int> ClientDocumentCacheSize
		{
			// Int cache size paired by name with UseClientDocumentCache further down. Nothing here
			// requires the flag to be on for this size to be set.
			get { _clientDocumentCacheSize = setPropertyValue(_clientDocumentCacheSize, PropertyIds.DatabaseClientDocumentCacheSize); 
						return  _clientDocumentCacheSize; }
			set { _clientDocumentCacheSize = value;}
		}
		
		TrimProperty<bool> _clientRecordAccessReferenced;
		/// <summary>
		/// Database Client Record ACL Referenced (TrimQL name 'databaseclientrecordaccessreferenced')
		/// </summary>
		[DataMember(Name="DatabaseClientRecordAccessReferenced")]
		[ApiMember(Name="DatabaseClientRecordAccessReferenced", DataType = "boolean")]
		public TrimProperty<bool> ClientRecordAccessReferenced
		{
			// Boolean keyed by PropertyIds.DatabaseClientRecordAccessReferenced.
			// MatterRecordAccessReferenced is the parallel flag with its own field.
			get { _clientRecordAccessReferenced = setPropertyValue(_clientRecordAccessReferenced, PropertyIds.DatabaseClientRecordAccessReferenced); 
						return  _clientRecordAccessReferenced; }
			set { _clientRecordAccessReferenced = value;}
		}
		
		TrimProperty<bool> _closeItemsWhenActionsInProgress;
		/// <summary>
		/// Database Close Items When Actions In Progress (TrimQL name 'databaseclosewheninprogress')
		/// </summary>
		[DataMember(Name="DatabaseCloseItemsWhenActionsInProgress")]
		[ApiMember(Name="DatabaseCloseItemsWhenActionsInProgress", DataType = "boolean")]
		public TrimProperty<bool> CloseItemsWhenActionsInProgress
		{
			// The summary's TrimQL name is 'databaseclosewheninprogress', shorter than the
			// property name. The wire key still reads DatabaseCloseItemsWhenActionsInProgress.
			get { _closeItemsWhenActionsInProgress = setPropertyValue(_closeItemsWhenActionsInProgress, PropertyIds.DatabaseCloseItemsWhenActionsInProgress); 
						return  _closeItemsWhenActionsInProgress; }
			set { _closeItemsWhenActionsInProgress = value;}
		}
		
		TrimProperty<bool> _closeItemsWhenAssigneeSet;
		/// <summary>
		/// Database Close Items When Assignee Set (TrimQL name 'databaseclosewhenassigneeset')
		/// </summary>
		[DataMember(Name="DatabaseCloseItemsWhenAssigneeSet")]
		[ApiMember(Name="DatabaseCloseItemsWhenAssigneeSet", DataType = "boolean")]
		public TrimProperty<bool> CloseItemsWhenAssigneeSet
		{
			// Second CloseItems flag. Its TrimQL name is shortened to
			// 'databaseclosewhenassigneeset' in the same way.
			get { _closeItemsWhenAssigneeSet = setPropertyValue(_closeItemsWhenAssigneeSet, PropertyIds.DatabaseCloseItemsWhenAssigneeSet); 
						return  _closeItemsWhenAssigneeSet; }
			set { _closeItemsWhenAssigneeSet = value;}
		}
		
		TrimProperty<bool> _closeItemsWhenCheckedOut;
		/// <summary>
		/// Database Close Items When Checked Out (TrimQL name 'databaseclosewhencheckedout')
		/// </summary>
		[DataMember(Name="DatabaseCloseItemsWhenCheckedOut")]
		[ApiMember(Name="DatabaseCloseItemsWhenCheckedOut", DataType = "boolean")]
		public TrimProperty<bool> CloseItemsWhenCheckedOut
		{
			// Third CloseItems flag, keyed by PropertyIds.DatabaseCloseItemsWhenCheckedOut. The
			// three close flags do not affect one another here.
			get { _closeItemsWhenCheckedOut = setPropertyValue(_closeItemsWhenCheckedOut, PropertyIds.DatabaseCloseItemsWhenCheckedOut); 
						return  _closeItemsWhenCheckedOut; }
			set { _closeItemsWhenCheckedOut = value;}
		}
		
		TrimProperty<bool> _collectUpdateComments;
		/// <summary>
		/// Database Collect Update Comments (TrimQL name 'databasecollectupdatecomments')
		/// </summary>
		[DataMember(Name="DatabaseCollectUpdateComments")]
		[ApiMember(Name="DatabaseCollectUpdateComments", DataType = "boolean")]
		public TrimProperty<bool> CollectUpdateComments
		{
			// Boolean keyed by PropertyIds.DatabaseCollectUpdateComments.
			// UpdateCommentsAreMandatory is a separate field, so a payload can set mandatory
			// comments without setting collection.
			get { _collectUpdateComments = setPropertyValue(_collectUpdateComments, PropertyIds.DatabaseCollectUpdateComments); 
						return  _collectUpdateComments; }
			set { _collectUpdateComments = value;}
		}
		
		TrimProperty<bool> _confirmContactValidation;
		/// <summary>
		/// Database Confirm Contact Validation (TrimQL name 'databaseconfirmcontactvalidation')
		/// </summary>
		[DataMember(Name="DatabaseConfirmContactValidation")]
		[ApiMember(Name="DatabaseConfirmContactValidation", DataType = "boolean")]
		public TrimProperty<bool> ConfirmContactValidation
		{
			// Boolean for contact validation. Its location-validation counterpart follows with its
			// own id.
			get { _confirmContactValidation = setPropertyValue(_confirmContactValidation, PropertyIds.DatabaseConfirmContactValidation); 
						return  _confirmContactValidation; }
			set { _confirmContactValidation = value;}
		}
		
		TrimProperty<bool> _confirmLocationValidation;
		/// <summary>
		/// Database Confirm Location Validation (TrimQL name 'databaseconfirmlocationvalidation')
		/// </summary>
		[DataMember(Name="DatabaseConfirmLocationValidation")]
		[ApiMember(Name="DatabaseConfirmLocationValidation", DataType = "boolean")]
		public TrimProperty<bool> ConfirmLocationValidation
		{
			// Boolean keyed by PropertyIds.DatabaseConfirmLocationValidation.
			get { _confirmLocationValidation = setPropertyValue(_confirmLocationValidation, PropertyIds.DatabaseConfirmLocationValidation); 
						return  _confirmLocationValidation; }
			set { _confirmLocationValidation = value;}
		}
		
		TrimProperty<int> _consignmentApprovalReminderDays;
		/// <summary>
		/// Database Consignment Approval Reminder Days (TrimQL name 'databaseconsignmentapprovalreminderdays')
		/// </summary>
		[DataMember(Name="DatabaseConsignmentApprovalReminderDays")]
		[ApiMember(Name="DatabaseConsignmentApprovalReminderDays", DataType = "integer")]
		public TrimProperty<int> ConsignmentApprovalReminderDays
		{
			// An int count of days. No minimum or maximum is enforced by the property itself.
			get { _consignmentApprovalReminderDays = setPropertyValue(_consignmentApprovalReminderDays, PropertyIds.DatabaseConsignmentApprovalReminderDays); 
						return  _consignmentApprovalReminderDays; }
			set { _consignmentApprovalReminderDays = value;}
		}
		
		TrimProperty<bool> _containerRulesForAlternate;
		/// <summary>
		/// Database Container Rules For Alternate  (TrimQL name 'databasecontainerrulesforalternate')
		/// </summary>
		[DataMember(Name="DatabaseContainerRulesForAlternate")]
		[ApiMember(Name="DatabaseContainerRulesForAlternate", DataType = "boolean")]
		public TrimProperty<bool> ContainerRulesForAlternate
		{
			// Boolean keyed by PropertyIds.DatabaseContainerRulesForAlternate, serialized as
			// DatabaseContainerRulesForAlternate.
			get { _containerRulesForAlternate = setPropertyValue(_containerRulesForAlternate, PropertyIds.DatabaseContainerRulesForAlternate); 
						return  _containerRulesForAlternate; }
			set { _containerRulesForAlternate = value;}
		}
		
		TrimProperty<ContentEngineType> _contentEngine;
		/// <summary>
		/// Database Content Engine (TrimQL name 'databasecontentengine')
		/// </summary>
		[DataMember(Name="DatabaseContentEngine")]
		[ApiMember(Name="DatabaseContentEngine", DataType = "string", Verb="GET")]
		[ApiAllowableValues("DatabaseContentEngine", typeof(ContentEngineType))]
		public TrimProperty<ContentEngineType> ContentEngine
		{
			// Enum of type ContentEngineType, published as a string and scoped to GET in the
			// metadata. Its allowable values come from the enum names.
			get { _contentEngine = setPropertyValue(_contentEngine, PropertyIds.DatabaseContentEngine); 
						return  _contentEngine; }
			set { _contentEngine = value;}
		}
		
		TrimProperty<bool> _contentQueryOptimization;
		/// <summary>
		/// Database Content Query Optimization (TrimQL name 'databasecontentqueryoptimization')
		/// </summary>
		[DataMember(Name="DatabaseContentQueryOptimization")]
		[ApiMember(Name="DatabaseContentQueryOptimization", DataType = "boolean")]
		public TrimProperty<bool> ContentQueryOptimization
		{
			// Boolean keyed by PropertyIds.DatabaseContentQueryOptimization.
			get { _contentQueryOptimization = setPropertyValue(_contentQueryOptimization, PropertyIds.DatabaseContentQueryOptimization); 
						return  _contentQueryOptimization; }
			set { _contentQueryOptimization = value;}
		}
		
		TrimProperty<bool> _createUdfChangedEvents;
		/// <summary>
		/// Create UDF Changed Events  (TrimQL name 'databasecreateudfchangedevents')
		/// </summary>
		[DataMember(Name="DatabaseCreateUdfChangedEvents")]
		[ApiMember(Name="DatabaseCreateUdfChangedEvents", DataType = "boolean")]
		public TrimProperty<bool> CreateUdfChangedEvents
		{
			// Boolean keyed by PropertyIds.DatabaseCreateUdfChangedEvents. UdfThreshold further
			// down is a separate int setting.
			get { _createUdfChangedEvents = setPropertyValue(_createUdfChangedEvents, PropertyIds.DatabaseCreateUdfChangedEvents); 
						return  _createUdfChangedEvents; }
			set { _createUdfChangedEvents = value;}
		}
		
		TrimProperty<int> _currencyDecimalDigits;
		/// <summary>
		/// Database Currency Decimal Digits (TrimQL name 'databasecurrencydecimaldigits')
		/// </summary>
		[DataMember(Name="DatabaseCurrencyDecimalDigits")]
		[ApiMember(Name="DatabaseCurrencyDecimalDigits", DataType = "integer")]
		public TrimProperty<int> CurrencyDecimalDigits
		{
			// First of the currency-format settings: an int digit count. The symbol and format
			// members that follow are independent fields, so a payload may update only part of the
			// currency format.
			get { _currencyDecimalDigits = setPropertyValue(_currencyDecimalDigits, PropertyIds.DatabaseCurrencyDecimalDigits); 
						return  _currencyDecimalDigits; }
			set { _currencyDecimalDigits = value;}
		}
		
		TrimStringProperty _currencyDecimalSymbol;
		/// <summary>
		/// Database Currency Decimal Symbol (TrimQL name 'databasecurrencydecimalsymbol')
		/// </summary>
		[DataMember(Name="DatabaseCurrencyDecimalSymbol")]
		[ApiMember(Name="DatabaseCurrencyDecimalSymbol", DataType = "string")]
		public TrimStringProperty CurrencyDecimalSymbol
		{
			// Currency decimal symbol held as a string wrapper. Its length is not limited to one
			// character in this class.
			get { _currencyDecimalSymbol = setPropertyValue(_currencyDecimalSymbol, PropertyIds.DatabaseCurrencyDecimalSymbol); 
						return  _currencyDecimalSymbol; }
			set { _currencyDecimalSymbol = value;}
		}
		
		TrimProperty<int> _currencyGroupingFmt;
		/// <summary>
		/// Database Currency Grouping Fmt (TrimQL name 'databasecurrencygroupingfmt')
		/// </summary>
		[DataMember(Name="DatabaseCurrencyGroupingFmt")]
		[ApiMember(Name="DatabaseCurrencyGroupingFmt", DataType = "integer")]
		public TrimProperty<int> CurrencyGroupingFmt
		{
			// Grouping format stored as an int code. This class gives the number no meaning, so it
			// is passed through as is.
			get { _currencyGroupingFmt = setPropertyValue(_currencyGroupingFmt, PropertyIds.DatabaseCurrencyGroupingFmt); 
						return  _currencyGroupingFmt; }
			set { _currencyGroupingFmt = value;}
		}
		
		TrimStringProperty _currencyGroupingSymbol;
		/// <summary>
		/// Database Currency Grouping Symbol (TrimQL name 'databasecurrencygroupingsymbol')
		/// </summary>
		[DataMember(Name="DatabaseCurrencyGroupingSymbol")]
		[ApiMember(Name="DatabaseCurrencyGroupingSymbol", DataType = "string")]
		public TrimStringProperty CurrencyGroupingSymbol
		{
			// Grouping symbol as a string wrapper, keyed by
			// PropertyIds.DatabaseCurrencyGroupingSymbol.
			get { _currencyGroupingSymbol = setPropertyValue(_currencyGroupingSymbol, PropertyIds.DatabaseCurrencyGroupingSymbol); 
						return  _currencyGroupingSymbol; }
			set { _currencyGroupingSymbol = value;}
		}
		
		TrimProperty<int> _currencyNegativeFormat;
		/// <summary>
		/// Database Currency Negative Format (TrimQL name 'databasecurrencynegativeformat')
		/// </summary>
		[DataMember(Name="DatabaseCurrencyNegativeFormat")]
		[ApiMember(Name="DatabaseCurrencyNegativeFormat", DataType = "integer")]
		public TrimProperty<int> CurrencyNegativeFormat
		{
			// Negative currency format as an int code, paired with CurrencyPositiveFormat below.
			get { _currencyNegativeFormat = setPropertyValue(_currencyNegativeFormat, PropertyIds.DatabaseCurrencyNegativeFormat); 
						return  _currencyNegativeFormat; }
			set { _currencyNegativeFormat = value;}
		}
		
		TrimProperty<int> _currencyPositiveFormat;
		/// <summary>
		/// Database Currency Positive Format (TrimQL name 'databasecurrencypositiveformat')
		/// </summary>
		[DataMember(Name="DatabaseCurrencyPositiveFormat")]
		[ApiMember(Name="DatabaseCurrencyPositiveFormat", DataType = "integer")]
		public TrimProperty<int> CurrencyPositiveFormat
		{
			// Positive currency format as an int code, keyed by
			// PropertyIds.DatabaseCurrencyPositiveFormat.
			get { _currencyPositiveFormat = setPropertyValue(_currencyPositiveFormat, PropertyIds.DatabaseCurrencyPositiveFormat); 
						return  _currencyPositiveFormat; }
			set { _currencyPositiveFormat = value;}
		}
		
		TrimStringProperty _currencySymbol;
		/// <summary>
		/// Database Currency Symbol (TrimQL name 'databasecurrencysymbol')
		/// </summary>
		[DataMember(Name="DatabaseCurrencySymbol")]
		[ApiMember(Name="DatabaseCurrencySymbol", DataType = "string")]
		public TrimStringProperty CurrencySymbol
		{
			// Currency symbol string, the last of the currency group, keyed by
			// PropertyIds.DatabaseCurrencySymbol.
			get { _currencySymbol = setPropertyValue(_currencySymbol, PropertyIds.DatabaseCurrencySymbol); 
						return  _currencySymbol; }
			set { _currencySymbol = value;}
		}
		
		TrimStringProperty _currentWorkgroup;
		/// <summary>
		/// Database Current Workgroup (TrimQL name 'databasecurrentworkgroup')
		/// </summary>
		[DataMember(Name="DatabaseCurrentWorkgroup")]
		[ApiMember(Name="DatabaseCurrentWorkgroup", DataType = "string", Verb="GET")]
		public TrimStringProperty CurrentWorkgroup
		{
			// String scoped to GET in the metadata. Keyed by PropertyIds.DatabaseCurrentWorkgroup
			// and serialized as DatabaseCurrentWorkgroup.
			get { _currentWorkgroup = setPropertyValue(_currentWorkgroup, PropertyIds.DatabaseCurrentWorkgroup); 
						return  _currentWorkgroup; }
			set { _currentWorkgroup = value;}
		}
		
		TrimProperty<bool> _dataSecurity;
		/// <summary>
		/// Database Data Security (TrimQL name 'databasedatasecurity')
		/// </summary>
		[DataMember(Name="DatabaseDataSecurity")]
		[ApiMember(Name="DatabaseDataSecurity", DataType = "boolean")]
		public TrimProperty<bool> DataSecurity
		{
			// Boolean keyed by PropertyIds.DatabaseDataSecurity. DocumentSecurity is a separate
			// field.
			get { _dataSecurity = setPropertyValue(_dataSecurity, PropertyIds.DatabaseDataSecurity); 
						return  _dataSecurity; }
			set { _dataSecurity = value;}
		}
		
		TrimProperty<DblClickContainerStyle> _dblClickContainers;
		/// <summary>
		/// Database Dbl Click Containers (TrimQL name 'databasedblclickcontainers')
		/// </summary>
		[DataMember(Name="DatabaseDblClickContainers")]
		[ApiMember(Name="DatabaseDblClickContainers", DataType = "string")]
		[ApiAllowableValues("DatabaseDblClickContainers", typeof(DblClickContainerStyle))]
		public TrimProperty<DblClickContainerStyle> DblClickContainers
		{
			// Uses the DblClickContainerStyle enum, not the DblClickStyle enum of the next two
			// properties, so their allowable-value lists differ.
			get { _dblClickContainers = setPropertyValue(_dblClickContainers, PropertyIds.DatabaseDblClickContainers); 
						return  _dblClickContainers; }
			set { _dblClickContainers = value;}
		}
		
		TrimProperty<DblClickStyle> _dblClickDocsDesktop;
		/// <summary>
		/// Database Dbl Click Docs Desktop (TrimQL name 'databasedblclickdocsdesktop')
		/// </summary>
		[DataMember(Name="DatabaseDblClickDocsDesktop")]
		[ApiMember(Name="DatabaseDblClickDocsDesktop", DataType = "string")]
		[ApiAllowableValues("DatabaseDblClickDocsDesktop", typeof(DblClickStyle))]
		public TrimProperty<DblClickStyle> DblClickDocsDesktop
		{
			// DblClickStyle enum published as a string. DblClickDocsTrim below shares this enum
			// but has its own field and id.
			get { _dblClickDocsDesktop = setPropertyValue(_dblClickDocsDesktop, PropertyIds.DatabaseDblClickDocsDesktop); 
						return  _dblClickDocsDesktop; }
			set { _dblClickDocsDesktop = value;}
		}
		
		TrimProperty<DblClickStyle> _dblClickDocsTrim;
		/// <summary>
		/// Database Dbl Click Docs TRIM (TrimQL name 'databasedblclickdocstrim')
		/// </summary>
		[DataMember(Name="DatabaseDblClickDocsTrim")]
		[ApiMember(Name="DatabaseDblClickDocsTrim", DataType = "string")]
		[ApiAllowableValues("DatabaseDblClickDocsTrim", typeof(DblClickStyle))]
		public TrimProperty<DblClickStyle> DblClickDocsTrim
		{
			// Same enum as DblClickDocsDesktop. A value valid for one is valid for the other, but
			// setting one does not set the other.
			get { _dblClickDocsTrim = setPropertyValue(_dblClickDocsTrim, PropertyIds.DatabaseDblClickDocsTrim); 
						return  _dblClickDocsTrim; }
			set { _dblClickDocsTrim = value;}
		}
		
		TrimStringProperty _dblClickExtLink;
		/// <summary>
		/// Database Dbl Click Ext. Link (TrimQL name 'databasedblclickextlink')
		/// </summary>
		[DataMember(Name="DatabaseDblClickExtLink")]
		[ApiMember(Name="DatabaseDblClickExtLink", DataType = "string")]
		public TrimStringProperty DblClickExtLink
		{
			// String wrapper keyed by PropertyIds.DatabaseDblClickExtLink. The summary writes
			// 'Ext. Link' while the names drop the period.
			get { _dblClickExtLink = setPropertyValue(_dblClickExtLink, PropertyIds.DatabaseDblClickExtLink); 
						return  _dblClickExtLink; }
			set { _dblClickExtLink = value;}
		}
		
		TrimProperty<DatabaseTypes> _dbms;
		/// <summary>
		/// Database Dbms (TrimQL name 'databasedbms')
		/// </summary>
		[DataMember(Name="DatabaseDbms")]
		[ApiMember(Name="DatabaseDbms", DataType = "string", Verb="GET")]
		[ApiAllowableValues("DatabaseDbms", typeof(DatabaseTypes))]
		public TrimProperty<DatabaseTypes> Dbms
		{
			// DatabaseTypes enum scoped to GET and published as a string whose allowed values are
			// that enum's names.
			get { _dbms = setPropertyValue(_dbms, PropertyIds.DatabaseDbms); 
						return  _dbms; }
			set { _dbms = value;}
		}
		
		TrimProperty<int> _declassifyYears;
		/// <summary>
		/// Database Declassify Years (TrimQL name 'databasedeclassifyyears')
		/// </summary>
		[DataMember(Name="DatabaseDeclassifyYears")]
		[ApiMember(Name="DatabaseDeclassifyYears", DataType = "integer")]
		public TrimProperty<int> DeclassifyYears
		{
			// Int count of years, keyed by PropertyIds.DatabaseDeclassifyYears. Negative values
			// are not rejected by the property.
			get { _declassifyYears = setPropertyValue(_declassifyYears, PropertyIds.DatabaseDeclassifyYears); 
						return  _declassifyYears; }
			set { _declassifyYears = value;}
		}
		
		TrimProperty<long> _deduplicationThreshold;
		/// <summary>
		/// Database Deduplication Threshold  (TrimQL name 'databasededuplicationthreshold')
		/// </summary>
		[DataMember(Name="DatabaseDeduplicationThreshold")]
		[ApiMember(Name="DatabaseDeduplicationThreshold", DataType = "integer")]
		public TrimProperty<long> DeduplicationThreshold
		{
			// Another long exposed as integer. Like FileSizeLimit below, it can hold values beyond
			// int.MaxValue, 2,147,483,647.
			get { _deduplicationThreshold = setPropertyValue(_deduplicationThreshold, PropertyIds.DatabaseDeduplicationThreshold); 
						return  _deduplicationThreshold; }
			set { _deduplicationThreshold = value;}
		}
		
		TrimProperty<bool> _defaultAssigneeFromClassificationOwner;
		/// <summary>
		/// Database Default Assignee From Classification Owner (TrimQL name 'databasedefaultassigneefromclassificationowner')
		/// </summary>
		[DataMember(Name="DatabaseDefaultAssigneeFromClassificationOwner")]
		[ApiMember(Name="DatabaseDefaultAssigneeFromClassificationOwner", DataType = "boolean")]
		public TrimProperty<bool> DefaultAssigneeFromClassificationOwner
		{
			// Boolean keyed by PropertyIds.DatabaseDefaultAssigneeFromClassificationOwner.
			// RecordAssigneeDefault further down is an enum setting with its own field.
			get { _defaultAssigneeFromClassificationOwner = setPropertyValue(_defaultAssigneeFromClassificationOwner, PropertyIds.DatabaseDefaultAssigneeFromClassificationOwner); 
						return  _defaultAssigneeFromClassificationOwner; }
			set { _defaultAssigneeFromClassificationOwner = value;}
		}
		
		TrimProperty<LocationDefault> _defaultHome;
		/// <summary>
		/// Database Default Home Database (TrimQL name 'databasedefaulthome')
		/// </summary>
		[DataMember(Name="DatabaseDefaultHome")]
		[ApiMember(Name="DatabaseDefaultHome", DataType = "string")]
		[ApiAllowableValues("DatabaseDefaultHome", typeof(LocationDefault))]
		public TrimProperty<LocationDefault> DefaultHome
		{
			// LocationDefault enum published as a string. The summary calls it Default Home
			// Database, while every name in code is just DefaultHome.
			get { _defaultHome = setPropertyValue(_defaultHome, PropertyIds.DatabaseDefaultHome); 
						return  _defaultHome; }
			set { _defaultHome = value;}
		}
		
		TrimProperty<LocationDefault> _defaultOwner;
		/// <summary>
		/// Database Default Owner (TrimQL name 'databasedefaultowner')
		/// </summary>
		[DataMember(Name="DatabaseDefaultOwner")]
		[ApiMember(Name="DatabaseDefaultOwner", DataType = "string")]
		[ApiAllowableValues("DatabaseDefaultOwner", typeof(LocationDefault))]
		public TrimProperty<LocationDefault> DefaultOwner
		{
			// Shares the LocationDefault enum with DefaultHome, so both accept the same names, but
			// each has its own field and id.
			get { _defaultOwner = setPropertyValue(_defaultOwner, PropertyIds.DatabaseDefaultOwner); 
						return  _defaultOwner; }
			set { _defaultOwner = value;}
		}
		
		TrimProperty<bool> _delegatesCanApproveConsignments;
		/// <summary>
		/// Database Delegates Can Approve Consignments (TrimQL name 'databasedelegatescanapproveconsignments')
		/// </summary>
		[DataMember(Name="DatabaseDelegatesCanApproveConsignments")]
		[ApiMember(Name="DatabaseDelegatesCanApproveConsignments", DataType = "boolean")]
		public TrimProperty<bool> DelegatesCanApproveConsignments
		{
			// Boolean keyed by PropertyIds.DatabaseDelegatesCanApproveConsignments.
			// ConsignmentApprovalReminderDays is the related int setting.
			get { _delegatesCanApproveConsignments = setPropertyValue(_delegatesCanApproveConsignments, PropertyIds.DatabaseDelegatesCanApproveConsignments); 
						return  _delegatesCanApproveConsignments; }
			set { _delegatesCanApproveConsignments = value;}
		}
		
		TrimProperty<bool> _deleteEmailCaptureDuplicates;
		/// <summary>
		/// Database Delete Email Capture Duplicates (TrimQL name 'databasedeleteemailcaptureduplicates')
		/// </summary>
		[DataMember(Name="DatabaseDeleteEmailCaptureDuplicates")]
		[ApiMember(Name="DatabaseDeleteEmailCaptureDuplicates", DataType = "boolean")]
		public TrimProperty<bool> DeleteEmailCaptureDuplicates
		{
			// Boolean keyed by PropertyIds.DatabaseDeleteEmailCaptureDuplicates, serialized as
			// DatabaseDeleteEmailCaptureDuplicates.
			get { _deleteEmailCaptureDuplicates = setPropertyValue(_deleteEmailCaptureDuplicates, PropertyIds.DatabaseDeleteEmailCaptureDuplicates); 
						return  _deleteEmailCaptureDuplicates; }
			set { _deleteEmailCaptureDuplicates = value;}
		}
		
		TrimProperty<bool> _documentSecurity;
		/// <summary>
		/// Database Document Security (TrimQL name 'databasedocumentsecurity')
		/// </summary>
		[DataMember(Name="DatabaseDocumentSecurity")]
		[ApiMember(Name="DatabaseDocumentSecurity", DataType = "boolean")]
		public TrimProperty<bool> DocumentSecurity
		{
			// Boolean keyed by PropertyIds.DatabaseDocumentSecurity, independent of DataSecurity
			// above.
			get { _documentSecurity = setPropertyValue(_documentSecurity, PropertyIds.DatabaseDocumentSecurity); 
						return  _documentSecurity; }
			set { _documentSecurity = value;}
		}
		
		TrimProperty<bool> _documentSingleInstancing;
		/// <summary>
		/// Database Document Single Instancing (TrimQL name 'databasedocumentsingleinstancing')
		/// </summary>
		[DataMember(Name="DatabaseDocumentSingleInstancing")]
		[ApiMember(Name="DatabaseDocumentSingleInstancing", DataType = "boolean")]
		public TrimProperty<bool> DocumentSingleInstancing
		{
			// Boolean for document single instancing. EmlAttachmentSingleInstancing below is a
			// separate field for attachments.
			get { _documentSingleInstancing = setPropertyValue(_documentSingleInstancing, PropertyIds.DatabaseDocumentSingleInstancing); 
						return  _documentSingleInstancing; }
			set { _documentSingleInstancing = value;}
		}
		
		TrimProperty<bool> _documentsOnlyWithinFolders;
		/// <summary>
		/// Database Documents Only Within Folders (TrimQL name 'databasedocumentsonlywithinfolders')
		/// </summary>
		[DataMember(Name="DatabaseDocumentsOnlyWithinFolders")]
		[ApiMember(Name="DatabaseDocumentsOnlyWithinFolders", DataType = "boolean")]
		public TrimProperty<bool> DocumentsOnlyWithinFolders
		{
			// Boolean keyed by PropertyIds.DatabaseDocumentsOnlyWithinFolders.
			get { _documentsOnlyWithinFolders = setPropertyValue(_documentsOnlyWithinFolders, PropertyIds.DatabaseDocumentsOnlyWithinFolders); 
						return  _documentsOnlyWithinFolders; }
			set { _documentsOnlyWithinFolders = value;}
		}
		
		TrimProperty<bool> _emailActivitySupervisors;
		/// <summary>
		/// Database Email Activity Supervisors (TrimQL name 'databaseemailactivitysupervisors')
		/// </summary>
		[DataMember(Name="DatabaseEmailActivitySupervisors")]
		[ApiMember(Name="DatabaseEmailActivitySupervisors", DataType = "boolean")]
		public TrimProperty<bool> EmailActivitySupervisors
		{
			// First of three Email booleans, each with its own field and PropertyIds constant.
			get { _emailActivitySupervisors = setPropertyValue(_emailActivitySupervisors, PropertyIds.DatabaseEmailActivitySupervisors); 
						return  _emailActivitySupervisors; }
			set { _emailActivitySupervisors = value;}
		}
		
		TrimProperty<bool> _emailAssignee;
		/// <summary>
		/// Database Email Assignee (TrimQL name 'databaseemailassignee')
		/// </summary>
		[DataMember(Name="DatabaseEmailAssignee")]
		[ApiMember(Name="DatabaseEmailAssignee", DataType = "boolean")]
		public TrimProperty<bool> EmailAssignee
		{
			// Boolean keyed by PropertyIds.DatabaseEmailAssignee.
			get { _emailAssignee = setPropertyValue(_emailAssignee, PropertyIds.DatabaseEmailAssignee); 
						return  _emailAssignee; }
			set { _emailAssignee = value;}
		}
		
		TrimProperty<bool> _emailExpandOrganisations;
		/// <summary>
		/// Database Email Expand Organisations (TrimQL name 'databaseemailexpandorganisations')
		/// </summary>
		[DataMember(Name="DatabaseEmailExpandOrganisations")]
		[ApiMember(Name="DatabaseEmailExpandOrganisations", DataType = "boolean")]
		public TrimProperty<bool> EmailExpandOrganisations
		{
			// Boolean keyed by PropertyIds.DatabaseEmailExpandOrganisations, with British spelling
			// kept in every name.
			get { _emailExpandOrganisations = setPropertyValue(_emailExpandOrganisations, PropertyIds.DatabaseEmailExpandOrganisations); 
						return  _emailExpandOrganisations; }
			set { _emailExpandOrganisations = value;}
		}
		
		TrimProperty<EmailSecurityMode> _emailSecurity;
		/// <summary>
		/// Database Email Security _ In CM mode, Email Security (TrimQL name 'databaseemailsecurity')
		/// </summary>
		[DataMember(Name="DatabaseEmailSecurity")]
		[ApiMember(Name="DatabaseEmailSecurity", DataType = "string")]
		[ApiAllowableValues("DatabaseEmailSecurity", typeof(EmailSecurityMode))]
		public TrimProperty<EmailSecurityMode> EmailSecurity
		{
			// EmailSecurityMode enum published as a string. Its allowable values come from that
			// enum's names.
			get { _emailSecurity = setPropertyValue(_emailSecurity, PropertyIds.DatabaseEmailSecurity); 
						return  _emailSecurity; }
			set { _emailSecurity = value;}
		}
		
		TrimStringProperty _emailSubjectPrefix;
		/// <summary>
		/// Database Email Subject Prefix _ In CM mode, Email Subject Prefix (TrimQL name 'databaseemailsubjectprefix')
		/// </summary>
		[DataMember(Name="DatabaseEmailSubjectPrefix")]
		[ApiMember(Name="DatabaseEmailSubjectPrefix", DataType = "string")]
		public TrimStringProperty EmailSubjectPrefix
		{
			// String wrapper for the subject prefix. This class neither trims nor checks its
			// content.
			get { _emailSubjectPrefix = setPropertyValue(_emailSubjectPrefix, PropertyIds.DatabaseEmailSubjectPrefix); 
						return  _emailSubjectPrefix; }
			set { _emailSubjectPrefix = value;}
		}
		
		TrimProperty<bool> _emlAttachmentSingleInstancing;
		/// <summary>
		/// Database Email Attachment Single Instancing (TrimQL name 'databaseemlattachmentsingleinstancing')
		/// </summary>
		[DataMember(Name="DatabaseEmlAttachmentSingleInstancing")]
		[ApiMember(Name="DatabaseEmlAttachmentSingleInstancing", DataType = "boolean")]
		public TrimProperty<bool> EmlAttachmentSingleInstancing
		{
			// The C# and wire names use the abbreviation Eml while the summary says Email. Code
			// must use DatabaseEmlAttachmentSingleInstancing as the key.
			get { _emlAttachmentSingleInstancing = setPropertyValue(_emlAttachmentSingleInstancing, PropertyIds.DatabaseEmlAttachmentSingleInstancing); 
						return  _emlAttachmentSingleInstancing; }
			set { _emlAttachmentSingleInstancing = value;}
		}
		
		TrimProperty<int> _emptyRecycleBinAfter;
		/// <summary>
		/// Database Empty Recycle Bin After (TrimQL name 'databaseemptyrecyclebinafter')
		/// </summary>
		[DataMember(Name="DatabaseEmptyRecycleBinAfter")]
		[ApiMember(Name="DatabaseEmptyRecycleBinAfter", DataType = "integer")]
		public TrimProperty<int> EmptyRecycleBinAfter
		{
			// Int setting keyed by PropertyIds.DatabaseEmptyRecycleBinAfter. The property itself
			// enforces no unit or range.
			get { _emptyRecycleBinAfter = setPropertyValue(_emptyRecycleBinAfter, PropertyIds.DatabaseEmptyRecycleBinAfter); 
						return  _emptyRecycleBinAfter; }
			set { _emptyRecycleBinAfter = value;}
		}
		
		TrimProperty<bool> _enableScheduledTasks;
		/// <summary>
		/// Database Enable Scheduled Tasks (TrimQL name 'databaseenablescheduledtasks')
		/// </summary>
		[DataMember(Name="DatabaseEnableScheduledTasks")]
		[ApiMember(Name="DatabaseEnableScheduledTasks", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> EnableScheduledTasks
		{
			// Boolean with Verb GET, keyed by PropertyIds.DatabaseEnableScheduledTasks.
			get { _enableScheduledTasks = setPropertyValue(_enableScheduledTasks, PropertyIds.DatabaseEnableScheduledTasks); 
						return  _enableScheduledTasks; }
			set { _enableScheduledTasks = value;}
		}
		
		TrimProperty<int> _endOfDay;
		/// <summary>
		/// Database End Of Day (TrimQL name 'databaseendofday')
		/// </summary>
		[DataMember(Name="DatabaseEndOfDay")]
		[ApiMember(Name="DatabaseEndOfDay", DataType = "integer")]
		public TrimProperty<int> EndOfDay
		{
			// Int keyed by PropertyIds.DatabaseEndOfDay. It is a separate field from StartOfDay,
			// and nothing here checks that the start comes before the end.
			get { _endOfDay = setPropertyValue(_endOfDay, PropertyIds.DatabaseEndOfDay); 
						return  _endOfDay; }
			set { _endOfDay = value;}
		}
		
		TrimProperty<bool> _ensureUniqueEmails;
		/// <summary>
		/// Database Ensure Unique Emails (TrimQL name 'databaseensureuniqueemails')
		/// </summary>
		[DataMember(Name="DatabaseEnsureUniqueEmails")]
		[ApiMember(Name="DatabaseEnsureUniqueEmails", DataType = "boolean")]
		public TrimProperty<bool> EnsureUniqueEmails
		{
			// Boolean keyed by PropertyIds.DatabaseEnsureUniqueEmails.
			get { _ensureUniqueEmails = setPropertyValue(_ensureUniqueEmails, PropertyIds.DatabaseEnsureUniqueEmails); 
						return  _ensureUniqueEmails; }
			set { _ensureUniqueEmails = value;}
		}
		
		TrimProperty<bool> _extendedOfficeDiagnostics;
		/// <summary>
		/// Database Extended Office Diagnostics (TrimQL name 'databaseextendedofficediagnostics')
		/// </summary>
		[DataMember(Name="DatabaseExtendedOfficeDiagnostics")]
		[ApiMember(Name="DatabaseExtendedOfficeDiagnostics", DataType = "boolean")]
		public TrimProperty<bool> ExtendedOfficeDiagnostics
		{
			// Boolean keyed by PropertyIds.DatabaseExtendedOfficeDiagnostics.
			get { _extendedOfficeDiagnostics = setPropertyValue(_extendedOfficeDiagnostics, PropertyIds.DatabaseExtendedOfficeDiagnostics); 
						return  _extendedOfficeDiagnostics; }
			set { _extendedOfficeDiagnostics = value;}
		}
		
		TrimProperty<bool> _fDA21CFR11compliant;
		/// <summary>
		/// Database FDA 21CFR11 compliant  (TrimQL name 'databasefda21cfr11compliant')
		/// </summary>
		[DataMember(Name="DatabaseFDA21CFR11compliant")]
		[ApiMember(Name="DatabaseFDA21CFR11compliant", DataType = "boolean")]
		public TrimProperty<bool> FDA21CFR11compliant
		{
			// The backing field lowercases only the first letter, giving _fDA21CFR11compliant,
			// while the property and wire key keep FDA21CFR11compliant.
			get { _fDA21CFR11compliant = setPropertyValue(_fDA21CFR11compliant, PropertyIds.DatabaseFDA21CFR11compliant); 
						return  _fDA21CFR11compliant; }
			set { _fDA21CFR11compliant = value;}
		}
		
		TrimProperty<long> _fileSizeLimit;
		/// <summary>
		/// Database File Size Limit  (TrimQL name 'databasefilesizelimit')
		/// </summary>
		[DataMember(Name="DatabaseFileSizeLimit")]
		[ApiMember(Name="DatabaseFileSizeLimit", DataType = "integer")]
		public TrimProperty<long> FileSizeLimit
		{
			// Long exposed as integer. A 4 GiB limit is 4,294,967,296 bytes, which needs the
			// 64-bit type because it exceeds int.MaxValue.
			get { _fileSizeLimit = setPropertyValue(_fileSizeLimit, PropertyIds.DatabaseFileSizeLimit); 
						return  _fileSizeLimit; }
			set { _fileSizeLimit = value;}
		}
		
		TrimProperty<bool> _filterClassifications;
		/// <summary>
		/// Database Filter Classifications  (TrimQL name 'databasefilterclassifications')
		/// </summary>
		[DataMember(Name="DatabaseFilterClassifications")]
		[ApiMember(Name="DatabaseFilterClassifications", DataType = "boolean")]
		public TrimProperty<bool> FilterClassifications
		{
			// Base classification filter flag. The Copy ACL and Use ACL variants that follow are
			// separate booleans.
			get { _filterClassifications = setPropertyValue(_filterClassifications, PropertyIds.DatabaseFilterClassifications); 
						return  _filterClassifications; }
			set { _filterClassifications = value;}
		}
		
		TrimProperty<bool> _filterClassificationsByCopyACL;
		/// <summary>
		/// Database Filter Classifications By Copy ACL  (TrimQL name 'databasefilterclassificationsbycopyacl')
		/// </summary>
		[DataMember(Name="DatabaseFilterClassificationsByCopyACL")]
		[ApiMember(Name="DatabaseFilterClassificationsByCopyACL", DataType = "boolean")]
		public TrimProperty<bool> FilterClassificationsByCopyACL
		{
			// Boolean keyed by PropertyIds.DatabaseFilterClassificationsByCopyACL.
			get { _filterClassificationsByCopyACL = setPropertyValue(_filterClassificationsByCopyACL, PropertyIds.DatabaseFilterClassificationsByCopyACL); 
						return  _filterClassificationsByCopyACL; }
			set { _filterClassificationsByCopyACL = value;}
		}
		
		TrimProperty<bool> _filterClassificationsByUseACL;
		/// <summary>
		/// Database Filter Classifications By Use ACL  (TrimQL name 'databasefilterclassificationsbyuseacl')
		/// </summary>
		[DataMember(Name="DatabaseFilterClassificationsByUseACL")]
		[ApiMember(Name="DatabaseFilterClassificationsByUseACL", DataType = "boolean")]
		public TrimProperty<bool> FilterClassificationsByUseACL
		{
			// Boolean keyed by PropertyIds.DatabaseFilterClassificationsByUseACL.
			get { _filterClassificationsByUseACL = setPropertyValue(_filterClassificationsByUseACL, PropertyIds.DatabaseFilterClassificationsByUseACL); 
						return  _filterClassificationsByUseACL; }
			set { _filterClassificationsByUseACL = value;}
		}
		
		TrimProperty<bool> _generateAddAuditSummary;
		/// <summary>
		/// Database Generate Add Audit Summary (TrimQL name 'databasegenerateaddauditsummary')
		/// </summary>
		[DataMember(Name="DatabaseGenerateAddAuditSummary")]
		[ApiMember(Name="DatabaseGenerateAddAuditSummary", DataType = "boolean")]
		public TrimProperty<bool> GenerateAddAuditSummary
		{
			// First of the audit-summary booleans: add, delete and modify each have their own
			// field.
			get { _generateAddAuditSummary = setPropertyValue(_generateAddAuditSummary, PropertyIds.DatabaseGenerateAddAuditSummary); 
						return  _generateAddAuditSummary; }
			set { _generateAddAuditSummary = value;}
		}
		
		TrimProperty<bool> _generateArcSightCEFAuditLog;
		/// <summary>
		/// Database Generate ArcSight CEF Audit Log (TrimQL name 'databasegenerateauditlog')
		/// </summary>
		[DataMember(Name="DatabaseGenerateArcSightCEFAuditLog")]
		[ApiMember(Name="DatabaseGenerateArcSightCEFAuditLog", DataType = "boolean")]
		public TrimProperty<bool> GenerateArcSightCEFAuditLog
		{
			// The summary's TrimQL name is 'databasegenerateauditlog', with no ArcSight or CEF in
			// it. The wire key keeps the full property name.
			get { _generateArcSightCEFAuditLog = setPropertyValue(_generateArcSightCEFAuditLog, PropertyIds.DatabaseGenerateArcSightCEFAuditLog); 
						return  _generateArcSightCEFAuditLog; }
			set { _generateArcSightCEFAuditLog = value;}
		}
		
		TrimProperty<bool> _generateDeleteAuditSummary;
		/// <summary>
		/// Database Generate Delete Audit Summary (TrimQL name 'databasegeneratedeleteauditsummary')
		/// </summary>
		[DataMember(Name="DatabaseGenerateDeleteAuditSummary")]
		[ApiMember(Name="DatabaseGenerateDeleteAuditSummary", DataType = "boolean")]
		public TrimProperty<bool> GenerateDeleteAuditSummary
		{
			// Boolean keyed by PropertyIds.DatabaseGenerateDeleteAuditSummary.
			get { _generateDeleteAuditSummary = setPropertyValue(_generateDeleteAuditSummary, PropertyIds.DatabaseGenerateDeleteAuditSummary); 
						return  _generateDeleteAuditSummary; }
			set { _generateDeleteAuditSummary = value;}
		}
		
		TrimProperty<bool> _generateModifyAuditSummary;
		/// <summary>
		/// Database Generate Modify Audit Summary (TrimQL name 'databasegeneratemodifyauditsummary')
		/// </summary>
		[DataMember(Name="DatabaseGenerateModifyAuditSummary")]
		[ApiMember(Name="DatabaseGenerateModifyAuditSummary", DataType = "boolean")]
		public TrimProperty<bool> GenerateModifyAuditSummary
		{
			// Boolean keyed by PropertyIds.DatabaseGenerateModifyAuditSummary.
			get { _generateModifyAuditSummary = setPropertyValue(_generateModifyAuditSummary, PropertyIds.DatabaseGenerateModifyAuditSummary); 
						return  _generateModifyAuditSummary; }
			set { _generateModifyAuditSummary = value;}
		}
		
		TrimStringProperty _googleKey;
		/// <summary>
		/// Database Google_ Key (TrimQL name 'databasegooglekey')
		/// </summary>
		[DataMember(Name="DatabaseGoogleKey")]
		[ApiMember(Name="DatabaseGoogleKey", DataType = "string")]
		public TrimStringProperty GoogleKey
		{
			// String wrapper keyed by PropertyIds.DatabaseGoogleKey. It is exposed without a Verb
			// restriction, like most string settings here.
			get { _googleKey = setPropertyValue(_googleKey, PropertyIds.DatabaseGoogleKey); 
						return  _googleKey; }
			set { _googleKey = value;}
		}
		
		TrimProperty<bool> _hideAllLocationDetails;
		/// <summary>
		/// Database Hide All Location Details (TrimQL name 'databasehidealllocationdetails')
		/// </summary>
		[DataMember(Name="DatabaseHideAllLocationDetails")]
		[ApiMember(Name="DatabaseHideAllLocationDetails", DataType = "boolean")]
		public TrimProperty<bool> HideAllLocationDetails
		{
			// Boolean keyed by PropertyIds.DatabaseHideAllLocationDetails.
			get { _hideAllLocationDetails = setPropertyValue(_hideAllLocationDetails, PropertyIds.DatabaseHideAllLocationDetails); 
						return  _hideAllLocationDetails; }
			set { _hideAllLocationDetails = value;}
		}
		
		TrimProperty<bool> _hideClassificationNumbers;
		/// <summary>
		/// Database Hide Classification Numbers (TrimQL name 'databasehideclassificationnumbers')
		/// </summary>
		[DataMember(Name="DatabaseHideClassificationNumbers")]
		[ApiMember(Name="DatabaseHideClassificationNumbers", DataType = "boolean")]
		public TrimProperty<bool> HideClassificationNumbers
		{
			// Boolean keyed by PropertyIds.DatabaseHideClassificationNumbers.
			get { _hideClassificationNumbers = setPropertyValue(_hideClassificationNumbers, PropertyIds.DatabaseHideClassificationNumbers); 
						return  _hideClassificationNumbers; }
			set { _hideClassificationNumbers = value;}
		}
		
		TrimProperty<bool> _hideCustomRecordTypes;
		/// <summary>
		/// Database Hide Custom Record Types (TrimQL name 'databasehidecustomrecordtypes')
		/// </summary>
		[DataMember(Name="DatabaseHideCustomRecordTypes")]
		[ApiMember(Name="DatabaseHideCustomRecordTypes", DataType = "boolean")]
		public TrimProperty<bool> HideCustomRecordTypes
		{
			// Boolean keyed by PropertyIds.DatabaseHideCustomRecordTypes.
			get { _hideCustomRecordTypes = setPropertyValue(_hideCustomRecordTypes, PropertyIds.DatabaseHideCustomRecordTypes); 
						return  _hideCustomRecordTypes; }
			set { _hideCustomRecordTypes = value;}
		}
		
		TrimProperty<bool> _hideSQLFromClients;
		/// <summary>
		/// Database Hide SQL From Clients  (TrimQL name 'databasehidesqlfromclients')
		/// </summary>
		[DataMember(Name="DatabaseHideSQLFromClients")]
		[ApiMember(Name="DatabaseHideSQLFromClients", DataType = "boolean")]
		public TrimProperty<bool> HideSQLFromClients
		{
			// Boolean keyed by PropertyIds.DatabaseHideSQLFromClients.
			get { _hideSQLFromClients = setPropertyValue(_hideSQLFromClients, PropertyIds.DatabaseHideSQLFromClients); 
						return  _hideSQLFromClients; }
			set { _hideSQLFromClients = value;}
		}
		
		TrimStringProperty _id;
		/// <summary>
		/// Database ID (TrimQL name 'databaseid')
		/// </summary>
		[DataMember(Name="DatabaseId")]
		[ApiMember(Name="DatabaseId", DataType = "string")]
		public TrimStringProperty Id
		{
			// Named Id but serialized as DatabaseId. It is a string wrapper, not a number, and
			// unlike Name below it has no Verb restriction.
			get { _id = setPropertyValue(_id, PropertyIds.DatabaseId); 
						return  _id; }
			set { _id = value;}
		}
		
		TrimProperty<bool> _ignoreAccentsInWordIndexes;
		/// <summary>
		/// Database Ignore Accents In Word Indexes (TrimQL name 'databaseignoreaccentsinwordindexes')
		/// </summary>
		[DataMember(Name="DatabaseIgnoreAccentsInWordIndexes")]
		[ApiMember(Name="DatabaseIgnoreAccentsInWordIndexes", DataType = "boolean")]
		public TrimProperty<bool> IgnoreAccentsInWordIndexes
		{
			// Boolean keyed by PropertyIds.DatabaseIgnoreAccentsInWordIndexes.
			get { _ignoreAccentsInWordIndexes = setPropertyValue(_ignoreAccentsInWordIndexes, PropertyIds.DatabaseIgnoreAccentsInWordIndexes); 
						return  _ignoreAccentsInWordIndexes; }
			set { _ignoreAccentsInWordIndexes = value;}
		}
		
		TrimProperty<bool> _includeLargeTextUpdatesInLogs;
		/// <summary>
		/// Database Include Large Text Updates In Logs (TrimQL name 'databaseincludelargetextupdatesinlogs')
		/// </summary>
		[DataMember(Name="DatabaseIncludeLargeTextUpdatesInLogs")]
		[ApiMember(Name="DatabaseIncludeLargeTextUpdatesInLogs", DataType = "boolean")]
		public TrimProperty<bool> IncludeLargeTextUpdatesInLogs
		{
			// Boolean keyed by PropertyIds.DatabaseIncludeLargeTextUpdatesInLogs.
			get { _includeLargeTextUpdatesInLogs = setPropertyValue(_includeLargeTextUpdatesInLogs, PropertyIds.DatabaseIncludeLargeTextUpdatesInLogs); 
						return  _includeLargeTextUpdatesInLogs; }
			set { _includeLargeTextUpdatesInLogs = value;}
		}
		
		TrimProperty<bool> _inheritedAccessInheritsSecurity;
		/// <summary>
		/// Database Inherited Access Inherits Security (TrimQL name 'databaseinheritedaccessinheritssecurity')
		/// </summary>
		[DataMember(Name="DatabaseInheritedAccessInheritsSecurity")]
		[ApiMember(Name="DatabaseInheritedAccessInheritsSecurity", DataType = "boolean")]
		public TrimProperty<bool> InheritedAccessInheritsSecurity
		{
			// Boolean keyed by PropertyIds.DatabaseInheritedAccessInheritsSecurity.
			get { _inheritedAccessInheritsSecurity = setPropertyValue(_inheritedAccessInheritsSecurity, PropertyIds.DatabaseInheritedAccessInheritsSecurity); 
						return  _inheritedAccessInheritsSecurity; }
			set { _inheritedAccessInheritsSecurity = value;}
		}
		
		TrimProperty<ContainerSecurityHandling> _insecureContainer;
		/// <summary>
		/// Database Insecure Container _ In CM mode, If Classification is not Secure (TrimQL name 'databaseinsecurecontainer')
		/// </summary>
		[DataMember(Name="DatabaseInsecureContainer")]
		[ApiMember(Name="DatabaseInsecureContainer", DataType = "string")]
		[ApiAllowableValues("DatabaseInsecureContainer", typeof(ContainerSecurityHandling))]
		public TrimProperty<ContainerSecurityHandling> InsecureContainer
		{
			// ContainerSecurityHandling enum, distinct from the GeneralExceptionHandling enum used
			// by the next property.
			get { _insecureContainer = setPropertyValue(_insecureContainer, PropertyIds.DatabaseInsecureContainer); 
						return  _insecureContainer; }
			set { _insecureContainer = value;}
		}
		
		TrimProperty<GeneralExceptionHandling> _insecureCurrent;
		/// <summary>
		/// Database Insecure Current _ In CM mode, If the Current Container is not Secure (TrimQL name 'databaseinsecurecurrent')
		/// </summary>
		[DataMember(Name="DatabaseInsecureCurrent")]
		[ApiMember(Name="DatabaseInsecureCurrent", DataType = "string")]
		[ApiAllowableValues("DatabaseInsecureCurrent", typeof(GeneralExceptionHandling))]
		public TrimProperty<GeneralExceptionHandling> InsecureCurrent
		{
			// GeneralExceptionHandling enum, shared with UnknownLocationTypeValidation near the
			// end. The two accept the same names but hold separate values.
			get { _insecureCurrent = setPropertyValue(_insecureCurrent, PropertyIds.DatabaseInsecureCurrent); 
						return  _insecureCurrent; }
			set { _insecureCurrent = value;}
		}
		
		TrimProperty<bool> _insertEmailForSecurityMarkingsWithHeader;
		/// <summary>
		/// Database Insert Email For Security Markings With Header  (TrimQL name 'databaseinsertemailforsecuritymarkingswithheader')
		/// </summary>
		[DataMember(Name="DatabaseInsertEmailForSecurityMarkingsWithHeader")]
		[ApiMember(Name="DatabaseInsertEmailForSecurityMarkingsWithHeader", DataType = "boolean")]
		public TrimProperty<bool> InsertEmailForSecurityMarkingsWithHeader
		{
			// Boolean keyed by PropertyIds.DatabaseInsertEmailForSecurityMarkingsWithHeader.
			get { _insertEmailForSecurityMarkingsWithHeader = setPropertyValue(_insertEmailForSecurityMarkingsWithHeader, PropertyIds.DatabaseInsertEmailForSecurityMarkingsWithHeader); 
						return  _insertEmailForSecurityMarkingsWithHeader; }
			set { _insertEmailForSecurityMarkingsWithHeader = value;}
		}
		
		TrimProperty<bool> _isConnected;
		/// <summary>
		/// Database Is Connected (TrimQL name 'databaseisconnected')
		/// </summary>
		[DataMember(Name="DatabaseIsConnected")]
		[ApiMember(Name="DatabaseIsConnected", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> IsConnected
		{
			// First of four Is booleans whose ApiMember is scoped to GET. Each is still settable
			// through its property setter.
			get { _isConnected = setPropertyValue(_isConnected, PropertyIds.DatabaseIsConnected); 
						return  _isConnected; }
			set { _isConnected = value;}
		}
		
		TrimProperty<bool> _isDefault;
		/// <summary>
		/// Database Is Default (TrimQL name 'databaseisdefault')
		/// </summary>
		[DataMember(Name="DatabaseIsDefault")]
		[ApiMember(Name="DatabaseIsDefault", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> IsDefault
		{
			// GET-scoped boolean keyed by PropertyIds.DatabaseIsDefault.
			get { _isDefault = setPropertyValue(_isDefault, PropertyIds.DatabaseIsDefault); 
						return  _isDefault; }
			set { _isDefault = value;}
		}
		
		TrimProperty<bool> _isUnicode;
		/// <summary>
		/// Database Is Unicode (TrimQL name 'databaseisunicode')
		/// </summary>
		[DataMember(Name="DatabaseIsUnicode")]
		[ApiMember(Name="DatabaseIsUnicode", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> IsUnicode
		{
			// GET-scoped boolean keyed by PropertyIds.DatabaseIsUnicode.
			get { _isUnicode = setPropertyValue(_isUnicode, PropertyIds.DatabaseIsUnicode); 
						return  _isUnicode; }
			set { _isUnicode = value;}
		}
		
		TrimProperty<bool> _isValid;
		/// <summary>
		/// Database Is Valid (TrimQL name 'databaseisvalid')
		/// </summary>
		[DataMember(Name="DatabaseIsValid")]
		[ApiMember(Name="DatabaseIsValid", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> IsValid
		{
			// GET-scoped boolean keyed by PropertyIds.DatabaseIsValid.
			get { _isValid = setPropertyValue(_isValid, PropertyIds.DatabaseIsValid); 
						return  _isValid; }
			set { _isValid = value;}
		}
		
		TrimProperty<bool> _jitcCompliant;
		/// <summary>
		/// Database JITC compliant (TrimQL name 'databasejitccompliant')
		/// </summary>
		[DataMember(Name="DatabaseJitcCompliant")]
		[ApiMember(Name="DatabaseJitcCompliant", DataType = "boolean")]
		public TrimProperty<bool> JitcCompliant
		{
			// Boolean keyed by PropertyIds.DatabaseJitcCompliant.
			get { _jitcCompliant = setPropertyValue(_jitcCompliant, PropertyIds.DatabaseJitcCompliant); 
						return  _jitcCompliant; }
			set { _jitcCompliant = value;}
		}
		
		TrimProperty<int> _lastDayInFiscalMonth;
		/// <summary>
		/// Database Last Day In Fiscal Month (TrimQL name 'databaselastdayinfiscalmonth')
		/// </summary>
		[DataMember(Name="DatabaseLastDayInFiscalMonth")]
		[ApiMember(Name="DatabaseLastDayInFiscalMonth", DataType = "integer")]
		public TrimProperty<int> LastDayInFiscalMonth
		{
			// Int day number. It is stored apart from LastMonthInFiscalYear, so this class does
			// not reject a day of 31 paired with a 30-day month.
			get { _lastDayInFiscalMonth = setPropertyValue(_lastDayInFiscalMonth, PropertyIds.DatabaseLastDayInFiscalMonth); 
						return  _lastDayInFiscalMonth; }
			set { _lastDayInFiscalMonth = value;}
		}
		
		TrimProperty<Months> _lastMonthInFiscalYear;
		/// <summary>
		/// Database Last Month In Fiscal Year (TrimQL name 'databaselastmonthinfiscalyear')
		/// </summary>
		[DataMember(Name="DatabaseLastMonthInFiscalYear")]
		[ApiMember(Name="DatabaseLastMonthInFiscalYear", DataType = "string")]
		[ApiAllowableValues("DatabaseLastMonthInFiscalYear", typeof(Months))]
		public TrimProperty<Months> LastMonthInFiscalYear
		{
			// Months enum published as a string. The allowable values are the Months enum names.
			get { _lastMonthInFiscalYear = setPropertyValue(_lastMonthInFiscalYear, PropertyIds.DatabaseLastMonthInFiscalYear); 
						return  _lastMonthInFiscalYear; }
			set { _lastMonthInFiscalYear = value;}
		}
		
		TrimStringProperty _licenceeName;
		/// <summary>
		/// Database Licencee Name (TrimQL name 'databaselicenceename')
		/// </summary>
		[DataMember(Name="DatabaseLicenceeName")]
		[ApiMember(Name="DatabaseLicenceeName", DataType = "string", Verb="GET")]
		public TrimStringProperty LicenceeName
		{
			// String scoped to GET, keyed by PropertyIds.DatabaseLicenceeName.
			get { _licenceeName = setPropertyValue(_licenceeName, PropertyIds.DatabaseLicenceeName); 
						return  _licenceeName; }
			set { _licenceeName = value;}
		}
		
		TrimProperty<int> _locationCacheSize;
		/// <summary>
		/// Database Location Cache Size (TrimQL name 'databaselocationcachesize')
		/// </summary>
		[DataMember(Name="DatabaseLocationCacheSize")]
		[ApiMember(Name="DatabaseLocationCacheSize", DataType = "integer")]
		public TrimProperty<int> LocationCacheSize
		{
			// Int cache size. ServiceLocationCacheSize further down is a separate field.
			get { _locationCacheSize = setPropertyValue(_locationCacheSize, PropertyIds.DatabaseLocationCacheSize); 
						return  _locationCacheSize; }
			set { _locationCacheSize = value;}
		}
		
		TrimProperty<bool> _locationFormatShowHonorific;
		/// <summary>
		/// Database Location Format â€“ Show Honorific (TrimQL name 'databaselocationformatshowhonorific')
		/// </summary>
		[DataMember(Name="DatabaseLocationFormatShowHonorific")]
		[ApiMember(Name="DatabaseLocationFormatShowHonorific", DataType = "boolean")]
		public TrimProperty<bool> LocationFormatShowHonorific
		{
			// First of four LocationFormat booleans, each independent of the others.
			get { _locationFormatShowHonorific = setPropertyValue(_locationFormatShowHonorific, PropertyIds.DatabaseLocationFormatShowHonorific); 
						return  _locationFormatShowHonorific; }
			set { _locationFormatShowHonorific = value;}
		}
		
		TrimProperty<bool> _locationFormatShowInitials;
		/// <summary>
		/// Database Location Format â€“ Show Initials (TrimQL name 'databaselocationformatshowinitials')
		/// </summary>
		[DataMember(Name="DatabaseLocationFormatShowInitials")]
		[ApiMember(Name="DatabaseLocationFormatShowInitials", DataType = "boolean")]
		public TrimProperty<bool> LocationFormatShowInitials
		{
			// Boolean keyed by PropertyIds.DatabaseLocationFormatShowInitials.
			get { _locationFormatShowInitials = setPropertyValue(_locationFormatShowInitials, PropertyIds.DatabaseLocationFormatShowInitials); 
						return  _locationFormatShowInitials; }
			set { _locationFormatShowInitials = value;}
		}
		
		TrimProperty<bool> _locationFormatShowPostNominal;
		/// <summary>
		/// Database Location Format â€“ Show Post-nominal (TrimQL name 'databaselocationformatshowpostnominal')
		/// </summary>
		[DataMember(Name="DatabaseLocationFormatShowPostNominal")]
		[ApiMember(Name="DatabaseLocationFormatShowPostNominal", DataType = "boolean")]
		public TrimProperty<bool> LocationFormatShowPostNominal
		{
			// Boolean keyed by PropertyIds.DatabaseLocationFormatShowPostNominal.
			get { _locationFormatShowPostNominal = setPropertyValue(_locationFormatShowPostNominal, PropertyIds.DatabaseLocationFormatShowPostNominal); 
						return  _locationFormatShowPostNominal; }
			set { _locationFormatShowPostNominal = value;}
		}
		
		TrimProperty<bool> _locationFormatSurnameFirst;
		/// <summary>
		/// Location Format â€“ Surname First (TrimQL name 'databaselocationformatsurnamefirst')
		/// </summary>
		[DataMember(Name="DatabaseLocationFormatSurnameFirst")]
		[ApiMember(Name="DatabaseLocationFormatSurnameFirst", DataType = "boolean")]
		public TrimProperty<bool> LocationFormatSurnameFirst
		{
			// Boolean keyed by PropertyIds.DatabaseLocationFormatSurnameFirst.
			get { _locationFormatSurnameFirst = setPropertyValue(_locationFormatSurnameFirst, PropertyIds.DatabaseLocationFormatSurnameFirst); 
						return  _locationFormatSurnameFirst; }
			set { _locationFormatSurnameFirst = value;}
		}
		
		TrimProperty<bool> _locationRelationshipChangesInOnlineAuditLog;
		/// <summary>
		/// Database Location Relationship Changes In Online Audit Log (TrimQL name 'databaselocationrelationshipchangesinonlineauditlog')
		/// </summary>
		[DataMember(Name="DatabaseLocationRelationshipChangesInOnlineAuditLog")]
		[ApiMember(Name="DatabaseLocationRelationshipChangesInOnlineAuditLog", DataType = "boolean")]
		public TrimProperty<bool> LocationRelationshipChangesInOnlineAuditLog
		{
			// Boolean keyed by PropertyIds.DatabaseLocationRelationshipChangesInOnlineAuditLog.
			get { _locationRelationshipChangesInOnlineAuditLog = setPropertyValue(_locationRelationshipChangesInOnlineAuditLog, PropertyIds.DatabaseLocationRelationshipChangesInOnlineAuditLog); 
						return  _locationRelationshipChangesInOnlineAuditLog; }
			set { _locationRelationshipChangesInOnlineAuditLog = value;}
		}
		
		TrimProperty<LockdownStyles> _lockdownSettings;
		/// <summary>
		/// Database Lockdown Settings (TrimQL name 'databaselockoutsettings')
		/// </summary>
		[DataMember(Name="DatabaseLockdownSettings")]
		[ApiMember(Name="DatabaseLockdownSettings", DataType = "string")]
		[ApiAllowableValues("DatabaseLockdownSettings", typeof(LockdownStyles))]
		public TrimProperty<LockdownStyles> LockdownSettings
		{
			// The summary's TrimQL name says 'lockout' while the code names say Lockdown, so a
			// search for one will not find the other. It uses the LockdownStyles enum.
			get { _lockdownSettings = setPropertyValue(_lockdownSettings, PropertyIds.DatabaseLockdownSettings); 
						return  _lockdownSettings; }
			set { _lockdownSettings = value;}
		}
		
		TrimProperty<bool> _loginsInOnlineAuditLog;
		/// <summary>
		/// Database Logins In Online Audit Log (TrimQL name 'databaseloginsinonlineauditlog')
		/// </summary>
		[DataMember(Name="DatabaseLoginsInOnlineAuditLog")]
		[ApiMember(Name="DatabaseLoginsInOnlineAuditLog", DataType = "boolean")]
		public TrimProperty<bool> LoginsInOnlineAuditLog
		{
			// Boolean keyed by PropertyIds.DatabaseLoginsInOnlineAuditLog.
			get { _loginsInOnlineAuditLog = setPropertyValue(_loginsInOnlineAuditLog, PropertyIds.DatabaseLoginsInOnlineAuditLog); 
						return  _loginsInOnlineAuditLog; }
			set { _loginsInOnlineAuditLog = value;}
		}
		
		TrimProperty<bool> _logStorageTransfers;
		/// <summary>
		/// Database Log Storage Transfers (TrimQL name 'databaselogstoragetransfers')
		/// </summary>
		[DataMember(Name="DatabaseLogStorageTransfers")]
		[ApiMember(Name="DatabaseLogStorageTransfers", DataType = "boolean")]
		public TrimProperty<bool> LogStorageTransfers
		{
			// Boolean keyed by PropertyIds.DatabaseLogStorageTransfers.
			get { _logStorageTransfers = setPropertyValue(_logStorageTransfers, PropertyIds.DatabaseLogStorageTransfers); 
						return  _logStorageTransfers; }
			set { _logStorageTransfers = value;}
		}
		
		TrimProperty<bool> _logWebServiceLogins;
		/// <summary>
		/// Database Log Web Service Logins _ In CM mode, Log Web Service Logins (TrimQL name 'databaselogwebservicelogins')
		/// </summary>
		[DataMember(Name="DatabaseLogWebServiceLogins")]
		[ApiMember(Name="DatabaseLogWebServiceLogins", DataType = "boolean")]
		public TrimProperty<bool> LogWebServiceLogins
		{
			// Boolean keyed by PropertyIds.DatabaseLogWebServiceLogins.
			get { _logWebServiceLogins = setPropertyValue(_logWebServiceLogins, PropertyIds.DatabaseLogWebServiceLogins); 
						return  _logWebServiceLogins; }
			set { _logWebServiceLogins = value;}
		}
		
		TrimProperty<bool> _matterRecordAccessReferenced;
		/// <summary>
		/// Database Matter Record ACL Referenced (TrimQL name 'databasematterrecordaccessreferenced')
		/// </summary>
		[DataMember(Name="DatabaseMatterRecordAccessReferenced")]
		[ApiMember(Name="DatabaseMatterRecordAccessReferenced", DataType = "boolean")]
		public TrimProperty<bool> MatterRecordAccessReferenced
		{
			// Parallel to ClientRecordAccessReferenced, with its own field and id.
			get { _matterRecordAccessReferenced = setPropertyValue(_matterRecordAccessReferenced, PropertyIds.DatabaseMatterRecordAccessReferenced); 
						return  _matterRecordAccessReferenced; }
			set { _matterRecordAccessReferenced = value;}
		}
		
		TrimProperty<bool> _mergeCopiedAccessDefaults;
		/// <summary>
		/// Database Merge Copied Access Defaults  (TrimQL name 'databasemergecopiedaccessdefaults')
		/// </summary>
		[DataMember(Name="DatabaseMergeCopiedAccessDefaults")]
		[ApiMember(Name="DatabaseMergeCopiedAccessDefaults", DataType = "boolean")]
		public TrimProperty<bool> MergeCopiedAccessDefaults
		{
			// Boolean keyed by PropertyIds.DatabaseMergeCopiedAccessDefaults.
			get { _mergeCopiedAccessDefaults = setPropertyValue(_mergeCopiedAccessDefaults, PropertyIds.DatabaseMergeCopiedAccessDefaults); 
						return  _mergeCopiedAccessDefaults; }
			set { _mergeCopiedAccessDefaults = value;}
		}
		
		TrimProperty<int> _minimumThesaurusLevels;
		/// <summary>
		/// Database Minimum Thesaurus Levels  (TrimQL name 'databaseminimumthesauruslevels')
		/// </summary>
		[DataMember(Name="DatabaseMinimumThesaurusLevels")]
		[ApiMember(Name="DatabaseMinimumThesaurusLevels", DataType = "integer")]
		public TrimProperty<int> MinimumThesaurusLevels
		{
			// Int keyed by PropertyIds.DatabaseMinimumThesaurusLevels. No lower bound is enforced
			// here.
			get { _minimumThesaurusLevels = setPropertyValue(_minimumThesaurusLevels, PropertyIds.DatabaseMinimumThesaurusLevels); 
						return  _minimumThesaurusLevels; }
			set { _minimumThesaurusLevels = value;}
		}
		
		TrimProperty<bool> _modifyLogsPreviousValues;
		/// <summary>
		/// Database Modify Logs Previous Values (TrimQL name 'databasemodifylogspreviousvalues')
		/// </summary>
		[DataMember(Name="DatabaseModifyLogsPreviousValues")]
		[ApiMember(Name="DatabaseModifyLogsPreviousValues", DataType = "boolean")]
		public TrimProperty<bool> ModifyLogsPreviousValues
		{
			// Boolean keyed by PropertyIds.DatabaseModifyLogsPreviousValues.
			get { _modifyLogsPreviousValues = setPropertyValue(_modifyLogsPreviousValues, PropertyIds.DatabaseModifyLogsPreviousValues); 
						return  _modifyLogsPreviousValues; }
			set { _modifyLogsPreviousValues = value;}
		}
		
		TrimProperty<int> _myContainersLimit;
		/// <summary>
		/// Database My Containers Limit (TrimQL name 'databasemycontainerslimit')
		/// </summary>
		[DataMember(Name="DatabaseMyContainersLimit")]
		[ApiMember(Name="DatabaseMyContainersLimit", DataType = "integer")]
		public TrimProperty<int> MyContainersLimit
		{
			// Int limit keyed by PropertyIds.DatabaseMyContainersLimit. RecentDocumentsLimit is a
			// separate int.
			get { _myContainersLimit = setPropertyValue(_myContainersLimit, PropertyIds.DatabaseMyContainersLimit); 
						return  _myContainersLimit; }
			set { _myContainersLimit = value;}
		}
		
		TrimStringProperty _name;
		/// <summary>
		/// Database Name (TrimQL name 'databasename')
		/// </summary>
		[DataMember(Name="DatabaseName")]
		[ApiMember(Name="DatabaseName", DataType = "string", Verb="GET")]
		public TrimStringProperty Name
		{
			// String scoped to GET and serialized as DatabaseName. Compare Id above, which has no
			// Verb restriction.
			get { _name = setPropertyValue(_name, PropertyIds.DatabaseName); 
						return  _name; }
			set { _name = value;}
		}
		
		TrimProperty<bool> _needLongevityRenditionToArchive;
		/// <summary>
		/// Database Need Longevity Rendition To Archive (TrimQL name 'databaseneedlongevityrenditiontoarchive')
		/// </summary>
		[DataMember(Name="DatabaseNeedLongevityRenditionToArchive")]
		[ApiMember(Name="DatabaseNeedLongevityRenditionToArchive", DataType = "boolean")]
		public TrimProperty<bool> NeedLongevityRenditionToArchive
		{
			// Boolean keyed by PropertyIds.DatabaseNeedLongevityRenditionToArchive.
			get { _needLongevityRenditionToArchive = setPropertyValue(_needLongevityRenditionToArchive, PropertyIds.DatabaseNeedLongevityRenditionToArchive); 
						return  _needLongevityRenditionToArchive; }
			set { _needLongevityRenditionToArchive = value;}
		}
		
		TrimProperty<bool> _nENcompliant;
		/// <summary>
		/// Database NEN compliant (TrimQL name 'databasenencompliant')
		/// </summary>
		[DataMember(Name="DatabaseNENcompliant")]
		[ApiMember(Name="DatabaseNENcompliant", DataType = "boolean")]
		public TrimProperty<bool> NENcompliant
		{
			// The backing field is _nENcompliant, lowering only the first letter of NENcompliant.
			get { _nENcompliant = setPropertyValue(_nENcompliant, PropertyIds.DatabaseNENcompliant); 
						return  _nENcompliant; }
			set { _nENcompliant = value;}
		}
		
		TrimProperty<bool> _notifyAssignedAction;
		/// <summary>
		/// Database Notify Assigned Action (TrimQL name 'databasenotifyassignedaction')
		/// </summary>
		[DataMember(Name="DatabaseNotifyAssignedAction")]
		[ApiMember(Name="DatabaseNotifyAssignedAction", DataType = "boolean")]
		public TrimProperty<bool> NotifyAssignedAction
		{
			// First of the Notify booleans. Each notification kind has its own field, so they are
			// set one by one.
			get { _notifyAssignedAction = setPropertyValue(_notifyAssignedAction, PropertyIds.DatabaseNotifyAssignedAction); 
						return  _notifyAssignedAction; }
			set { _notifyAssignedAction = value;}
		}
		
		TrimProperty<bool> _notifyAutomaticUserRegistrations;
		/// <summary>
		/// Database Notify Automatic User Registrations (TrimQL name 'databasenotifyautomaticuserregistrations')
		/// </summary>
		[DataMember(Name="DatabaseNotifyAutomaticUserRegistrations")]
		[ApiMember(Name="DatabaseNotifyAutomaticUserRegistrations", DataType = "boolean")]
		public TrimProperty<bool> NotifyAutomaticUserRegistrations
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyAutomaticUserRegistrations.
			get { _notifyAutomaticUserRegistrations = setPropertyValue(_notifyAutomaticUserRegistrations, PropertyIds.DatabaseNotifyAutomaticUserRegistrations); 
						return  _notifyAutomaticUserRegistrations; }
			set { _notifyAutomaticUserRegistrations = value;}
		}
		
		TrimProperty<bool> _notifyCompletedAction;
		/// <summary>
		/// Database Notify Completed Action (TrimQL name 'databasenotifycompletedaction')
		/// </summary>
		[DataMember(Name="DatabaseNotifyCompletedAction")]
		[ApiMember(Name="DatabaseNotifyCompletedAction", DataType = "boolean")]
		public TrimProperty<bool> NotifyCompletedAction
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyCompletedAction.
			get { _notifyCompletedAction = setPropertyValue(_notifyCompletedAction, PropertyIds.DatabaseNotifyCompletedAction); 
						return  _notifyCompletedAction; }
			set { _notifyCompletedAction = value;}
		}
		
		TrimProperty<bool> _notifyDocumentReviewEvents;
		/// <summary>
		/// Database Notify Document Review Events (TrimQL name 'databasenotifydocumentreviewevents')
		/// </summary>
		[DataMember(Name="DatabaseNotifyDocumentReviewEvents")]
		[ApiMember(Name="DatabaseNotifyDocumentReviewEvents", DataType = "boolean")]
		public TrimProperty<bool> NotifyDocumentReviewEvents
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyDocumentReviewEvents.
			get { _notifyDocumentReviewEvents = setPropertyValue(_notifyDocumentReviewEvents, PropertyIds.DatabaseNotifyDocumentReviewEvents); 
						return  _notifyDocumentReviewEvents; }
			set { _notifyDocumentReviewEvents = value;}
		}
		
		TrimProperty<bool> _notifyNextAction;
		/// <summary>
		/// Database Notify Next Action (TrimQL name 'databasenotifynextaction')
		/// </summary>
		[DataMember(Name="DatabaseNotifyNextAction")]
		[ApiMember(Name="DatabaseNotifyNextAction", DataType = "boolean")]
		public TrimProperty<bool> NotifyNextAction
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyNextAction.
			get { _notifyNextAction = setPropertyValue(_notifyNextAction, PropertyIds.DatabaseNotifyNextAction); 
						return  _notifyNextAction; }
			set { _notifyNextAction = value;}
		}
		
		TrimProperty<bool> _notifyOverdueAction;
		/// <summary>
		/// Database Notify Overdue Action (TrimQL name 'databasenotifyoverdueaction')
		/// </summary>
		[DataMember(Name="DatabaseNotifyOverdueAction")]
		[ApiMember(Name="DatabaseNotifyOverdueAction", DataType = "boolean")]
		public TrimProperty<bool> NotifyOverdueAction
		{
			// Boolean. OverdueActionReminder further down is an int setting, not this flag.
			get { _notifyOverdueAction = setPropertyValue(_notifyOverdueAction, PropertyIds.DatabaseNotifyOverdueAction); 
						return  _notifyOverdueAction; }
			set { _notifyOverdueAction = value;}
		}
		
		TrimProperty<bool> _notifyOverdueReturn;
		/// <summary>
		/// Database Notify Overdue Return (TrimQL name 'databasenotifyoverduereturn')
		/// </summary>
		[DataMember(Name="DatabaseNotifyOverdueReturn")]
		[ApiMember(Name="DatabaseNotifyOverdueReturn", DataType = "boolean")]
		public TrimProperty<bool> NotifyOverdueReturn
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyOverdueReturn.
			get { _notifyOverdueReturn = setPropertyValue(_notifyOverdueReturn, PropertyIds.DatabaseNotifyOverdueReturn); 
						return  _notifyOverdueReturn; }
			set { _notifyOverdueReturn = value;}
		}
		
		TrimProperty<bool> _notifyRecordRequest;
		/// <summary>
		/// Database Notify Record Request (TrimQL name 'databasenotifyrecordrequest')
		/// </summary>
		[DataMember(Name="DatabaseNotifyRecordRequest")]
		[ApiMember(Name="DatabaseNotifyRecordRequest", DataType = "boolean")]
		public TrimProperty<bool> NotifyRecordRequest
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyRecordRequest.
			get { _notifyRecordRequest = setPropertyValue(_notifyRecordRequest, PropertyIds.DatabaseNotifyRecordRequest); 
						return  _notifyRecordRequest; }
			set { _notifyRecordRequest = value;}
		}
		
		TrimProperty<bool> _notifyRequestsAwaitingAcknowledgement;
		/// <summary>
		/// Database Notify Requests Awaiting Acknowledgement  (TrimQL name 'databasenotifyrequestsawaitingacknowledgement')
		/// </summary>
		[DataMember(Name="DatabaseNotifyRequestsAwaitingAcknowledgement")]
		[ApiMember(Name="DatabaseNotifyRequestsAwaitingAcknowledgement", DataType = "boolean")]
		public TrimProperty<bool> NotifyRequestsAwaitingAcknowledgement
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyRequestsAwaitingAcknowledgement.
			get { _notifyRequestsAwaitingAcknowledgement = setPropertyValue(_notifyRequestsAwaitingAcknowledgement, PropertyIds.DatabaseNotifyRequestsAwaitingAcknowledgement); 
						return  _notifyRequestsAwaitingAcknowledgement; }
			set { _notifyRequestsAwaitingAcknowledgement = value;}
		}
		
		TrimProperty<bool> _notifyTodoItems;
		/// <summary>
		/// Database Notify Todo Items (TrimQL name 'databasenotifytodoitems')
		/// </summary>
		[DataMember(Name="DatabaseNotifyTodoItems")]
		[ApiMember(Name="DatabaseNotifyTodoItems", DataType = "boolean")]
		public TrimProperty<bool> NotifyTodoItems
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyTodoItems.
			get { _notifyTodoItems = setPropertyValue(_notifyTodoItems, PropertyIds.DatabaseNotifyTodoItems); 
						return  _notifyTodoItems; }
			set { _notifyTodoItems = value;}
		}
		
		TrimProperty<bool> _notifyUserOptionChanges;
		/// <summary>
		/// Database Notify User Option Changes (TrimQL name 'databasenotifyuseroptionchanges')
		/// </summary>
		[DataMember(Name="DatabaseNotifyUserOptionChanges")]
		[ApiMember(Name="DatabaseNotifyUserOptionChanges", DataType = "boolean")]
		public TrimProperty<bool> NotifyUserOptionChanges
		{
			// Boolean keyed by PropertyIds.DatabaseNotifyUserOptionChanges.
			get { _notifyUserOptionChanges = setPropertyValue(_notifyUserOptionChanges, PropertyIds.DatabaseNotifyUserOptionChanges); 
						return  _notifyUserOptionChanges; }
			set { _notifyUserOptionChanges = value;}
		}
		
		TrimProperty<bool> _notifyWorkflowMail;
		/// <summary>
		/// Database Notify Workflow Mail (TrimQL name 'databasenotifyworkflowmail')
		/// </summary>
		[DataMember(Name="DatabaseNotifyWorkflowMail")]
		[ApiMember(Name="DatabaseNotifyWorkflowMail", DataType = "boolean")]
		public TrimProperty<bool> NotifyWorkflowMail
		{
			// Last of the Notify booleans, keyed by PropertyIds.DatabaseNotifyWorkflowMail.
			get { _notifyWorkflowMail = setPropertyValue(_notifyWorkflowMail, PropertyIds.DatabaseNotifyWorkflowMail); 
						return  _notifyWorkflowMail; }
			set { _notifyWorkflowMail = value;}
		}
		
		TrimProperty<int> _objectCacheSize;
		/// <summary>
		/// Database Object Cache Size (TrimQL name 'databaseobjectcachesize')
		/// </summary>
		[DataMember(Name="DatabaseObjectCacheSize")]
		[ApiMember(Name="DatabaseObjectCacheSize", DataType = "integer")]
		public TrimProperty<int> ObjectCacheSize
		{
			// Int cache size. ServiceObjectCacheSize further down is a separate field.
			get { _objectCacheSize = setPropertyValue(_objectCacheSize, PropertyIds.DatabaseObjectCacheSize); 
						return  _objectCacheSize; }
			set { _objectCacheSize = value;}
		}
		
		TrimProperty<ObjectURLformats> _objectURLFormat;
		/// <summary>
		/// Database Object URL Format _ In CM mode, Object URL Format (TrimQL name 'databaseobjecturlformat')
		/// </summary>
		[DataMember(Name="DatabaseObjectURLFormat")]
		[ApiMember(Name="DatabaseObjectURLFormat", DataType = "string")]
		[ApiAllowableValues("DatabaseObjectURLFormat", typeof(ObjectURLformats))]
		public TrimProperty<ObjectURLformats> ObjectURLFormat
		{
			// ObjectURLformats enum; note the lowercase f in the type name, which differs from the
			// property's URLFormat spelling.
			get { _objectURLFormat = setPropertyValue(_objectURLFormat, PropertyIds.DatabaseObjectURLFormat); 
						return  _objectURLFormat; }
			set { _objectURLFormat = value;}
		}
		
		TrimProperty<bool> _onlyEmailTRIMRefsToTRIMUsers;
		/// <summary>
		/// Database Only Email TRIM Refs To TRIM Users (TrimQL name 'databaseonlyemailtrimrefstotrimusers')
		/// </summary>
		[DataMember(Name="DatabaseOnlyEmailTRIMRefsToTRIMUsers")]
		[ApiMember(Name="DatabaseOnlyEmailTRIMRefsToTRIMUsers", DataType = "boolean")]
		public TrimProperty<bool> OnlyEmailTRIMRefsToTRIMUsers
		{
			// Boolean keyed by PropertyIds.DatabaseOnlyEmailTRIMRefsToTRIMUsers.
			get { _onlyEmailTRIMRefsToTRIMUsers = setPropertyValue(_onlyEmailTRIMRefsToTRIMUsers, PropertyIds.DatabaseOnlyEmailTRIMRefsToTRIMUsers); 
						return  _onlyEmailTRIMRefsToTRIMUsers; }
			set { _onlyEmailTRIMRefsToTRIMUsers = value;}
		}
		
		TrimProperty<BarcodePrintOption> _otherBarcode;
		/// <summary>
		/// Database Other Barcode (TrimQL name 'databaseotherbarcodeoption')
		/// </summary>
		[DataMember(Name="DatabaseOtherBarcode")]
		[ApiMember(Name="DatabaseOtherBarcode", DataType = "string")]
		[ApiAllowableValues("DatabaseOtherBarcode", typeof(BarcodePrintOption))]
		public TrimProperty<BarcodePrintOption> OtherBarcode
		{
			// BarcodePrintOption enum, shared with RecordBarcode. The summary's TrimQL name adds
			// 'option', which the wire key lacks.
			get { _otherBarcode = setPropertyValue(_otherBarcode, PropertyIds.DatabaseOtherBarcode); 
						return  _otherBarcode; }
			set { _otherBarcode = value;}
		}
		
		TrimProperty<int> _otherPrefetchBuffer;
		/// <summary>
		/// Database Other Prefetch Buffer  (TrimQL name 'databaseotherprefetchbuffer')
		/// </summary>
		[DataMember(Name="DatabaseOtherPrefetchBuffer")]
		[ApiMember(Name="DatabaseOtherPrefetchBuffer", DataType = "integer")]
		public TrimProperty<int> OtherPrefetchBuffer
		{
			// Int buffer size. RecordPrefetchBuffer is the separate record counterpart.
			get { _otherPrefetchBuffer = setPropertyValue(_otherPrefetchBuffer, PropertyIds.DatabaseOtherPrefetchBuffer); 
						return  _otherPrefetchBuffer; }
			set { _otherPrefetchBuffer = value;}
		}
		
		TrimProperty<int> _overdueActionReminder;
		/// <summary>
		/// Database Overdue Action Reminder (TrimQL name 'databaseoverdueactionreminder')
		/// </summary>
		[DataMember(Name="DatabaseOverdueActionReminder")]
		[ApiMember(Name="DatabaseOverdueActionReminder", DataType = "integer")]
		public TrimProperty<int> OverdueActionReminder
		{
			// An int, unlike the boolean ActionReminder at the top, so it holds a number rather
			// than an on/off switch.
			get { _overdueActionReminder = setPropertyValue(_overdueActionReminder, PropertyIds.DatabaseOverdueActionReminder); 
						return  _overdueActionReminder; }
			set { _overdueActionReminder = value;}
		}
		
		TrimProperty<bool> _ownerFromContainer;
		/// <summary>
		/// Database Owner From Container (TrimQL name 'databaseownerfromcontainer')
		/// </summary>
		[DataMember(Name="DatabaseOwnerFromContainer")]
		[ApiMember(Name="DatabaseOwnerFromContainer", DataType = "boolean")]
		public TrimProperty<bool> OwnerFromContainer
		{
			// Boolean keyed by PropertyIds.DatabaseOwnerFromContainer.
			get { _ownerFromContainer = setPropertyValue(_ownerFromContainer, PropertyIds.DatabaseOwnerFromContainer); 
						return  _ownerFromContainer; }
			set { _ownerFromContainer = value;}
		}
		
		TrimProperty<bool> _paperFoldersBypassRecordTypeRestriction;
		/// <summary>
		/// Database Paper Folders Bypass Record Type Restriction (TrimQL name 'databasepaperfoldersbypassrecordtyperestriction')
		/// </summary>
		[DataMember(Name="DatabasePaperFoldersBypassRecordTypeRestriction")]
		[ApiMember(Name="DatabasePaperFoldersBypassRecordTypeRestriction", DataType = "boolean")]
		public TrimProperty<bool> PaperFoldersBypassRecordTypeRestriction
		{
			// Boolean keyed by PropertyIds.DatabasePaperFoldersBypassRecordTypeRestriction.
			get { _paperFoldersBypassRecordTypeRestriction = setPropertyValue(_paperFoldersBypassRecordTypeRestriction, PropertyIds.DatabasePaperFoldersBypassRecordTypeRestriction); 
						return  _paperFoldersBypassRecordTypeRestriction; }
			set { _paperFoldersBypassRecordTypeRestriction = value;}
		}
		
		TrimProperty<bool> _prefetchForeignBarcodes;
		/// <summary>
		/// Database Prefetch Foreign Barcodes (TrimQL name 'databaseprefetchforeignbarcodes')
		/// </summary>
		[DataMember(Name="DatabasePrefetchForeignBarcodes")]
		[ApiMember(Name="DatabasePrefetchForeignBarcodes", DataType = "boolean")]
		public TrimProperty<bool> PrefetchForeignBarcodes
		{
			// Boolean keyed by PropertyIds.DatabasePrefetchForeignBarcodes.
			get { _prefetchForeignBarcodes = setPropertyValue(_prefetchForeignBarcodes, PropertyIds.DatabasePrefetchForeignBarcodes); 
						return  _prefetchForeignBarcodes; }
			set { _prefetchForeignBarcodes = value;}
		}
		
		TrimProperty<bool> _prefetchRecordCount;
		/// <summary>
		/// Database Prefetch Record Count  (TrimQL name 'databaseprefetchrecordcount')
		/// </summary>
		[DataMember(Name="DatabasePrefetchRecordCount")]
		[ApiMember(Name="DatabasePrefetchRecordCount", DataType = "boolean")]
		public TrimProperty<bool> PrefetchRecordCount
		{
			// Despite Count in its name, this is TrimProperty<bool> with DataType boolean, so it
			// carries a flag and not a number.
			get { _prefetchRecordCount = setPropertyValue(_prefetchRecordCount, PropertyIds.DatabasePrefetchRecordCount); 
						return  _prefetchRecordCount; }
			set { _prefetchRecordCount = value;}
		}
		
		TrimProperty<bool> _prefetchRecordCountUnfiltered;
		/// <summary>
		/// Database Prefetch Record Count Unfiltered (TrimQL name 'databaseprefetchrecordcountunfiltered')
		/// </summary>
		[DataMember(Name="DatabasePrefetchRecordCountUnfiltered")]
		[ApiMember(Name="DatabasePrefetchRecordCountUnfiltered", DataType = "boolean")]
		public TrimProperty<bool> PrefetchRecordCountUnfiltered
		{
			// Also a boolean, keyed by PropertyIds.DatabasePrefetchRecordCountUnfiltered.
			get { _prefetchRecordCountUnfiltered = setPropertyValue(_prefetchRecordCountUnfiltered, PropertyIds.DatabasePrefetchRecordCountUnfiltered); 
						return  _prefetchRecordCountUnfiltered; }
			set { _prefetchRecordCountUnfiltered = value;}
		}
		
		TrimProperty<bool> _preventDeleteInArchiving;
		/// <summary>
		/// Database Prevent Delete In Archiving (TrimQL name 'databasepreventdeleteinarchiving')
		/// </summary>
		[DataMember(Name="DatabasePreventDeleteInArchiving")]
		[ApiMember(Name="DatabasePreventDeleteInArchiving", DataType = "boolean")]
		public TrimProperty<bool> PreventDeleteInArchiving
		{
			// First of the Prevent booleans, keyed by
			// PropertyIds.DatabasePreventDeleteInArchiving.
			get { _preventDeleteInArchiving = setPropertyValue(_preventDeleteInArchiving, PropertyIds.DatabasePreventDeleteInArchiving); 
						return  _preventDeleteInArchiving; }
			set { _preventDeleteInArchiving = value;}
		}
		
		TrimProperty<bool> _preventDuplicatedDocuments;
		/// <summary>
		/// Database Prevent Duplicated Documents (TrimQL name 'databasepreventduplicateddocuments')
		/// </summary>
		[DataMember(Name="DatabasePreventDuplicatedDocuments")]
		[ApiMember(Name="DatabasePreventDuplicatedDocuments", DataType = "boolean")]
		public TrimProperty<bool> PreventDuplicatedDocuments
		{
			// Separate from CheckForDuplicateDocuments above. Each has its own field and id.
			get { _preventDuplicatedDocuments = setPropertyValue(_preventDuplicatedDocuments, PropertyIds.DatabasePreventDuplicatedDocuments); 
						return  _preventDuplicatedDocuments; }
			set { _preventDuplicatedDocuments = value;}
		}
		
		TrimProperty<bool> _preventDuplicatedMailMessages;
		/// <summary>
		/// Database Prevent Duplicated Mail Messages (TrimQL name 'databasepreventduplicatedmailmessages')
		/// </summary>
		[DataMember(Name="DatabasePreventDuplicatedMailMessages")]
		[ApiMember(Name="DatabasePreventDuplicatedMailMessages", DataType = "boolean")]
		public TrimProperty<bool> PreventDuplicatedMailMessages
		{
			// Boolean keyed by PropertyIds.DatabasePreventDuplicatedMailMessages.
			get { _preventDuplicatedMailMessages = setPropertyValue(_preventDuplicatedMailMessages, PropertyIds.DatabasePreventDuplicatedMailMessages); 
						return  _preventDuplicatedMailMessages; }
			set { _preventDuplicatedMailMessages = value;}
		}
		
		TrimProperty<bool> _preventUnspecifiedFileTypes;
		/// <summary>
		/// Database Prevent Unspecified File Types (TrimQL name 'databasepreventunspecifiedfiletypes')
		/// </summary>
		[DataMember(Name="DatabasePreventUnspecifiedFileTypes")]
		[ApiMember(Name="DatabasePreventUnspecifiedFileTypes", DataType = "boolean")]
		public TrimProperty<bool> PreventUnspecifiedFileTypes
		{
			// Boolean keyed by PropertyIds.DatabasePreventUnspecifiedFileTypes.
			get { _preventUnspecifiedFileTypes = setPropertyValue(_preventUnspecifiedFileTypes, PropertyIds.DatabasePreventUnspecifiedFileTypes); 
						return  _preventUnspecifiedFileTypes; }
			set { _preventUnspecifiedFileTypes = value;}
		}
		
		TrimProperty<bool> _preventZeroByteFiles;
		/// <summary>
		/// Database Prevent Zero Byte Files (TrimQL name 'databasepreventzerobytefiles')
		/// </summary>
		[DataMember(Name="DatabasePreventZeroByteFiles")]
		[ApiMember(Name="DatabasePreventZeroByteFiles", DataType = "boolean")]
		public TrimProperty<bool> PreventZeroByteFiles
		{
			// Boolean keyed by PropertyIds.DatabasePreventZeroByteFiles.
			get { _preventZeroByteFiles = setPropertyValue(_preventZeroByteFiles, PropertyIds.DatabasePreventZeroByteFiles); 
						return  _preventZeroByteFiles; }
			set { _preventZeroByteFiles = value;}
		}
		
		TrimStringProperty _protectedEmailDomains;
		/// <summary>
		/// Database Protected Email Domains (TrimQL name 'databaseprotectedemaildomains')
		/// </summary>
		[DataMember(Name="DatabaseProtectedEmailDomains")]
		[ApiMember(Name="DatabaseProtectedEmailDomains", DataType = "string")]
		public TrimStringProperty ProtectedEmailDomains
		{
			// A single string wrapper. Any splitting of several domains inside it happens outside
			// this class.
			get { _protectedEmailDomains = setPropertyValue(_protectedEmailDomains, PropertyIds.DatabaseProtectedEmailDomains); 
						return  _protectedEmailDomains; }
			set { _protectedEmailDomains = value;}
		}
		
		TrimProperty<bool> _readOnly;
		/// <summary>
		/// Database Read Only (TrimQL name 'databasereadonly')
		/// </summary>
		[DataMember(Name="DatabaseReadOnly")]
		[ApiMember(Name="DatabaseReadOnly", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> ReadOnly
		{
			// Boolean scoped to GET, keyed by PropertyIds.DatabaseReadOnly.
			get { _readOnly = setPropertyValue(_readOnly, PropertyIds.DatabaseReadOnly); 
						return  _readOnly; }
			set { _readOnly = value;}
		}
		
		TrimProperty<int> _recentDocumentsLimit;
		/// <summary>
		/// Database Recent Documents Limit (TrimQL name 'databaserecentdocumentslimit')
		/// </summary>
		[DataMember(Name="DatabaseRecentDocumentsLimit")]
		[ApiMember(Name="DatabaseRecentDocumentsLimit", DataType = "integer")]
		public TrimProperty<int> RecentDocumentsLimit
		{
			// Int limit keyed by PropertyIds.DatabaseRecentDocumentsLimit.
			get { _recentDocumentsLimit = setPropertyValue(_recentDocumentsLimit, PropertyIds.DatabaseRecentDocumentsLimit); 
						return  _recentDocumentsLimit; }
			set { _recentDocumentsLimit = value;}
		}
		
		TrimProperty<CurrLocDef> _recordAssigneeDefault;
		/// <summary>
		/// Database Record Assignee Default (TrimQL name 'databaserecordassigneedefault')
		/// </summary>
		[DataMember(Name="DatabaseRecordAssigneeDefault")]
		[ApiMember(Name="DatabaseRecordAssigneeDefault", DataType = "string")]
		[ApiAllowableValues("DatabaseRecordAssigneeDefault", typeof(CurrLocDef))]
		public TrimProperty<CurrLocDef> RecordAssigneeDefault
		{
			// CurrLocDef enum published as a string. Its allowable values are that enum's names.
			get { _recordAssigneeDefault = setPropertyValue(_recordAssigneeDefault, PropertyIds.DatabaseRecordAssigneeDefault); 
						return  _recordAssigneeDefault; }
			set { _recordAssigneeDefault = value;}
		}
		
		TrimProperty<BarcodePrintOption> _recordBarcode;
		/// <summary>
		/// Database Record Barcode (TrimQL name 'databaserecordbarcodeoption')
		/// </summary>
		[DataMember(Name="DatabaseRecordBarcode")]
		[ApiMember(Name="DatabaseRecordBarcode", DataType = "string")]
		[ApiAllowableValues("DatabaseRecordBarcode", typeof(BarcodePrintOption))]
		public TrimProperty<BarcodePrintOption> RecordBarcode
		{
			// Shares BarcodePrintOption with OtherBarcode, but has its own field and id. Its
			// TrimQL name also ends in 'option'.
			get { _recordBarcode = setPropertyValue(_recordBarcode, PropertyIds.DatabaseRecordBarcode); 
						return  _recordBarcode; }
			set { _recordBarcode = value;}
		}
		
		TrimProperty<int> _recordCacheSize;
		/// <summary>
		/// Database Record Cache Size (TrimQL name 'databaserecordcachesize')
		/// </summary>
		[DataMember(Name="DatabaseRecordCacheSize")]
		[ApiMember(Name="DatabaseRecordCacheSize", DataType = "integer")]
		public TrimProperty<int> RecordCacheSize
		{
			// Int cache size. ServiceRecordCacheSize below is a separate field.
			get { _recordCacheSize = setPropertyValue(_recordCacheSize, PropertyIds.DatabaseRecordCacheSize); 
						return  _recordCacheSize; }
			set { _recordCacheSize = value;}
		}
		
		TrimProperty<bool> _recordOwnersInAuditLog;
		/// <summary>
		/// Database Record Owners In Online Audit Log (TrimQL name 'databaserecordownersinauditlog')
		/// </summary>
		[DataMember(Name="DatabaseRecordOwnersInAuditLog")]
		[ApiMember(Name="DatabaseRecordOwnersInAuditLog", DataType = "boolean")]
		public TrimProperty<bool> RecordOwnersInAuditLog
		{
			// The summary says Online Audit Log, while the code names and TrimQL name omit Online.
			get { _recordOwnersInAuditLog = setPropertyValue(_recordOwnersInAuditLog, PropertyIds.DatabaseRecordOwnersInAuditLog); 
						return  _recordOwnersInAuditLog; }
			set { _recordOwnersInAuditLog = value;}
		}
		
		TrimProperty<int> _recordPrefetchBuffer;
		/// <summary>
		/// Database Record Prefetch Buffer (TrimQL name 'databaserecordprefetchbuffer')
		/// </summary>
		[DataMember(Name="DatabaseRecordPrefetchBuffer")]
		[ApiMember(Name="DatabaseRecordPrefetchBuffer", DataType = "integer")]
		public TrimProperty<int> RecordPrefetchBuffer
		{
			// Int buffer size keyed by PropertyIds.DatabaseRecordPrefetchBuffer.
			get { _recordPrefetchBuffer = setPropertyValue(_recordPrefetchBuffer, PropertyIds.DatabaseRecordPrefetchBuffer); 
						return  _recordPrefetchBuffer; }
			set { _recordPrefetchBuffer = value;}
		}
		
		TrimProperty<bool> _relaxedActionDates;
		/// <summary>
		/// Database Relaxed Action Dates (TrimQL name 'databaserelaxedactiondates')
		/// </summary>
		[DataMember(Name="DatabaseRelaxedActionDates")]
		[ApiMember(Name="DatabaseRelaxedActionDates", DataType = "boolean")]
		public TrimProperty<bool> RelaxedActionDates
		{
			// Boolean for action dates. RelaxedDates below is separate.
			get { _relaxedActionDates = setPropertyValue(_relaxedActionDates, PropertyIds.DatabaseRelaxedActionDates); 
						return  _relaxedActionDates; }
			set { _relaxedActionDates = value;}
		}
		
		TrimProperty<bool> _relaxedDates;
		/// <summary>
		/// Database Relaxed Dates (TrimQL name 'databaserelaxeddates')
		/// </summary>
		[DataMember(Name="DatabaseRelaxedDates")]
		[ApiMember(Name="DatabaseRelaxedDates", DataType = "boolean")]
		public TrimProperty<bool> RelaxedDates
		{
			// Boolean keyed by PropertyIds.DatabaseRelaxedDates.
			get { _relaxedDates = setPropertyValue(_relaxedDates, PropertyIds.DatabaseRelaxedDates); 
						return  _relaxedDates; }
			set { _relaxedDates = value;}
		}
		
		TrimProperty<bool> _renumberWhenMovedToNewContainer;
		/// <summary>
		/// Database Renumber When Moved To New Container (TrimQL name 'databaserenumberwhenmovedtonewcontainer')
		/// </summary>
		[DataMember(Name="DatabaseRenumberWhenMovedToNewContainer")]
		[ApiMember(Name="DatabaseRenumberWhenMovedToNewContainer", DataType = "boolean")]
		public TrimProperty<bool> RenumberWhenMovedToNewContainer
		{
			// Boolean keyed by PropertyIds.DatabaseRenumberWhenMovedToNewContainer.
			get { _renumberWhenMovedToNewContainer = setPropertyValue(_renumberWhenMovedToNewContainer, PropertyIds.DatabaseRenumberWhenMovedToNewContainer); 
						return  _renumberWhenMovedToNewContainer; }
			set { _renumberWhenMovedToNewContainer = value;}
		}
		
		TrimProperty<bool> _reportAddInMemoryLeaks;
		/// <summary>
		/// Database Report Add In Memory Leaks (TrimQL name 'databasereportaddinmemoryleaks')
		/// </summary>
		[DataMember(Name="DatabaseReportAddInMemoryLeaks")]
		[ApiMember(Name="DatabaseReportAddInMemoryLeaks", DataType = "boolean")]
		public TrimProperty<bool> ReportAddInMemoryLeaks
		{
			// Boolean keyed by PropertyIds.DatabaseReportAddInMemoryLeaks.
			get { _reportAddInMemoryLeaks = setPropertyValue(_reportAddInMemoryLeaks, PropertyIds.DatabaseReportAddInMemoryLeaks); 
						return  _reportAddInMemoryLeaks; }
			set { _reportAddInMemoryLeaks = value;}
		}
		
		TrimProperty<bool> _rescheduleActionsIfFinishEarly;
		/// <summary>
		/// Database Reschedule Actions If Finish Early (TrimQL name 'databaserescheduleactionsiffinishearly')
		/// </summary>
		[DataMember(Name="DatabaseRescheduleActionsIfFinishEarly")]
		[ApiMember(Name="DatabaseRescheduleActionsIfFinishEarly", DataType = "boolean")]
		public TrimProperty<bool> RescheduleActionsIfFinishEarly
		{
			// Early-finish rescheduling flag. The late-finish flag below is independent.
			get { _rescheduleActionsIfFinishEarly = setPropertyValue(_rescheduleActionsIfFinishEarly, PropertyIds.DatabaseRescheduleActionsIfFinishEarly); 
						return  _rescheduleActionsIfFinishEarly; }
			set { _rescheduleActionsIfFinishEarly = value;}
		}
		
		TrimProperty<bool> _rescheduleActionsIfFinishLate;
		/// <summary>
		/// Database Reschedule Actions If Finish Late (TrimQL name 'databaserescheduleactionsiffinishlate')
		/// </summary>
		[DataMember(Name="DatabaseRescheduleActionsIfFinishLate")]
		[ApiMember(Name="DatabaseRescheduleActionsIfFinishLate", DataType = "boolean")]
		public TrimProperty<bool> RescheduleActionsIfFinishLate
		{
			// Boolean keyed by PropertyIds.DatabaseRescheduleActionsIfFinishLate.
			get { _rescheduleActionsIfFinishLate = setPropertyValue(_rescheduleActionsIfFinishLate, PropertyIds.DatabaseRescheduleActionsIfFinishLate); 
						return  _rescheduleActionsIfFinishLate; }
			set { _rescheduleActionsIfFinishLate = value;}
		}
		
		TrimProperty<RmTerminologyType> _rmTerminology;
		/// <summary>
		/// Database RM Terminology (TrimQL name 'databasermterminology')
		/// </summary>
		[DataMember(Name="DatabaseRmTerminology")]
		[ApiMember(Name="DatabaseRmTerminology", DataType = "string")]
		[ApiAllowableValues("DatabaseRmTerminology", typeof(RmTerminologyType))]
		public TrimProperty<RmTerminologyType> RmTerminology
		{
			// RmTerminologyType enum published as a string. Its allowable values come from that
			// enum.
			get { _rmTerminology = setPropertyValue(_rmTerminology, PropertyIds.DatabaseRmTerminology); 
						return  _rmTerminology; }
			set { _rmTerminology = value;}
		}
		
		TrimProperty<bool> _roundRequestToNextHalfFullHour;
		/// <summary>
		/// Database Round Request To Next Half Full Hour (TrimQL name 'databaseroundrequesttonexthalffullhour')
		/// </summary>
		[DataMember(Name="DatabaseRoundRequestToNextHalfFullHour")]
		[ApiMember(Name="DatabaseRoundRequestToNextHalfFullHour", DataType = "boolean")]
		public TrimProperty<bool> RoundRequestToNextHalfFullHour
		{
			// Boolean keyed by PropertyIds.DatabaseRoundRequestToNextHalfFullHour.
			get { _roundRequestToNextHalfFullHour = setPropertyValue(_roundRequestToNextHalfFullHour, PropertyIds.DatabaseRoundRequestToNextHalfFullHour); 
						return  _roundRequestToNextHalfFullHour; }
			set { _roundRequestToNextHalfFullHour = value;}
		}
		
		TrimProperty<bool> _saveTransparentRedactions;
		/// <summary>
		/// Database Save Transparent Redactions (TrimQL name 'databasesavetransparentredactions')
		/// </summary>
		[DataMember(Name="DatabaseSaveTransparentRedactions")]
		[ApiMember(Name="DatabaseSaveTransparentRedactions", DataType = "boolean")]
		public TrimProperty<bool> SaveTransparentRedactions
		{
			// Boolean keyed by PropertyIds.DatabaseSaveTransparentRedactions.
			get { _saveTransparentRedactions = setPropertyValue(_saveTransparentRedactions, PropertyIds.DatabaseSaveTransparentRedactions); 
						return  _saveTransparentRedactions; }
			set { _saveTransparentRedactions = value;}
		}
		
		TrimProperty<bool> _scanDocumentForAIPSecurityMarkings;
		/// <summary>
		/// Database Scan Document For AIP Security Markings  (TrimQL name 'databasescandocumentforaipsecuritymarkings')
		/// </summary>
		[DataMember(Name="DatabaseScanDocumentForAIPSecurityMarkings")]
		[ApiMember(Name="DatabaseScanDocumentForAIPSecurityMarkings", DataType = "boolean")]
		public TrimProperty<bool> ScanDocumentForAIPSecurityMarkings
		{
			// Boolean for document markings. ScanEmailForSecurityMarkings below is the separate
			// email flag.
			get { _scanDocumentForAIPSecurityMarkings = setPropertyValue(_scanDocumentForAIPSecurityMarkings, PropertyIds.DatabaseScanDocumentForAIPSecurityMarkings); 
						return  _scanDocumentForAIPSecurityMarkings; }
			set { _scanDocumentForAIPSecurityMarkings = value;}
		}
		
		TrimProperty<bool> _scanEmailForSecurityMarkings;
		/// <summary>
		/// Database Scan Email For Security Markings (TrimQL name 'databasescanemailforsecuritymarkings')
		/// </summary>
		[DataMember(Name="DatabaseScanEmailForSecurityMarkings")]
		[ApiMember(Name="DatabaseScanEmailForSecurityMarkings", DataType = "boolean")]
		public TrimProperty<bool> ScanEmailForSecurityMarkings
		{
			// Boolean keyed by PropertyIds.DatabaseScanEmailForSecurityMarkings.
			get { _scanEmailForSecurityMarkings = setPropertyValue(_scanEmailForSecurityMarkings, PropertyIds.DatabaseScanEmailForSecurityMarkings); 
						return  _scanEmailForSecurityMarkings; }
			set { _scanEmailForSecurityMarkings = value;}
		}
		
		TrimProperty<int> _schemaVersion;
		/// <summary>
		/// Database Schema Version (TrimQL name 'databaseschemaversion')
		/// </summary>
		[DataMember(Name="DatabaseSchemaVersion")]
		[ApiMember(Name="DatabaseSchemaVersion", DataType = "integer", Verb="GET")]
		public TrimProperty<int> SchemaVersion
		{
			// Int scoped to GET, keyed by PropertyIds.DatabaseSchemaVersion.
			get { _schemaVersion = setPropertyValue(_schemaVersion, PropertyIds.DatabaseSchemaVersion); 
						return  _schemaVersion; }
			set { _schemaVersion = value;}
		}
		
		TrimProperty<int> _serverDocumentCacheSize;
		/// <summary>
		/// Database Server Document Cache Size (TrimQL name 'databaseserverdocumentcachesize')
		/// </summary>
		[DataMember(Name="DatabaseServerDocumentCacheSize")]
		[ApiMember(Name="DatabaseServerDocumentCacheSize", DataType = "integer")]
		public TrimProperty<int> ServerDocumentCacheSize
		{
			// Int cache size, paired by name with UseServerDocumentCache further down.
			get { _serverDocumentCacheSize = setPropertyValue(_serverDocumentCacheSize, PropertyIds.DatabaseServerDocumentCacheSize); 
						return  _serverDocumentCacheSize; }
			set { _serverDocumentCacheSize = value;}
		}
		
		TrimProperty<int> _serviceLocationCacheSize;
		/// <summary>
		/// Database Service _ In CM mode, Location Cache Size (TrimQL name 'databaseservicelocationcachesize')
		/// </summary>
		[DataMember(Name="DatabaseServiceLocationCacheSize")]
		[ApiMember(Name="DatabaseServiceLocationCacheSize", DataType = "integer")]
		public TrimProperty<int> ServiceLocationCacheSize
		{
			// First of three Service cache sizes, separate from the plain LocationCacheSize above.
			get { _serviceLocationCacheSize = setPropertyValue(_serviceLocationCacheSize, PropertyIds.DatabaseServiceLocationCacheSize); 
						return  _serviceLocationCacheSize; }
			set { _serviceLocationCacheSize = value;}
		}
		
		TrimProperty<int> _serviceObjectCacheSize;
		/// <summary>
		/// Database Service _ In CM mode, Object Cache Size (TrimQL name 'databaseserviceobjectcachesize')
		/// </summary>
		[DataMember(Name="DatabaseServiceObjectCacheSize")]
		[ApiMember(Name="DatabaseServiceObjectCacheSize", DataType = "integer")]
		public TrimProperty<int> ServiceObjectCacheSize
		{
			// Int, separate from ObjectCacheSize above.
			get { _serviceObjectCacheSize = setPropertyValue(_serviceObjectCacheSize, PropertyIds.DatabaseServiceObjectCacheSize); 
						return  _serviceObjectCacheSize; }
			set { _serviceObjectCacheSize = value;}
		}
		
		TrimProperty<int> _serviceRecordCacheSize;
		/// <summary>
		/// Database Service _ In CM mode, Record Cache Size (TrimQL name 'databaseservicerecordcachesize')
		/// </summary>
		[DataMember(Name="DatabaseServiceRecordCacheSize")]
		[ApiMember(Name="DatabaseServiceRecordCacheSize", DataType = "integer")]
		public TrimProperty<int> ServiceRecordCacheSize
		{
			// Int, separate from RecordCacheSize above.
			get { _serviceRecordCacheSize = setPropertyValue(_serviceRecordCacheSize, PropertyIds.DatabaseServiceRecordCacheSize); 
						return  _serviceRecordCacheSize; }
			set { _serviceRecordCacheSize = value;}
		}
		
		TrimProperty<bool> _shredderDelete;
		/// <summary>
		/// Database Shredder Delete (TrimQL name 'databaseshredderdelete')
		/// </summary>
		[DataMember(Name="DatabaseShredderDelete")]
		[ApiMember(Name="DatabaseShredderDelete", DataType = "boolean")]
		public TrimProperty<bool> ShredderDelete
		{
			// Boolean keyed by PropertyIds.DatabaseShredderDelete.
			get { _shredderDelete = setPropertyValue(_shredderDelete, PropertyIds.DatabaseShredderDelete); 
						return  _shredderDelete; }
			set { _shredderDelete = value;}
		}
		
		TrimProperty<HashingAlgorithms> _signatureHashingAlgorithm;
		/// <summary>
		/// Database Signature Hashing Algorithm (TrimQL name 'databasehashingalgorithm')
		/// </summary>
		[DataMember(Name="DatabaseSignatureHashingAlgorithm")]
		[ApiMember(Name="DatabaseSignatureHashingAlgorithm", DataType = "string")]
		[ApiAllowableValues("DatabaseSignatureHashingAlgorithm", typeof(HashingAlgorithms))]
		public TrimProperty<HashingAlgorithms> SignatureHashingAlgorithm
		{
			// The summary's TrimQL name is 'databasehashingalgorithm', without the word signature.
			// It uses the HashingAlgorithms enum.
			get { _signatureHashingAlgorithm = setPropertyValue(_signatureHashingAlgorithm, PropertyIds.DatabaseSignatureHashingAlgorithm); 
						return  _signatureHashingAlgorithm; }
			set { _signatureHashingAlgorithm = value;}
		}
		
		TrimProperty<bool> _singleRequests;
		/// <summary>
		/// Database Single Request (TrimQL name 'databasesinglerequests')
		/// </summary>
		[DataMember(Name="DatabaseSingleRequests")]
		[ApiMember(Name="DatabaseSingleRequests", DataType = "boolean")]
		public TrimProperty<bool> SingleRequests
		{
			// The summary says Single Request while the names use the plural SingleRequests.
			get { _singleRequests = setPropertyValue(_singleRequests, PropertyIds.DatabaseSingleRequests); 
						return  _singleRequests; }
			set { _singleRequests = value;}
		}
		
		TrimStringProperty _siteId;
		/// <summary>
		/// Site ID â€“ A character string that identifies this database in the enterprise (TrimQL name 'databasesiteid')
		/// </summary>
		[DataMember(Name="DatabaseSiteId")]
		[ApiMember(Name="DatabaseSiteId", DataType = "string", Verb="GET")]
		public TrimStringProperty SiteId
		{
			// String scoped to GET, keyed by PropertyIds.DatabaseSiteId.
			get { _siteId = setPropertyValue(_siteId, PropertyIds.DatabaseSiteId); 
						return  _siteId; }
			set { _siteId = value;}
		}
		
		TrimProperty<int> _startOfDay;
		/// <summary>
		/// Database Start Of Day (TrimQL name 'databasestartofday')
		/// </summary>
		[DataMember(Name="DatabaseStartOfDay")]
		[ApiMember(Name="DatabaseStartOfDay", DataType = "integer")]
		public TrimProperty<int> StartOfDay
		{
			// Int keyed by PropertyIds.DatabaseStartOfDay. It is not compared with EndOfDay in
			// this class.
			get { _startOfDay = setPropertyValue(_startOfDay, PropertyIds.DatabaseStartOfDay); 
						return  _startOfDay; }
			set { _startOfDay = value;}
		}
		
		TrimProperty<bool> _statisticsDst;
		/// <summary>
		/// Database Statistics DST (TrimQL name 'databasestatisticsdst')
		/// </summary>
		[DataMember(Name="DatabaseStatisticsDst")]
		[ApiMember(Name="DatabaseStatisticsDst", DataType = "boolean")]
		public TrimProperty<bool> StatisticsDst
		{
			// Boolean partner of StatisticsTimeZone, with its own field.
			get { _statisticsDst = setPropertyValue(_statisticsDst, PropertyIds.DatabaseStatisticsDst); 
						return  _statisticsDst; }
			set { _statisticsDst = value;}
		}
		
		TrimStringProperty _statisticsTimeZone;
		/// <summary>
		/// Database Statistics Time Zone (TrimQL name 'databasestatisticstimezone')
		/// </summary>
		[DataMember(Name="DatabaseStatisticsTimeZone")]
		[ApiMember(Name="DatabaseStatisticsTimeZone", DataType = "string")]
		public TrimStringProperty StatisticsTimeZone
		{
			// Time zone held as a string wrapper. This class does not parse or check it.
			get { _statisticsTimeZone = setPropertyValue(_statisticsTimeZone, PropertyIds.DatabaseStatisticsTimeZone); 
						return  _statisticsTimeZone; }
			set { _statisticsTimeZone = value;}
		}
		
		TrimProperty<bool> _storageHashCheck;
		/// <summary>
		/// Database Storage Hash Check (TrimQL name 'databasestoragehashcheck')
		/// </summary>
		[DataMember(Name="DatabaseStorageHashCheck")]
		[ApiMember(Name="DatabaseStorageHashCheck", DataType = "boolean")]
		public TrimProperty<bool> StorageHashCheck
		{
			// Boolean for storage. TransferHashCheck and StoreDocumentHashes are separate flags.
			get { _storageHashCheck = setPropertyValue(_storageHashCheck, PropertyIds.DatabaseStorageHashCheck); 
						return  _storageHashCheck; }
			set { _storageHashCheck = value;}
		}
		
		TrimProperty<bool> _storeAutoClassifyNotes;
		/// <summary>
		/// Database Store Auto Classify Notes (TrimQL name 'databasestoreautoclassifynotes')
		/// </summary>
		[DataMember(Name="DatabaseStoreAutoClassifyNotes")]
		[ApiMember(Name="DatabaseStoreAutoClassifyNotes", DataType = "boolean")]
		public TrimProperty<bool> StoreAutoClassifyNotes
		{
			// Boolean keyed by PropertyIds.DatabaseStoreAutoClassifyNotes.
			get { _storeAutoClassifyNotes = setPropertyValue(_storeAutoClassifyNotes, PropertyIds.DatabaseStoreAutoClassifyNotes); 
						return  _storeAutoClassifyNotes; }
			set { _storeAutoClassifyNotes = value;}
		}
		
		TrimProperty<bool> _storeDocumentHashes;
		/// <summary>
		/// Database Store Document Hashes (TrimQL name 'databasestoredocumenthashes')
		/// </summary>
		[DataMember(Name="DatabaseStoreDocumentHashes")]
		[ApiMember(Name="DatabaseStoreDocumentHashes", DataType = "boolean")]
		public TrimProperty<bool> StoreDocumentHashes
		{
			// Boolean keyed by PropertyIds.DatabaseStoreDocumentHashes.
			get { _storeDocumentHashes = setPropertyValue(_storeDocumentHashes, PropertyIds.DatabaseStoreDocumentHashes); 
						return  _storeDocumentHashes; }
			set { _storeDocumentHashes = value;}
		}
		
		TrimProperty<bool> _supportsGIS;
		/// <summary>
		/// Database Supports GIS (TrimQL name 'databasesupportsgis')
		/// </summary>
		[DataMember(Name="DatabaseSupportsGIS")]
		[ApiMember(Name="DatabaseSupportsGIS", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> SupportsGIS
		{
			// Boolean scoped to GET, keyed by PropertyIds.DatabaseSupportsGIS.
			get { _supportsGIS = setPropertyValue(_supportsGIS, PropertyIds.DatabaseSupportsGIS); 
						return  _supportsGIS; }
			set { _supportsGIS = value;}
		}
		
		TrimProperty<bool> _suppressDocumentExtractLogging;
		/// <summary>
		/// Database Suppress Document Extract Logging  (TrimQL name 'databasesuppressdocumentextractlogging')
		/// </summary>
		[DataMember(Name="DatabaseSuppressDocumentExtractLogging")]
		[ApiMember(Name="DatabaseSuppressDocumentExtractLogging", DataType = "boolean")]
		public TrimProperty<bool> SuppressDocumentExtractLogging
		{
			// Boolean keyed by PropertyIds.DatabaseSuppressDocumentExtractLogging.
			get { _suppressDocumentExtractLogging = setPropertyValue(_suppressDocumentExtractLogging, PropertyIds.DatabaseSuppressDocumentExtractLogging); 
						return  _suppressDocumentExtractLogging; }
			set { _suppressDocumentExtractLogging = value;}
		}
		
		TrimProperty<bool> _suppressWarningsForClosedContainers;
		/// <summary>
		/// Database Suppress Warnings For Closed Containers (TrimQL name 'databasesuppresswarningsforclosedcontainers')
		/// </summary>
		[DataMember(Name="DatabaseSuppressWarningsForClosedContainers")]
		[ApiMember(Name="DatabaseSuppressWarningsForClosedContainers", DataType = "boolean")]
		public TrimProperty<bool> SuppressWarningsForClosedContainers
		{
			// Boolean keyed by PropertyIds.DatabaseSuppressWarningsForClosedContainers.
			get { _suppressWarningsForClosedContainers = setPropertyValue(_suppressWarningsForClosedContainers, PropertyIds.DatabaseSuppressWarningsForClosedContainers); 
						return  _suppressWarningsForClosedContainers; }
			set { _suppressWarningsForClosedContainers = value;}
		}
		
		TrimProperty<bool> _surnamePrefixNotInSort;
		/// <summary>
		/// Database Surname Prefix Not In Sort (TrimQL name 'databasesurnameprefixnotinsort')
		/// </summary>
		[DataMember(Name="DatabaseSurnamePrefixNotInSort")]
		[ApiMember(Name="DatabaseSurnamePrefixNotInSort", DataType = "boolean")]
		public TrimProperty<bool> SurnamePrefixNotInSort
		{
			// Boolean keyed by PropertyIds.DatabaseSurnamePrefixNotInSort.
			get { _surnamePrefixNotInSort = setPropertyValue(_surnamePrefixNotInSort, PropertyIds.DatabaseSurnamePrefixNotInSort); 
						return  _surnamePrefixNotInSort; }
			set { _surnamePrefixNotInSort = value;}
		}
		
		TrimProperty<bool> _synchCopyOwnerAccessControls;
		/// <summary>
		/// Database Synch Copy â€“ Owner ACLs (TrimQL name 'databasesynchcopyowneraccesscontrols')
		/// </summary>
		[DataMember(Name="DatabaseSynchCopyOwnerAccessControls")]
		[ApiMember(Name="DatabaseSynchCopyOwnerAccessControls", DataType = "boolean")]
		public TrimProperty<bool> SynchCopyOwnerAccessControls
		{
			// Boolean keyed by PropertyIds.DatabaseSynchCopyOwnerAccessControls.
			get { _synchCopyOwnerAccessControls = setPropertyValue(_synchCopyOwnerAccessControls, PropertyIds.DatabaseSynchCopyOwnerAccessControls); 
						return  _synchCopyOwnerAccessControls; }
			set { _synchCopyOwnerAccessControls = value;}
		}
		
		TrimProperty<bool> _tNAcompliant;
		/// <summary>
		/// Database TNA Compliant (TrimQL name 'databasetnacompliant')
		/// </summary>
		[DataMember(Name="DatabaseTNAcompliant")]
		[ApiMember(Name="DatabaseTNAcompliant", DataType = "boolean")]
		public TrimProperty<bool> TNAcompliant
		{
			// The backing field is _tNAcompliant, lowering only the first letter of TNAcompliant.
			get { _tNAcompliant = setPropertyValue(_tNAcompliant, PropertyIds.DatabaseTNAcompliant); 
						return  _tNAcompliant; }
			set { _tNAcompliant = value;}
		}
		
		TrimProperty<bool> _transferHashCheck;
		/// <summary>
		/// Database Transfer Hash Check (TrimQL name 'databasetransferhashcheck')
		/// </summary>
		[DataMember(Name="DatabaseTransferHashCheck")]
		[ApiMember(Name="DatabaseTransferHashCheck", DataType = "boolean")]
		public TrimProperty<bool> TransferHashCheck
		{
			// Boolean for transfers, separate from StorageHashCheck.
			get { _transferHashCheck = setPropertyValue(_transferHashCheck, PropertyIds.DatabaseTransferHashCheck); 
						return  _transferHashCheck; }
			set { _transferHashCheck = value;}
		}
		
		TrimProperty<int> _udfThreshold;
		/// <summary>
		/// Database Udf Threshold (TrimQL name 'databaseudfthreshold')
		/// </summary>
		[DataMember(Name="DatabaseUdfThreshold")]
		[ApiMember(Name="DatabaseUdfThreshold", DataType = "integer")]
		public TrimProperty<int> UdfThreshold
		{
			// Int keyed by PropertyIds.DatabaseUdfThreshold, independent of
			// CreateUdfChangedEvents.
			get { _udfThreshold = setPropertyValue(_udfThreshold, PropertyIds.DatabaseUdfThreshold); 
						return  _udfThreshold; }
			set { _udfThreshold = value;}
		}
		
		TrimProperty<bool> _unambiguousDateDisplay;
		/// <summary>
		/// Database Unambiguous Date Display  (TrimQL name 'databaseunambiguousdatedisplay')
		/// </summary>
		[DataMember(Name="DatabaseUnambiguousDateDisplay")]
		[ApiMember(Name="DatabaseUnambiguousDateDisplay", DataType = "boolean")]
		public TrimProperty<bool> UnambiguousDateDisplay
		{
			// Boolean keyed by PropertyIds.DatabaseUnambiguousDateDisplay.
			get { _unambiguousDateDisplay = setPropertyValue(_unambiguousDateDisplay, PropertyIds.DatabaseUnambiguousDateDisplay); 
						return  _unambiguousDateDisplay; }
			set { _unambiguousDateDisplay = value;}
		}
		
		TrimProperty<GeneralExceptionHandling> _unknownLocationTypeValidation;
		/// <summary>
		/// Database Unknown Location Type Validation (TrimQL name 'databaseunknownlocationtypevalidation')
		/// </summary>
		[DataMember(Name="DatabaseUnknownLocationTypeValidation")]
		[ApiMember(Name="DatabaseUnknownLocationTypeValidation", DataType = "string")]
		[ApiAllowableValues("DatabaseUnknownLocationTypeValidation", typeof(GeneralExceptionHandling))]
		public TrimProperty<GeneralExceptionHandling> UnknownLocationTypeValidation
		{
			// Shares the GeneralExceptionHandling enum with InsecureCurrent above, but holds its
			// own value.
			get { _unknownLocationTypeValidation = setPropertyValue(_unknownLocationTypeValidation, PropertyIds.DatabaseUnknownLocationTypeValidation); 
						return  _unknownLocationTypeValidation; }
			set { _unknownLocationTypeValidation = value;}
		}
		
		TrimProperty<bool> _updateCommentsAreMandatory;
		/// <summary>
		/// Database Update Comments Are Mandatory (TrimQL name 'databasemandatoryupdatecomments')
		/// </summary>
		[DataMember(Name="DatabaseUpdateCommentsAreMandatory")]
		[ApiMember(Name="DatabaseUpdateCommentsAreMandatory", DataType = "boolean")]
		public TrimProperty<bool> UpdateCommentsAreMandatory
		{
			// The summary's TrimQL name is 'databasemandatoryupdatecomments', with the words in a
			// different order from the property name.
			get { _updateCommentsAreMandatory = setPropertyValue(_updateCommentsAreMandatory, PropertyIds.DatabaseUpdateCommentsAreMandatory); 
						return  _updateCommentsAreMandatory; }
			set { _updateCommentsAreMandatory = value;}
		}
		
		TrimProperty<bool> _updateRecordNumberOnChangeOfClassification;
		/// <summary>
		/// Database Update Record Number On Change Of Classification (TrimQL name 'databaseupdaterecordnumberonchangeofclassification')
		/// </summary>
		[DataMember(Name="DatabaseUpdateRecordNumberOnChangeOfClassification")]
		[ApiMember(Name="DatabaseUpdateRecordNumberOnChangeOfClassification", DataType = "boolean")]
		public TrimProperty<bool> UpdateRecordNumberOnChangeOfClassification
		{
			// Boolean keyed by PropertyIds.DatabaseUpdateRecordNumberOnChangeOfClassification.
			get { _updateRecordNumberOnChangeOfClassification = setPropertyValue(_updateRecordNumberOnChangeOfClassification, PropertyIds.DatabaseUpdateRecordNumberOnChangeOfClassification); 
						return  _updateRecordNumberOnChangeOfClassification; }
			set { _updateRecordNumberOnChangeOfClassification = value;}
		}
		
		TrimProperty<bool> _useClientDocumentCache;
		/// <summary>
		/// Database Use Client Document Cache (TrimQL name 'databaseuseclientdocumentcache')
		/// </summary>
		[DataMember(Name="DatabaseUseClientDocumentCache")]
		[ApiMember(Name="DatabaseUseClientDocumentCache", DataType = "boolean")]
		public TrimProperty<bool> UseClientDocumentCache
		{
			// Flag paired by name with ClientDocumentCacheSize. This class does not enforce that
			// the two agree.
			get { _useClientDocumentCache = setPropertyValue(_useClientDocumentCache, PropertyIds.DatabaseUseClientDocumentCache); 
						return  _useClientDocumentCache; }
			set { _useClientDocumentCache = value;}
		}
		
		TrimProperty<bool> _useServerDocumentCache;
		/// <summary>
		/// Database Use Server Document Cache (TrimQL name 'databaseuseserverdocumentcache')
		/// </summary>
		[DataMember(Name="DatabaseUseServerDocumentCache")]
		[ApiMember(Name="DatabaseUseServerDocumentCache", DataType = "boolean")]
		public TrimProperty<bool> UseServerDocumentCache
		{
			// Flag paired by name with ServerDocumentCacheSize, with no link between them in this
			// class.
			get { _useServerDocumentCache = setPropertyValue(_useServerDocumentCache, PropertyIds.DatabaseUseServerDocumentCache); 
						return  _useServerDocumentCache; }
			set { _useServerDocumentCache = value;}
		}
		
		TrimProperty<bool> _usingIDOLConnector;
		/// <summary>
		/// Database Using IDOL Connector (TrimQL name 'databaseusingidolconnector')
		/// </summary>
		[DataMember(Name="DatabaseUsingIDOLConnector")]
		[ApiMember(Name="DatabaseUsingIDOLConnector", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> UsingIDOLConnector
		{
			// Boolean scoped to GET, keyed by PropertyIds.DatabaseUsingIDOLConnector.
			get { _usingIDOLConnector = setPropertyValue(_usingIDOLConnector, PropertyIds.DatabaseUsingIDOLConnector); 
						return  _usingIDOLConnector; }
			set { _usingIDOLConnector = value;}
		}
		
		TrimProperty<bool> _usingSQLTextIndexing;
		/// <summary>
		/// Database Using SQL Text Indexing (TrimQL name 'databaseusingsqltextindexing')
		/// </summary>
		[DataMember(Name="DatabaseUsingSQLTextIndexing")]
		[ApiMember(Name="DatabaseUsingSQLTextIndexing", DataType = "boolean", Verb="GET")]
		public TrimProperty<bool> UsingSQLTextIndexing
		{
			// Boolean scoped to GET, keyed by PropertyIds.DatabaseUsingSQLTextIndexing.
			get { _usingSQLTextIndexing = setPropertyValue(_usingSQLTextIndexing, PropertyIds.DatabaseUsingSQLTextIndexing); 
						return  _usingSQLTextIndexing; }
			set { _usingSQLTextIndexing = value;}
		}
		
		TrimStringProperty _versUriPrefix;
		/// <summary>
		/// Database VERS URI Prefix (TrimQL name 'databaseversuriprefix')
		/// </summary>
		[DataMember(Name="DatabaseVersUriPrefix")]
		[ApiMember(Name="DatabaseVersUriPrefix", DataType = "string")]
		public TrimStringProperty VersUriPrefix
		{
			// String wrapper keyed by PropertyIds.DatabaseVersUriPrefix.
			get { _versUriPrefix = setPropertyValue(_versUriPrefix, PropertyIds.DatabaseVersUriPrefix); 
						return  _versUriPrefix; }
			set { _versUriPrefix = value;}
		}
		
		TrimProperty<bool> _warnIfContainerIsACopy;
		/// <summary>
		/// Database Warn If Container Is A Copy (TrimQL name 'databasewarnifcontainerisacopy')
		/// </summary>
		[DataMember(Name="DatabaseWarnIfContainerIsACopy")]
		[ApiMember(Name="DatabaseWarnIfContainerIsACopy", DataType = "boolean")]
		public TrimProperty<bool> WarnIfContainerIsACopy
		{
			// Boolean keyed by PropertyIds.DatabaseWarnIfContainerIsACopy.
			get { _warnIfContainerIsACopy = setPropertyValue(_warnIfContainerIsACopy, PropertyIds.DatabaseWarnIfContainerIsACopy); 
						return  _warnIfContainerIsACopy; }
			set { _warnIfContainerIsACopy = value;}
		}
		
		TrimProperty<bool> _warnIfContainerIsSuperseded;
		/// <summary>
		/// Database Warn If Container Is Superseded (TrimQL name 'databasewarnifcontainerissuperseded')
		/// </summary>
		[DataMember(Name="DatabaseWarnIfContainerIsSuperseded")]
		[ApiMember(Name="DatabaseWarnIfContainerIsSuperseded", DataType = "boolean")]
		public TrimProperty<bool> WarnIfContainerIsSuperseded
		{
			// Boolean keyed by PropertyIds.DatabaseWarnIfContainerIsSuperseded.
			get { _warnIfContainerIsSuperseded = setPropertyValue(_warnIfContainerIsSuperseded, PropertyIds.DatabaseWarnIfContainerIsSuperseded); 
						return  _warnIfContainerIsSuperseded; }
			set { _warnIfContainerIsSuperseded = value;}
		}
		
		TrimProperty<bool> _warnWhenChangeDispositionOfRelated;
		/// <summary>
		/// Database Warn When Change Disposition Of Related (TrimQL name 'databasewarnwhenchangedispositionofrelated')
		/// </summary>
		[DataMember(Name="DatabaseWarnWhenChangeDispositionOfRelated")]
		[ApiMember(Name="DatabaseWarnWhenChangeDispositionOfRelated", DataType = "boolean")]
		public TrimProperty<bool> WarnWhenChangeDispositionOfRelated
		{
			// Boolean keyed by PropertyIds.DatabaseWarnWhenChangeDispositionOfRelated.
			get { _warnWhenChangeDispositionOfRelated = setPropertyValue(_warnWhenChangeDispositionOfRelated, PropertyIds.DatabaseWarnWhenChangeDispositionOfRelated); 
						return  _warnWhenChangeDispositionOfRelated; }
			set { _warnWhenChangeDispositionOfRelated = value;}
		}
		
		TrimStringProperty _webServerURL;
		/// <summary>
		/// Database Web Server URL â€“ location of the TRIM Web Server (TrimQL name 'databasewebserverurl')
		/// </summary>
		[DataMember(Name="DatabaseWebServerURL")]
		[ApiMember(Name="DatabaseWebServerURL", DataType = "string")]
		public TrimStringProperty WebServerURL
		{
			// String wrapper keyed by PropertyIds.DatabaseWebServerURL. This class does not check
			// that it is a valid URL.
			get { _webServerURL = setPropertyValue(_webServerURL, PropertyIds.DatabaseWebServerURL); 
						return  _webServerURL; }
			set { _webServerURL = value;}
		}
		
		TrimProperty<WebServiceCacheSettings> _webServiceCache;
		/// <summary>
		/// Database Web Service Cache (TrimQL name 'databasewebservicecache')
		/// </summary>
		[DataMember(Name="DatabaseWebServiceCache")]
		[ApiMember(Name="DatabaseWebServiceCache", DataType = "string")]
		[ApiAllowableValues("DatabaseWebServiceCache", typeof(WebServiceCacheSettings))]
		public TrimProperty<WebServiceCacheSettings> WebServiceCache
		{
			// WebServiceCacheSettings enum published as a string. WebServiceUnlimitedGlobalCache
			// below is a separate boolean.
			get { _webServiceCache = setPropertyValue(_webServiceCache, PropertyIds.DatabaseWebServiceCache); 
						return  _webServiceCache; }
			set { _webServiceCache = value;}
		}
		
		TrimProperty<bool> _webServiceUnlimitedGlobalCache;
		/// <summary>
		/// Database Web Service Unlimited Global Cache _ In CM mode, Web Service Unlimited Global Cache (TrimQL name 'databasewebserviceunlimitedglobalcache')
		/// </summary>
		[DataMember(Name="DatabaseWebServiceUnlimitedGlobalCache")]
		[ApiMember(Name="DatabaseWebServiceUnlimitedGlobalCache", DataType = "boolean")]
		public TrimProperty<bool> WebServiceUnlimitedGlobalCache
		{
			// Boolean keyed by PropertyIds.DatabaseWebServiceUnlimitedGlobalCache.
			get { _webServiceUnlimitedGlobalCache = setPropertyValue(_webServiceUnlimitedGlobalCache, PropertyIds.DatabaseWebServiceUnlimitedGlobalCache); 
						return  _webServiceUnlimitedGlobalCache; }
			set { _webServiceUnlimitedGlobalCache = value;}
		}
		
		TrimStringProperty _workgroupServerName;
		/// <summary>
		/// Database Workgroup Server Name (TrimQL name 'databasewgservername')
		/// </summary>
		[DataMember(Name="DatabaseWorkgroupServerName")]
		[ApiMember(Name="DatabaseWorkgroupServerName", DataType = "string")]
		public TrimStringProperty WorkgroupServerName
		{
			// Primary workgroup server name, with TrimQL name 'databasewgservername'. It is
			// separate from AlternateWorkgroupServerName.
			get { _workgroupServerName = setPropertyValue(_workgroupServerName, PropertyIds.DatabaseWorkgroupServerName); 
						return  _workgroupServerName; }
			set { _workgroupServerName = value;}
		}
		
		TrimProperty<int> _workgroupServerPort;
		/// <summary>
		/// Database Workgroup Server Port (TrimQL name 'databasewgserverport')
		/// </summary>
		[DataMember(Name="DatabaseWorkgroupServerPort")]
		[ApiMember(Name="DatabaseWorkgroupServerPort", DataType = "integer")]
		public TrimProperty<int> WorkgroupServerPort
		{
			// Int port held apart from AlternateWorkgroupServerPort. The int type does not bound
			// it to 0 to 65535.
			get { _workgroupServerPort = setPropertyValue(_workgroupServerPort, PropertyIds.DatabaseWorkgroupServerPort); 
						return  _workgroupServerPort; }
			set { _workgroupServerPort = value;}
		}
		
		TrimStringProperty _workgroupServerURL;
		/// <summary>
		/// Database Workgroup Server URL â€“ used if a Workgroup Server is acting in proxy mode for the connection (TrimQL name 'databasewgserverurl')
		/// </summary>
		[DataMember(Name="DatabaseWorkgroupServerURL")]
		[ApiMember(Name="DatabaseWorkgroupServerURL", DataType = "string")]
		public TrimStringProperty WorkgroupServerURL
		{
			// Last member of the class. Its TrimQL name 'databasewgserverurl' uses the same 'wg'
			// abbreviation as the alternate URL, and its field is read and written only here.
			get { _workgroupServerURL = setPropertyValue(_workgroupServerURL, PropertyIds.DatabaseWorkgroupServerURL); 
						return  _workgroupServerURL; }
			set { _workgroupServerURL = value;}
		}
		
	}
}
