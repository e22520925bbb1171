using System;
using System.Collections.Generic;
using System.Linq;
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Represents a MeetingType object in TRIM.
    /// </summary>
    [DataContract]
    [Route("/MeetingType", "POST")]
    [Api(Description = "Update a MeetingType object.", BodyParameter=0)]
    public class MeetingType : TrimMainObject, IReturn<MeetingTypesResponse>, ITrimNotes, ITrimAccessControl
    {

        /// <summary>
        /// Backing fields for the properties below. Each getter passes its field through
        /// setPropertyValue and stores the result back, so a value fetched on demand is kept here
        /// and a value assigned through a setter is what the getter then starts from.
        /// </summary>
        private List<MeetingTypeUsualParticipant> _childUsualParticipants;
        /// <summary>
        /// Access control is exposed three ways: this list, the allowed-controls array and the
        /// AccessControl string. Each has its own backing field, so setting one does not touch the
        /// other two in this class.
        /// </summary>
        private TrimAccessControlList _accessControlList;
        /// <summary>
        /// Plain string array, unlike the wrapped Trim property types used by the other fields, so
        /// it carries no wrapper of its own around each value.
        /// </summary>
        private string[] _allowedAccessControls;
        private TrimStringProperty _accessControl;
        private ClassificationRef _agendaClassification;
        private RecordRef _agendaContainer;
        /// <summary>
        /// AgendaIssue is an integer count. It is read together with AgendaIssueInterval, which
        /// gives its unit, and AgendaIssueDesc is the GET-only text form of the pair.
        /// </summary>
        private TrimProperty<int> _agendaIssue;
        private TrimStringProperty _agendaIssueDesc;
        private TrimProperty<TimeInterval> _agendaIssueInterval;
        private RecordTypeRef _agendaRecordType;
        /// <summary>
        /// The AtDoc fields describe a stored document (date modified, extension, size, store,
        /// store id). All of them are marked GET-only in their ApiMember attributes.
        /// </summary>
        private TrimDateTime _atDocDateModified;
        private TrimStringProperty _atDocExtension;
        /// <summary>
        /// Size is held as long rather than int, so it can exceed the 32-bit range.
        /// </summary>
        private TrimProperty<long> _atDocSize;
        private ElectronicStoreRef _atDocStore;
        private TrimStringProperty _atDocStoreId;
        private AgendaItemTypeRef _defaultAgendaItemType;
        private MinuteItemTypeRef _defaultMinuteItemType;
        private LocationRef _itemsApprovedBy;
        private TrimDateTime _latestMeeting;
        /// <summary>
        /// The triple "e" in this name matches the property id MeetingTypeMeeetingFrequencyDesc.
        /// Renaming the field alone is harmless, but the property id string must keep its spelling
        /// to match the service key.
        /// </summary>
        private TrimStringProperty _meeetingFrequencyDesc;
        private TrimProperty<int> _meetingDuration;
        /// <summary>
        /// MeetingFrequency is a count whose unit comes from MeetingFrequencyType, a DateInterval.
        /// </summary>
        private TrimProperty<int> _meetingFrequency;
        private TrimProperty<DateInterval> _meetingFrequencyType;
        private LocationRef _meetingPlace;
        /// <summary>
        /// MeetingSnapDay and MeetingSnapDayCount are separate fields; the schedule uses them as a
        /// pair with the frequency settings.
        /// </summary>
        private TrimProperty<DayOfTheWeek> _meetingSnapDay;
        private TrimProperty<int> _meetingSnapDayCount;
        /// <summary>
        /// MeetingTime is carried as a plain integer rather than a TrimDateTime, so its unit is
        /// defined by the server.
        /// </summary>
        private TrimProperty<int> _meetingTime;
        private ClassificationRef _minuteClassification;
        private RecordRef _minuteContainer;
        private RecordTypeRef _minuteRecordType;
        /// <summary>
        /// The MtDoc fields mirror the AtDoc group for a second document. They are also GET-only in
        /// the API metadata.
        /// </summary>
        private TrimDateTime _mtDocDateModified;
        private TrimStringProperty _mtDocExtension;
        private TrimProperty<long> _mtDocSize;
        private ElectronicStoreRef _mtDocStore;
        private TrimStringProperty _mtDocStoreId;
        private TrimStringProperty _name;
        /// <summary>
        /// NextMeeting is GET-only in the API metadata, while LatestMeeting has no verb restriction
        /// and can be posted.
        /// </summary>
        private TrimDateTime _nextMeeting;
        private TrimStringProperty _notes;
        private TrimProperty<OutlineNumberType> _outlineNumbering;
        /// <summary>
        /// SubmissionCutoff is an integer count with its unit in SubmissionCutoffInterval;
        /// SubmissionCutoffDesc is the GET-only text form.
        /// </summary>
        private TrimProperty<int> _submissionCutoff;
        private TrimStringProperty _submissionCutoffDesc;
        private TrimProperty<TimeInterval> _submissionCutoffInterval;

        /// <summary>
        /// Tells the TrimMainObject base which server object type this contract maps to. A wrong
        /// value here would make every request address the wrong type.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Must stay in step with the Route, the IReturn response type and the PropertyIds keys
            // used by every property below.
            return BaseObjectTypes.MeetingType;
        }
        /// <summary>
        /// Gets or sets the MeetingTypeChildUsualParticipant of the MeetingType instance.
        /// Wrapper around the TRIM object's 'MeetingType.ChildUsualParticipant' property.
        /// </summary>
        [DataMember(Name = "ChildUsualParticipants")]
        public List<MeetingTypeUsualParticipant> ChildUsualParticipants { get { _childUsualParticipants = this.setPropertyValue<List<MeetingTypeUsualParticipant>>(_childUsualParticipants, "ChildUsualParticipants"); return _childUsualParticipants; } set { _childUsualParticipants = value; } }

        /// <summary>
        /// Gets or sets the TrimAccessControlList of the MeetingType instance.
        /// Wrapper around the TRIM object's 'MeetingType.AccessControlList' property.
        /// </summary>
        [DataMember(Name = "AccessControlList")]
        public TrimAccessControlList AccessControlList { get { _accessControlList = this.setPropertyValue<TrimAccessControlList>(_accessControlList, "AccessControlList"); return _accessControlList; } set { _accessControlList = value; } }

        /// <summary>
        /// Gets or sets the [] of the MeetingType instance.
        /// Wrapper around the TRIM object's 'MeetingType.AllowedAccessControls' property.
        /// </summary>
        [DataMember(Name = "AllowedAccessControls")]
        public string[] AllowedAccessControls { get { _allowedAccessControls = this.setPropertyValue<string[]>(_allowedAccessControls, "AllowedAccessControls"); return _allowedAccessControls; } set { _allowedAccessControls = value; } }

        /// <summary>
        /// Gets or sets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AccessControl' property.
        /// </summary>
        [DataMember(Name = "MeetingTypeAccessControl")]
        public TrimStringProperty AccessControl { get { _accessControl = this.setPropertyValue<TrimStringProperty>(_accessControl, "AccessControl"); return _accessControl; } set { _accessControl = value; } }

        /// <summary>
        /// Gets or sets the ClassificationRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AgendaClassification' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAgendaClassification)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeAgendaClassification, DataType="object", IsRequired=false)]
        public ClassificationRef AgendaClassification { get { _agendaClassification = this.setPropertyValue<ClassificationRef>(_agendaClassification, PropertyIds.MeetingTypeAgendaClassification); return _agendaClassification; } set { _agendaClassification = value; } }

        /// <summary>
        /// Gets or sets the RecordRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AgendaContainer' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAgendaContainer)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAgendaContainer, DataType = "object", IsRequired = false)]
        public RecordRef AgendaContainer { get { _agendaContainer = this.setPropertyValue<RecordRef>(_agendaContainer, PropertyIds.MeetingTypeAgendaContainer); return _agendaContainer; } set { _agendaContainer = value; } }

        /// <summary>
        /// Gets or sets the Int32 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AgendaIssue' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAgendaIssue)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeAgendaIssue, DataType="integer", IsRequired=false)]
        public TrimProperty<int> AgendaIssue { get { _agendaIssue = this.setPropertyValue<TrimProperty<int>>(_agendaIssue, PropertyIds.MeetingTypeAgendaIssue); return _agendaIssue; } set { _agendaIssue = value; } }

        /// <summary>
        /// Gets or sets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AgendaIssueDesc' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAgendaIssueDesc)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAgendaIssueDesc, DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty AgendaIssueDesc { get { _agendaIssueDesc = this.setPropertyValue<TrimStringProperty>(_agendaIssueDesc, PropertyIds.MeetingTypeAgendaIssueDesc); return _agendaIssueDesc; } set { _agendaIssueDesc = value; } }

        /// <summary>
        /// Gets or sets the TimeInterval of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AgendaIssueInterval' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAgendaIssueInterval)]
        [ApiAllowableValues(DataPropertyIds.MeetingTypeAgendaIssueInterval, typeof(TimeInterval))]
        [ApiMember(Name=DataPropertyIds.MeetingTypeAgendaIssueInterval, DataType="string", IsRequired=false)]
        public TrimProperty<TimeInterval> AgendaIssueInterval { get { _agendaIssueInterval = this.setPropertyValue<TrimProperty<TimeInterval>>(_agendaIssueInterval, PropertyIds.MeetingTypeAgendaIssueInterval); return _agendaIssueInterval; } set { _agendaIssueInterval = value; } }

        /// <summary>
        /// Gets or sets the RecordTypeRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AgendaRecordType' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAgendaRecordType)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAgendaRecordType, DataType = "object", IsRequired = false)]
        public RecordTypeRef AgendaRecordType { get { _agendaRecordType = this.setPropertyValue<RecordTypeRef>(_agendaRecordType, PropertyIds.MeetingTypeAgendaRecordType); return _agendaRecordType; } set { _agendaRecordType = value; } }

        /// <summary>
        /// Gets the TrimDateTime of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AtDocDateModified' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAtDocDateModified)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAtDocDateModified, DataType = "object", IsRequired = false, Verb="GET")]
        public TrimDateTime AtDocDateModified { get { _atDocDateModified = this.setPropertyValue<TrimDateTime>(_atDocDateModified, PropertyIds.MeetingTypeAtDocDateModified); return _atDocDateModified; } set { _atDocDateModified = value; } }

        /// <summary>
        /// Gets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AtDocExtension' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAtDocExtension)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAtDocExtension, DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty AtDocExtension { get { _atDocExtension = this.setPropertyValue<TrimStringProperty>(_atDocExtension, PropertyIds.MeetingTypeAtDocExtension); return _atDocExtension; } set { _atDocExtension = value; } }

        /// <summary>
        /// Gets the Int64 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AtDocSize' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAtDocSize)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAtDocSize, DataType = "integer", IsRequired = false, Verb="GET")]
        public TrimProperty<long> AtDocSize { get { _atDocSize = this.setPropertyValue<TrimProperty<long>>(_atDocSize, PropertyIds.MeetingTypeAtDocSize); return _atDocSize; } set { _atDocSize = value; } }

        /// <summary>
        /// Gets the ElectronicStoreRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AtDocStore' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAtDocStore)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAtDocStore, DataType = "object", IsRequired = false, Verb="GET")]
        public ElectronicStoreRef AtDocStore { get { _atDocStore = this.setPropertyValue<ElectronicStoreRef>(_atDocStore, PropertyIds.MeetingTypeAtDocStore); return _atDocStore; } set { _atDocStore = value; } }

        /// <summary>
        /// Gets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.AtDocStoreId' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeAtDocStoreId)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeAtDocStoreId, DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty AtDocStoreId { get { _atDocStoreId = this.setPropertyValue<TrimStringProperty>(_atDocStoreId, PropertyIds.MeetingTypeAtDocStoreId); return _atDocStoreId; } set { _atDocStoreId = value; } }

        /// <summary>
        /// Gets or sets the AgendaItemTypeRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.DefaultAgendaItemType' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeDefaultAgendaItemType)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeDefaultAgendaItemType, DataType = "object", IsRequired = false)]
        public AgendaItemTypeRef DefaultAgendaItemType { get { _defaultAgendaItemType = this.setPropertyValue<AgendaItemTypeRef>(_defaultAgendaItemType, PropertyIds.MeetingTypeDefaultAgendaItemType); return _defaultAgendaItemType; } set { _defaultAgendaItemType = value; } }

        /// <summary>
        /// Gets or sets the MinuteItemTypeRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.DefaultMinuteItemType' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeDefaultMinuteItemType)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeDefaultMinuteItemType, DataType = "object", IsRequired = false)]
        public MinuteItemTypeRef DefaultMinuteItemType { get { _defaultMinuteItemType = this.setPropertyValue<MinuteItemTypeRef>(_defaultMinuteItemType, PropertyIds.MeetingTypeDefaultMinuteItemType); return _defaultMinuteItemType; } set { _defaultMinuteItemType = value; } }

        /// <summary>
        /// Gets or sets the LocationRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.ItemsApprovedBy' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeItemsApprovedBy)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeItemsApprovedBy, DataType = "object", IsRequired = false)]
        public LocationRef ItemsApprovedBy { get { _itemsApprovedBy = this.setPropertyValue<LocationRef>(_itemsApprovedBy, PropertyIds.MeetingTypeItemsApprovedBy); return _itemsApprovedBy; } set { _itemsApprovedBy = value; } }

        /// <summary>
        /// Gets or sets the TrimDateTime of the MeetingType instance.
        /// Wrapper around the TRIM object's '.LatestMeeting' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeLatestMeeting)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeLatestMeeting, DataType = "object", IsRequired = false)]
        public TrimDateTime LatestMeeting { get { _latestMeeting = this.setPropertyValue<TrimDateTime>(_latestMeeting, PropertyIds.MeetingTypeLatestMeeting); return _latestMeeting; } set { _latestMeeting = value; } }

        /// <summary>
        /// Gets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeeetingFrequencyDesc' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeeetingFrequencyDesc)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMeeetingFrequencyDesc, DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty MeeetingFrequencyDesc { get { _meeetingFrequencyDesc = this.setPropertyValue<TrimStringProperty>(_meeetingFrequencyDesc, PropertyIds.MeetingTypeMeeetingFrequencyDesc); return _meeetingFrequencyDesc; } set { _meeetingFrequencyDesc = value; } }

        /// <summary>
        /// Gets or sets the Int32 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeetingDuration' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeetingDuration)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeMeetingDuration, DataType="integer", IsRequired=false)]
        public TrimProperty<int> MeetingDuration { get { _meetingDuration = this.setPropertyValue<TrimProperty<int>>(_meetingDuration, PropertyIds.MeetingTypeMeetingDuration); return _meetingDuration; } set { _meetingDuration = value; } }

        /// <summary>
        /// Gets or sets the Int32 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeetingFrequency' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeetingFrequency)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeMeetingFrequency, DataType="integer", IsRequired=false)]
        public TrimProperty<int> MeetingFrequency { get { _meetingFrequency = this.setPropertyValue<TrimProperty<int>>(_meetingFrequency, PropertyIds.MeetingTypeMeetingFrequency); return _meetingFrequency; } set { _meetingFrequency = value; } }

        /// <summary>
        /// Gets or sets the TrimProperty&lt;DateInterval&gt; of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeetingFrequencyType' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeetingFrequencyType)]
        [ApiAllowableValues(DataPropertyIds.MeetingTypeMeetingFrequencyType, typeof(DateInterval))]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMeetingFrequencyType, DataType = "string", IsRequired = false)]
        public TrimProperty<DateInterval> MeetingFrequencyType { get { _meetingFrequencyType = this.setPropertyValue<TrimProperty<DateInterval>>(_meetingFrequencyType, PropertyIds.MeetingTypeMeetingFrequencyType); return _meetingFrequencyType; } set { _meetingFrequencyType = value; } }

        /// <summary>
        /// Gets or sets the LocationRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeetingPlace' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeetingPlace)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMeetingPlace, DataType = "object", IsRequired = true)]
        public LocationRef MeetingPlace { get { _meetingPlace = this.setPropertyValue<LocationRef>(_meetingPlace, PropertyIds.MeetingTypeMeetingPlace); return _meetingPlace; } set { _meetingPlace = value; } }

        /// <summary>
        /// Gets or sets the DayOfTheWeek of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeetingSnapDay' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeetingSnapDay)]
        [ApiAllowableValues(DataPropertyIds.MeetingTypeMeetingSnapDay, typeof(DayOfTheWeek))]
        [ApiMember(Name=DataPropertyIds.MeetingTypeMeetingSnapDay, DataType="string", IsRequired=false)]
        public TrimProperty<DayOfTheWeek> MeetingSnapDay { get { _meetingSnapDay = this.setPropertyValue<TrimProperty<DayOfTheWeek>>(_meetingSnapDay, PropertyIds.MeetingTypeMeetingSnapDay); return _meetingSnapDay; } set { _meetingSnapDay = value; } }

        /// <summary>
        /// Gets or sets the Int32 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeetingSnapDayCount' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeetingSnapDayCount)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeMeetingSnapDayCount, DataType="integer", IsRequired=false)]
        public TrimProperty<int> MeetingSnapDayCount { get { _meetingSnapDayCount = this.setPropertyValue<TrimProperty<int>>(_meetingSnapDayCount, PropertyIds.MeetingTypeMeetingSnapDayCount); return _meetingSnapDayCount; } set { _meetingSnapDayCount = value; } }

        /// <summary>
        /// Gets or sets the Int32 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MeetingTime' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMeetingTime)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeMeetingTime, DataType="integer", IsRequired=false)]
        public TrimProperty<int> MeetingTime { get { _meetingTime = this.setPropertyValue<TrimProperty<int>>(_meetingTime, PropertyIds.MeetingTypeMeetingTime); return _meetingTime; } set { _meetingTime = value; } }

        /// <summary>
        /// Gets or sets the ClassificationRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MinuteClassification' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMinuteClassification)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMinuteClassification, DataType = "object", IsRequired = false)]
        public ClassificationRef MinuteClassification { get { _minuteClassification = this.setPropertyValue<ClassificationRef>(_minuteClassification, PropertyIds.MeetingTypeMinuteClassification); return _minuteClassification; } set { _minuteClassification = value; } }

        /// <summary>
        /// Gets or sets the RecordRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MinuteContainer' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMinuteContainer)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMinuteContainer, DataType = "object", IsRequired = false)]
        public RecordRef MinuteContainer { get { _minuteContainer = this.setPropertyValue<RecordRef>(_minuteContainer, PropertyIds.MeetingTypeMinuteContainer); return _minuteContainer; } set { _minuteContainer = value; } }

        /// <summary>
        /// Gets or sets the RecordTypeRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MinuteRecordType' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMinuteRecordType)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMinuteRecordType, DataType = "object", IsRequired = false)]
        public RecordTypeRef MinuteRecordType { get { _minuteRecordType = this.setPropertyValue<RecordTypeRef>(_minuteRecordType, PropertyIds.MeetingTypeMinuteRecordType); return _minuteRecordType; } set { _minuteRecordType = value; } }

        /// <summary>
        /// Gets the TrimDateTime of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MtDocDateModified' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMtDocDateModified)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMtDocDateModified, DataType = "object", IsRequired = false, Verb="GET")]
        public TrimDateTime MtDocDateModified { get { _mtDocDateModified = this.setPropertyValue<TrimDateTime>(_mtDocDateModified, PropertyIds.MeetingTypeMtDocDateModified); return _mtDocDateModified; } set { _mtDocDateModified = value; } }

        /// <summary>
        /// Gets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MtDocExtension' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMtDocExtension)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMtDocExtension, DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty MtDocExtension { get { _mtDocExtension = this.setPropertyValue<TrimStringProperty>(_mtDocExtension, PropertyIds.MeetingTypeMtDocExtension); return _mtDocExtension; } set { _mtDocExtension = value; } }

        /// <summary>
        /// Gets the Int64 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MtDocSize' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMtDocSize)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMtDocSize, DataType = "integer", IsRequired = false, Verb="GET")]
        public TrimProperty<long> MtDocSize { get { _mtDocSize = this.setPropertyValue<TrimProperty<long>>(_mtDocSize, PropertyIds.MeetingTypeMtDocSize); return _mtDocSize; } set { _mtDocSize = value; } }

        /// <summary>
        /// Gets the ElectronicStoreRef of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MtDocStore' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMtDocStore)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMtDocStore, DataType = "object", IsRequired = false, Verb="GET")]
        public ElectronicStoreRef MtDocStore { get { _mtDocStore = this.setPropertyValue<ElectronicStoreRef>(_mtDocStore, PropertyIds.MeetingTypeMtDocStore); return _mtDocStore; } set { _mtDocStore = value; } }

        /// <summary>
        /// Gets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.MtDocStoreId' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeMtDocStoreId)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeMtDocStoreId, DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty MtDocStoreId { get { _mtDocStoreId = this.setPropertyValue<TrimStringProperty>(_mtDocStoreId, PropertyIds.MeetingTypeMtDocStoreId); return _mtDocStoreId; } set { _mtDocStoreId = value; } }
        /// <summary>
        /// Gets or sets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's 'MeetingType.Name' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeName)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeName, DataType="string", IsRequired=true)]
        public TrimStringProperty Name { get { _name = this.setPropertyValue<TrimStringProperty>(_name, PropertyIds.MeetingTypeName); return _name; } set { _name = value; } }

        /// <summary>
        /// Gets the TrimDateTime of the MeetingType instance.
        /// Wrapper around the TRIM object's '.NextMeeting' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeNextMeeting)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeNextMeeting, DataType = "object", IsRequired = false, Verb="GET")]
        public TrimDateTime NextMeeting { get { _nextMeeting = this.setPropertyValue<TrimDateTime>(_nextMeeting, PropertyIds.MeetingTypeNextMeeting); return _nextMeeting; } set { _nextMeeting = value; } }
        /// <summary>
        /// Gets or sets the method of update for the NotesUpdateType,
        /// one of NotesUpdateType.Append, NotesUpdateType.Overwrite, or NotesUpdateType.Prepend
        /// </summary>
        [DataMember(Name = DataPropertyIds.NotesUpdateType)]
        [ApiAllowableValues(DataPropertyIds.NotesUpdateType, typeof(NotesUpdateType))]
        [ApiMember(Name = DataPropertyIds.NotesUpdateType, DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get;set; }
        /// <summary>
        /// Gets or sets the string of notes belonging to general Trim objects.
        /// Wrapper around the TRIM object's 'MeetingType.Notes' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeNotes)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeNotes, DataType = "string", IsRequired = false)]
        public TrimStringProperty Notes { get { _notes = this.setPropertyValue<TrimStringProperty>(_notes, PropertyIds.MeetingTypeNotes); return _notes; } set { _notes = value; } }

        /// <summary>
        /// Gets or sets the OutlineNumberType of the MeetingType instance.
        /// Wrapper around the TRIM object's '.OutlineNumbering' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeOutlineNumbering)]
        [ApiAllowableValues(DataPropertyIds.MeetingTypeOutlineNumbering, typeof(OutlineNumberType))]
        [ApiMember(Name = DataPropertyIds.MeetingTypeOutlineNumbering, DataType = "string", IsRequired = false)]
        public TrimProperty<OutlineNumberType> OutlineNumbering { get { _outlineNumbering = this.setPropertyValue<TrimProperty<OutlineNumberType>>(_outlineNumbering, PropertyIds.MeetingTypeOutlineNumbering); return _outlineNumbering; } set { _outlineNumbering = value; } }

        /// <summary>
        /// Gets or sets the Int32 of the MeetingType instance.
        /// Wrapper around the TRIM object's '.SubmissionCutoff' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeSubmissionCutoff)]
        [ApiMember(Name=DataPropertyIds.MeetingTypeSubmissionCutoff, DataType="integer", IsRequired=false)]
        public TrimProperty<int> SubmissionCutoff { get { _submissionCutoff = this.setPropertyValue<TrimProperty<int>>(_submissionCutoff, PropertyIds.MeetingTypeSubmissionCutoff); return _submissionCutoff; } set { _submissionCutoff = value; } }

        /// <summary>
        /// Gets or sets the TrimStringProperty of the MeetingType instance.
        /// Wrapper around the TRIM object's '.SubmissionCutoffDesc' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeSubmissionCutoffDesc)]
        [ApiMember(Name = DataPropertyIds.MeetingTypeSubmissionCutoffDesc, DataType = "string", IsRequired = false, Verb="GET")]
        public TrimStringProperty SubmissionCutoffDesc { get { _submissionCutoffDesc = this.setPropertyValue<TrimStringProperty>(_submissionCutoffDesc, PropertyIds.MeetingTypeSubmissionCutoffDesc); return _submissionCutoffDesc; } set { _submissionCutoffDesc = value; } }

        /// <summary>
        /// Gets or sets the TimeInterval of the MeetingType instance.
        /// Wrapper around the TRIM object's '.SubmissionCutoffInterval' property.
        /// </summary>
        [DataMember(Name = DataPropertyIds.MeetingTypeSubmissionCutoffInterval)]
        [ApiAllowableValues(DataPropertyIds.MeetingTypeSubmissionCutoffInterval, typeof(TimeInterval))]
        [ApiMember(Name=DataPropertyIds.MeetingTypeSubmissionCutoffInterval, DataType="string", IsRequired=false)]
        public TrimProperty<TimeInterval> SubmissionCutoffInterval { get { _submissionCutoffInterval = this.setPropertyValue<TrimProperty<TimeInterval>>(_submissionCutoffInterval, PropertyIds.MeetingTypeSubmissionCutoffInterval); return _submissionCutoffInterval; } set { _submissionCutoffInterval = value; } }
    }
}
