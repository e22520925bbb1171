/*
 * Defines the data contract that ServiceStack binds to POST /History, declared to return a
 * HistoryCollectionResponse to typed clients. Every property has the same three parts: a backing
 * field that starts as null, a getter that passes that field and a key to the inherited
 * setPropertyValue, and a plain setter. The getter keeps whatever comes back in the field before
 * returning it, so a read can replace what was stored. DataMember names fix the wire names, while
 * the ApiMember and ApiAllowableValues attributes only shape the generated API metadata.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Under DataContract only members marked DataMember are serialized, so a property added here
    /// without that attribute would not be sent or read over the wire.
    /// </summary>
    [DataContract]
    [Route("/History", Verbs="POST")]
    [ServiceStack.Api("Update a History object.", BodyParameter=0)]
    public class History
        : TrimMainObject, IReturn<HistoryCollectionResponse>
    {
        /// <summary>
        /// Backing field for the search criteria. It is keyed by the literal string "Search" rather
        /// than a PropertyIds value, and unlike the other members it carries no ApiMember metadata.
        /// </summary>
        private TrimMainObjectSearch _search = null; // @DataMember

        [DataMember(Name = "Search")]
        public TrimMainObjectSearch Search
        {
            get
            {
                // The current field goes in and the result comes back into the field, so the
                // stored reference is whatever setPropertyValue returns, null included. A value
                // assigned through the setter therefore reaches callers only as the result of this
                // call.
                _search = setPropertyValue(_search, "Search");
                return _search;
            }
            set
            {
                // Stores the caller's object as is, with no check or conversion. Any processing
                // happens on the next get.
                _search =  value;
            }
        }
    

        /// <summary>
        /// Supplies the BaseObjectTypes constant for this class to TrimMainObject code. It must
        /// stay History for the type to be identified as a history entry.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.History;
        }
        /// <summary>
        /// Typed as ActivityRef and listed as an object in the metadata, so clients send and
        /// receive a nested reference rather than a plain value.
        /// </summary>
        private ActivityRef _activity = null; // @DataMember

        [DataMember(Name="HistoryActivity")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryActivity")] 
        public ActivityRef Activity
        {
            get
            {
                // The C# name is Activity but the wire name is HistoryActivity, so JSON clients
                // must use the prefixed form.
                _activity = setPropertyValue(_activity, PropertyIds.HistoryActivity); 
                return _activity; 
            }
            set  { _activity =  value; }
        }
    
        /// <summary>
        /// Client and connection addresses are separate string properties with separate PropertyIds
        /// keys, so filling one never fills the other here.
        /// </summary>
        private TrimStringProperty _clientIPAddress = null; // @DataMember

        [DataMember(Name="HistoryClientIPAddress")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryClientIPAddress")] 
        public TrimStringProperty ClientIPAddress
        {
            get
            {
                _clientIPAddress = setPropertyValue(_clientIPAddress, PropertyIds.HistoryClientIPAddress); 
                return _clientIPAddress; 
            }
            set  { _clientIPAddress =  value; }
        }
    
        private TrimStringProperty _connectionIPAddress = null; // @DataMember

        [DataMember(Name="HistoryConnectionIPAddress")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryConnectionIPAddress")] 
        public TrimStringProperty ConnectionIPAddress
        {
            get
            {
                _connectionIPAddress = setPropertyValue(_connectionIPAddress, PropertyIds.HistoryConnectionIPAddress); 
                return _connectionIPAddress; 
            }
            set  { _connectionIPAddress =  value; }
        }
    
        /// <summary>
        /// A RecordRef under its own key. Record further down is a second, independent RecordRef
        /// under another key.
        /// </summary>
        private RecordRef _contentRecord = null; // @DataMember

        [DataMember(Name="HistoryContentRecord")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryContentRecord")] 
        public RecordRef ContentRecord
        {
            get
            {
                _contentRecord = setPropertyValue(_contentRecord, PropertyIds.HistoryContentRecord); 
                return _contentRecord; 
            }
            set  { _contentRecord =  value; }
        }
    
        /// <summary>
        /// DoneOn, DoneOnGMT and DoneOnLocal are three TrimDateTime fields read under three
        /// different keys. This class does not convert one into another, so each must be set or
        /// read on its own.
        /// </summary>
        private TrimDateTime _doneOn = null; // @DataMember

        [DataMember(Name="HistoryDoneOn")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryDoneOn")] 
        public TrimDateTime DoneOn
        {
            get
            {
                _doneOn = setPropertyValue(_doneOn, PropertyIds.HistoryDoneOn); 
                return _doneOn; 
            }
            set  { _doneOn =  value; }
        }
    
        /// <summary>
        /// Second of the three date fields. It is declared in the metadata as an object, not a
        /// string.
        /// </summary>
        private TrimDateTime _doneOnGMT = null; // @DataMember

        [DataMember(Name="HistoryDoneOnGMT")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryDoneOnGMT")] 
        public TrimDateTime DoneOnGMT
        {
            get
            {
                _doneOnGMT = setPropertyValue(_doneOnGMT, PropertyIds.HistoryDoneOnGMT); 
                return _doneOnGMT; 
            }
            set  { _doneOnGMT =  value; }
        }
    
        /// <summary>
        /// Third date field, independent of the other two within this class.
        /// </summary>
        private TrimDateTime _doneOnLocal = null; // @DataMember

        [DataMember(Name="HistoryDoneOnLocal")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryDoneOnLocal")] 
        public TrimDateTime DoneOnLocal
        {
            get
            {
                _doneOnLocal = setPropertyValue(_doneOnLocal, PropertyIds.HistoryDoneOnLocal); 
                return _doneOnLocal; 
            }
            set  { _doneOnLocal =  value; }
        }
    
        /// <summary>
        /// A plain string wrapped in TrimStringProperty, like the other string members, so the
        /// field can be null until the getter runs.
        /// </summary>
        private TrimStringProperty _doneOnMachine = null; // @DataMember

        [DataMember(Name="HistoryDoneOnMachine")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryDoneOnMachine")] 
        public TrimStringProperty DoneOnMachine
        {
            get
            {
                _doneOnMachine = setPropertyValue(_doneOnMachine, PropertyIds.HistoryDoneOnMachine); 
                return _doneOnMachine; 
            }
            set  { _doneOnMachine =  value; }
        }
    
        /// <summary>
        /// EventDescription and RawEventDescription, further down, use different keys and are
        /// stored separately.
        /// </summary>
        private TrimStringProperty _eventDescription = null; // @DataMember

        [DataMember(Name="HistoryEventDescription")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryEventDescription")] 
        public TrimStringProperty EventDescription
        {
            get
            {
                _eventDescription = setPropertyValue(_eventDescription, PropertyIds.HistoryEventDescription); 
                return _eventDescription; 
            }
            set  { _eventDescription =  value; }
        }
    
        /// <summary>
        /// Wrapped long, listed in the metadata as integer.
        /// </summary>
        private TrimProperty<long> _eventObject = null; // @DataMember

        [DataMember(Name="HistoryEventObject")]
        [ApiMember(DataType="integer", IsRequired=false, Verb="GET", Name="HistoryEventObject")] 
        public TrimProperty<long> EventObject
        {
            get
            {
                _eventObject = setPropertyValue(_eventObject, PropertyIds.HistoryEventObject); 
                return _eventObject; 
            }
            set  { _eventObject =  value; }
        }
    
        /// <summary>
        /// Wrapped Events enum. ApiAllowableValues lists the Events members in the metadata, and
        /// the value is described as a string.
        /// </summary>
        private TrimProperty<Events> _eventType = null; // @DataMember

        [DataMember(Name="HistoryEventType")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryEventType")] 
        [ApiAllowableValues("HistoryEventType", typeof(Events))]
        public TrimProperty<Events> EventType
        {
            get
            {
                _eventType = setPropertyValue(_eventType, PropertyIds.HistoryEventType); 
                return _eventType; 
            }
            set  { _eventType =  value; }
        }
    
        /// <summary>
        /// ForObjectType and ForObjectUri are read under their own keys. This code does not link
        /// the two, so the type and the uri are set independently.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _forObjectType = null; // @DataMember

        [DataMember(Name="HistoryForObjectType")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryForObjectType")] 
        [ApiAllowableValues("HistoryForObjectType", typeof(BaseObjectTypes))]
        public TrimProperty<BaseObjectTypes> ForObjectType
        {
            get
            {
                _forObjectType = setPropertyValue(_forObjectType, PropertyIds.HistoryForObjectType); 
                return _forObjectType; 
            }
            set  { _forObjectType =  value; }
        }
    
        /// <summary>
        /// Wrapped long, shown as integer in the metadata.
        /// </summary>
        private TrimProperty<long> _forObjectUri = null; // @DataMember

        [DataMember(Name="HistoryForObjectUri")]
        [ApiMember(DataType="integer", IsRequired=false, Verb="GET", Name="HistoryForObjectUri")] 
        public TrimProperty<long> ForObjectUri
        {
            get
            {
                _forObjectUri = setPropertyValue(_forObjectUri, PropertyIds.HistoryForObjectUri); 
                return _forObjectUri; 
            }
            set  { _forObjectUri =  value; }
        }
    
        /// <summary>
        /// A TrimProperty&lt;bool&gt; rather than a raw bool, so "not set" (a null field) is
        /// distinct from false.
        /// </summary>
        private TrimProperty<bool> _isSearch = null; // @DataMember

        [DataMember(Name="HistoryIsSearch")]
        [ApiMember(DataType="boolean", IsRequired=false, Verb="GET", Name="HistoryIsSearch")] 
        public TrimProperty<bool> IsSearch
        {
            get
            {
                _isSearch = setPropertyValue(_isSearch, PropertyIds.HistoryIsSearch); 
                return _isSearch; 
            }
            set  { _isSearch =  value; }
        }
    
        /// <summary>
        /// Same wrapped-bool form as IsSearch, with its own key.
        /// </summary>
        private TrimProperty<bool> _isSecurityViolation = null; // @DataMember

        [DataMember(Name="HistoryIsSecurityViolation")]
        [ApiMember(DataType="boolean", IsRequired=false, Verb="GET", Name="HistoryIsSecurityViolation")] 
        public TrimProperty<bool> IsSecurityViolation
        {
            get
            {
                _isSecurityViolation = setPropertyValue(_isSecurityViolation, PropertyIds.HistoryIsSecurityViolation); 
                return _isSecurityViolation; 
            }
            set  { _isSecurityViolation =  value; }
        }
    
        /// <summary>
        /// Location, LoginLocation and MovementLocation are three separate LocationRef fields, each
        /// with its own key.
        /// </summary>
        private LocationRef _location = null; // @DataMember

        [DataMember(Name="HistoryLocation")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryLocation")] 
        public LocationRef Location
        {
            get
            {
                _location = setPropertyValue(_location, PropertyIds.HistoryLocation); 
                return _location; 
            }
            set  { _location =  value; }
        }
    
        private TrimStringProperty _login = null; // @DataMember

        [DataMember(Name="HistoryLogin")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryLogin")] 
        public TrimStringProperty Login
        {
            get
            {
                _login = setPropertyValue(_login, PropertyIds.HistoryLogin); 
                return _login; 
            }
            set  { _login =  value; }
        }
    
        /// <summary>
        /// Second LocationRef, read independently of Location.
        /// </summary>
        private LocationRef _loginLocation = null; // @DataMember

        [DataMember(Name="HistoryLoginLocation")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryLoginLocation")] 
        public LocationRef LoginLocation
        {
            get
            {
                _loginLocation = setPropertyValue(_loginLocation, PropertyIds.HistoryLoginLocation); 
                return _loginLocation; 
            }
            set  { _loginLocation =  value; }
        }
    
        /// <summary>
        /// Third LocationRef, independent of the other two.
        /// </summary>
        private LocationRef _movementLocation = null; // @DataMember

        [DataMember(Name="HistoryMovementLocation")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryMovementLocation")] 
        public LocationRef MovementLocation
        {
            get
            {
                _movementLocation = setPropertyValue(_movementLocation, PropertyIds.HistoryMovementLocation); 
                return _movementLocation; 
            }
            set  { _movementLocation =  value; }
        }
    
        /// <summary>
        /// Separate from EventDescription, as it is read under its own key.
        /// </summary>
        private TrimStringProperty _rawEventDescription = null; // @DataMember

        [DataMember(Name="HistoryRawEventDescription")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryRawEventDescription")] 
        public TrimStringProperty RawEventDescription
        {
            get
            {
                _rawEventDescription = setPropertyValue(_rawEventDescription, PropertyIds.HistoryRawEventDescription); 
                return _rawEventDescription; 
            }
            set  { _rawEventDescription =  value; }
        }
    
        /// <summary>
        /// Second RecordRef, distinct from ContentRecord.
        /// </summary>
        private RecordRef _record = null; // @DataMember

        [DataMember(Name="HistoryRecord")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryRecord")] 
        public RecordRef Record
        {
            get
            {
                _record = setPropertyValue(_record, PropertyIds.HistoryRecord); 
                return _record; 
            }
            set  { _record =  value; }
        }
    
        private TrimStringProperty _recordTitle = null; // @DataMember

        [DataMember(Name="HistoryRecordTitle")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryRecordTitle")] 
        public TrimStringProperty RecordTitle
        {
            get
            {
                _recordTitle = setPropertyValue(_recordTitle, PropertyIds.HistoryRecordTitle); 
                return _recordTitle; 
            }
            set  { _recordTitle =  value; }
        }
    
        /// <summary>
        /// RelatedObject is a string, while RelatedObjectType and RelatedObjectUri carry the type
        /// enum and the long id under their own keys.
        /// </summary>
        private TrimStringProperty _relatedObject = null; // @DataMember

        [DataMember(Name="HistoryRelatedObject")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryRelatedObject")] 
        public TrimStringProperty RelatedObject
        {
            get
            {
                _relatedObject = setPropertyValue(_relatedObject, PropertyIds.HistoryRelatedObject); 
                return _relatedObject; 
            }
            set  { _relatedObject =  value; }
        }
    
        /// <summary>
        /// BaseObjectTypes enum whose allowed values are published through ApiAllowableValues.
        /// </summary>
        private TrimProperty<BaseObjectTypes> _relatedObjectType = null; // @DataMember

        [DataMember(Name="HistoryRelatedObjectType")]
        [ApiMember(DataType="string", IsRequired=false, Name="HistoryRelatedObjectType")] 
        [ApiAllowableValues("HistoryRelatedObjectType", typeof(BaseObjectTypes))]
        public TrimProperty<BaseObjectTypes> RelatedObjectType
        {
            get
            {
                _relatedObjectType = setPropertyValue(_relatedObjectType, PropertyIds.HistoryRelatedObjectType); 
                return _relatedObjectType; 
            }
            set  { _relatedObjectType =  value; }
        }
    
        /// <summary>
        /// Wrapped long id for the related object, shown as integer in the metadata.
        /// </summary>
        private TrimProperty<long> _relatedObjectUri = null; // @DataMember

        [DataMember(Name="HistoryRelatedObjectUri")]
        [ApiMember(DataType="integer", IsRequired=false, Verb="GET", Name="HistoryRelatedObjectUri")] 
        public TrimProperty<long> RelatedObjectUri
        {
            get
            {
                _relatedObjectUri = setPropertyValue(_relatedObjectUri, PropertyIds.HistoryRelatedObjectUri); 
                return _relatedObjectUri; 
            }
            set  { _relatedObjectUri =  value; }
        }
    
        /// <summary>
        /// String member read under its own key. It is not tied to Search or IsSearch in this
        /// class.
        /// </summary>
        private TrimStringProperty _searchTitle = null; // @DataMember

        [DataMember(Name="HistorySearchTitle")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistorySearchTitle")] 
        public TrimStringProperty SearchTitle
        {
            get
            {
                _searchTitle = setPropertyValue(_searchTitle, PropertyIds.HistorySearchTitle); 
                return _searchTitle; 
            }
            set  { _searchTitle =  value; }
        }
    
        private TrimStringProperty _textSummary = null; // @DataMember

        [DataMember(Name="HistoryTextSummary")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryTextSummary")] 
        public TrimStringProperty TextSummary
        {
            get
            {
                _textSummary = setPropertyValue(_textSummary, PropertyIds.HistoryTextSummary); 
                return _textSummary; 
            }
            set  { _textSummary =  value; }
        }
    
        private TrimStringProperty _updateComments = null; // @DataMember

        [DataMember(Name="HistoryUpdateComments")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryUpdateComments")] 
        public TrimStringProperty UpdateComments
        {
            get
            {
                _updateComments = setPropertyValue(_updateComments, PropertyIds.HistoryUpdateComments); 
                return _updateComments; 
            }
            set  { _updateComments =  value; }
        }
    
        /// <summary>
        /// Workflow reference, typed WorkflowRef and shown as an object in the metadata.
        /// </summary>
        private WorkflowRef _workflow = null; // @DataMember

        [DataMember(Name="HistoryWorkflow")]
        [ApiMember(DataType="object", IsRequired=false, Verb="GET", Name="HistoryWorkflow")] 
        public WorkflowRef Workflow
        {
            get
            {
                _workflow = setPropertyValue(_workflow, PropertyIds.HistoryWorkflow); 
                return _workflow; 
            }
            set  { _workflow =  value; }
        }
    
        /// <summary>
        /// Last member. It follows the same getter pattern, so it may also be null until read.
        /// </summary>
        private TrimStringProperty _xmlSummary = null; // @DataMember

        [DataMember(Name="HistoryXmlSummary")]
        [ApiMember(DataType="string", IsRequired=false, Verb="GET", Name="HistoryXmlSummary")] 
        public TrimStringProperty XmlSummary
        {
            get
            {
                _xmlSummary = setPropertyValue(_xmlSummary, PropertyIds.HistoryXmlSummary); 
                return _xmlSummary; 
            }
            set  { _xmlSummary =  value; }
        }
    
    
    }
}
