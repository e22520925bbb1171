/*
 * Models a request object as a ServiceStack message that clients POST to /Request, and IReturn
 * types the reply as RequestsResponse. Each data property keeps a private backing field. The
 * setter stores the incoming value as given. The getter hands that field and a PropertyIds key to
 * the inherited setPropertyValue, stores the result back in the field and returns it. Reads
 * therefore pass through TrimMainObject and may change the field, while writes do not.
 * CompleteRequest and NotesUpdateType are plain auto-properties outside this pattern, and
 * getTrimType tells the base class which object type this is.
 */
using ServiceStack;
using System.Runtime.Serialization;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// The route lists only the POST verb; the Api attribute supplies the summary and
    /// body-parameter metadata shown in ServiceStack's API documentation.
    /// </summary>
    [Route("/Request", Verbs = "POST")]
    [Api("Update a Request object.", BodyParameter = 0)]
    [DataContract]
    public class Request : TrimMainObject, IReturn<RequestsResponse>, ITrimNotes
    {
        /// <summary>
        /// Backing fields for the wrapped properties below, one per property. Within this class
        /// each is touched only by its own getter and setter, so a field holds whatever a setter
        /// last stored or a getter last received from setPropertyValue.
        /// </summary>
        private RecordRef _contentReference;
        private LocationRef _currentLocation;
        private TrimDateTime _dateCompleted;
        private TrimDateTime _dateCreated;
        private TrimStringProperty _description;
        private TrimDateTime _dueDate;
        private TrimDateTime _endDate;
        private TrimProperty<int> _frequency;
        private TrimProperty<DateInterval> _frequencyType;
        private TrimProperty<bool> _isComplete;
        private TrimStringProperty _notes;
        private TrimProperty<RequestPriority> _priority;
        private RecordRef _record;
        private LocationRef _requestor;
        private TrimProperty<RequestTypes> _requestType;
        private LocationRef _serviceLocation;
        private SpaceRef _serviceSpace;
        private TrimProperty<RequestStatus> _status;
        private TrimDateTime _statusChangedDate;
        private TrimStringProperty _statusDetails;
        private TrimStringProperty _transitAddress;
        private LocationRef _transitLocation;
        private TrimProperty<bool> _viewable;

        /// <summary>
        /// Completes the request by setting the status to complete and updating the locations of the associated record to match the expected result of processing the request.
        /// </summary>
        [DataMember(IsRequired = false)]
        [ApiMember(Name = "CompleteRequest", DataType = "object", IsRequired = false, Verb = "POST",
                Description =
                    "Completes the request by setting the status to complete and updating the locations of the associated record to match the expected result of processing the request.")
        ]
        [MainObjectActionProperty]
        [MainActionRoute]
        public CompleteRequest CompleteRequest { get; set; }

        /// <summary>
        /// Supplies BaseObjectTypes.Request as this DTO's object type through the protected
        /// override the base class declares; returning another value would change what kind of
        /// object the base is told this is.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Request;
        }

        /// <summary>
        /// DataMember's Name makes the serialized key RequestContentReference rather than
        /// ContentReference, so clients must send and read the Request-prefixed name; the same
        /// prefixing applies to every wrapped property here.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestContentReference")]
        [ApiMember(Name = "RequestContentReference", DataType = "object", IsRequired = false, Verb = "GET")]
        public RecordRef ContentReference
        {
            get
            {
                // The getter writes into the field before returning it. A read can therefore
                // replace what the setter stored with whatever setPropertyValue returns for
                // PropertyIds.RequestContentReference.
                _contentReference = setPropertyValue(_contentReference, PropertyIds.RequestContentReference);
                return _contentReference;
            }
            set
            {
                // The setter does no checking and makes no base call; the stored value is simply
                // what the next read passes to setPropertyValue.
                _contentReference = value;
            }
        }

        /// <summary>
        /// Serialized as RequestCurrentLocation and described to API metadata as an object, like
        /// the other LocationRef members.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestCurrentLocation")]
        [ApiMember(Name = "RequestCurrentLocation", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef CurrentLocation
        {
            get
            {
                // Uses its own key, RequestCurrentLocation, so this field is refreshed
                // independently of the other location fields.
                _currentLocation = setPropertyValue(_currentLocation, PropertyIds.RequestCurrentLocation);
                return _currentLocation;
            }
            set
            {
                _currentLocation = value;
            }
        }

        /// <summary>
        /// DateCompleted and DateCreated are TrimDateTime wrappers that ApiMember reports as object
        /// and ties to the GET verb.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestDateCompleted")]
        [ApiMember(Name = "RequestDateCompleted", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateCompleted
        {
            get
            {
                // Reading completion date goes through setPropertyValue with
                // PropertyIds.RequestDateCompleted, not through IsComplete or Status.
                _dateCompleted = setPropertyValue(_dateCompleted, PropertyIds.RequestDateCompleted);
                return _dateCompleted;
            }
            set
            {
                _dateCompleted = value;
            }
        }

        [DataMember(IsRequired = false, Name = "RequestDateCreated")]
        [ApiMember(Name = "RequestDateCreated", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateCreated
        {
            get
            {
                _dateCreated = setPropertyValue(_dateCreated, PropertyIds.RequestDateCreated);
                return _dateCreated;
            }
            set
            {
                _dateCreated = value;
            }
        }

        /// <summary>
        /// ApiMember reports DataType string for this TrimStringProperty wrapper, whereas the date
        /// wrappers above are reported as object.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestDescription")]
        [ApiMember(Name = "RequestDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue(_description, PropertyIds.RequestDescription);
                return _description;
            }
            set
            {
                _description = value;
            }
        }

        /// <summary>
        /// Unlike DateCompleted and DateCreated, this ApiMember sets no Verb, so the metadata does
        /// not mark it as GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestDueDate")]
        [ApiMember(Name = "RequestDueDate", DataType = "object", IsRequired = false)]
        public TrimDateTime DueDate
        {
            get
            {
                _dueDate = setPropertyValue(_dueDate, PropertyIds.RequestDueDate);
                return _dueDate;
            }
            set
            {
                _dueDate = value;
            }
        }

        /// <summary>
        /// EndDate, like DueDate, carries no Verb in its ApiMember.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestEndDate")]
        [ApiMember(Name = "RequestEndDate", DataType = "object", IsRequired = false)]
        public TrimDateTime EndDate
        {
            get
            {
                _endDate = setPropertyValue(_endDate, PropertyIds.RequestEndDate);
                return _endDate;
            }
            set
            {
                _endDate = value;
            }
        }

        /// <summary>
        /// Reported to API metadata as integer while held as TrimProperty&lt;int&gt;; its getter
        /// uses its own PropertyIds key like the others.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestFrequency")]
        [ApiMember(Name = "RequestFrequency", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Frequency
        {
            get
            {
                _frequency = setPropertyValue(_frequency, PropertyIds.RequestFrequency);
                return _frequency;
            }
            set
            {
                _frequency = value;
            }
        }

        /// <summary>
        /// ApiAllowableValues publishes the DateInterval enum members as the permitted strings for
        /// RequestFrequencyType, which is why ApiMember declares DataType string.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestFrequencyType")]
        [ApiAllowableValues("RequestFrequencyType", typeof(DateInterval))]
        [ApiMember(Name = "RequestFrequencyType", DataType = "string", IsRequired = false)]
        public TrimProperty<DateInterval> FrequencyType
        {
            get
            {
                _frequencyType = setPropertyValue(_frequencyType, PropertyIds.RequestFrequencyType);
                return _frequencyType;
            }
            set
            {
                _frequencyType = value;
            }
        }

        /// <summary>
        /// A TrimProperty&lt;bool&gt; reported as boolean and tied to GET; it has its own key
        /// separate from Status.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestIsComplete")]
        [ApiMember(Name = "RequestIsComplete", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsComplete
        {
            get
            {
                _isComplete = setPropertyValue(_isComplete, PropertyIds.RequestIsComplete);
                return _isComplete;
            }
            set
            {
                _isComplete = value;
            }
        }

        /// <summary>
        /// Auto-property with no backing field and no setPropertyValue call, so its getter returns
        /// exactly what was set or deserialized, or the default when nothing was sent.
        /// </summary>
        [DataMember(IsRequired = false, Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }

        /// <summary>
        /// Notes goes through setPropertyValue with PropertyIds.RequestNotes, while the
        /// neighbouring NotesUpdateType does not.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestNotes")]
        [ApiMember(Name = "RequestNotes", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Notes
        {
            get
            {
                _notes = setPropertyValue(_notes, PropertyIds.RequestNotes);
                return _notes;
            }
            set
            {
                _notes = value;
            }
        }

        /// <summary>
        /// Allowed string values come from the RequestPriority enum; there is no Verb, so it is not
        /// marked as GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestPriority")]
        [ApiAllowableValues("RequestPriority", typeof(RequestPriority))]
        [ApiMember(Name = "RequestPriority", DataType = "string", IsRequired = false)]
        public TrimProperty<RequestPriority> Priority
        {
            get
            {
                _priority = setPropertyValue(_priority, PropertyIds.RequestPriority);
                return _priority;
            }
            set
            {
                _priority = value;
            }
        }

        /// <summary>
        /// Record and ContentReference are both RecordRef but use different serialized names and
        /// different PropertyIds keys, so they are stored and refreshed separately.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestRecord")]
        [ApiMember(Name = "RequestRecord", DataType = "object", IsRequired = false, Verb = "GET")]
        public RecordRef Record
        {
            get
            {
                _record = setPropertyValue(_record, PropertyIds.RequestRecord);
                return _record;
            }
            set
            {
                _record = value;
            }
        }

        /// <summary>
        /// Requestor's ApiMember carries no Verb, unlike CurrentLocation and TransitLocation.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestRequestor")]
        [ApiMember(Name = "RequestRequestor", DataType = "object", IsRequired = false)]
        public LocationRef Requestor
        {
            get
            {
                _requestor = setPropertyValue(_requestor, PropertyIds.RequestRequestor);
                return _requestor;
            }
            set
            {
                _requestor = value;
            }
        }

        /// <summary>
        /// The serialized name repeats the word, RequestRequestType, because the Request prefix is
        /// added to a property name that already contains it; allowed values come from
        /// RequestTypes.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestRequestType")]
        [ApiAllowableValues("RequestRequestType", typeof(RequestTypes))]
        [ApiMember(Name = "RequestRequestType", DataType = "string", IsRequired = false)]
        public TrimProperty<RequestTypes> RequestType
        {
            get
            {
                _requestType = setPropertyValue(_requestType, PropertyIds.RequestRequestType);
                return _requestType;
            }
            set
            {
                _requestType = value;
            }
        }

        /// <summary>
        /// ServiceLocation's ApiMember has no Verb, unlike CurrentLocation.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestServiceLocation")]
        [ApiMember(Name = "RequestServiceLocation", DataType = "object", IsRequired = false)]
        public LocationRef ServiceLocation
        {
            get
            {
                _serviceLocation = setPropertyValue(_serviceLocation, PropertyIds.RequestServiceLocation);
                return _serviceLocation;
            }
            set
            {
                _serviceLocation = value;
            }
        }

        /// <summary>
        /// This is the only SpaceRef member here; it is reported as object and tied to GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestServiceSpace")]
        [ApiMember(Name = "RequestServiceSpace", DataType = "object", IsRequired = false, Verb = "GET")]
        public SpaceRef ServiceSpace
        {
            get
            {
                _serviceSpace = setPropertyValue(_serviceSpace, PropertyIds.RequestServiceSpace);
                return _serviceSpace;
            }
            set
            {
                _serviceSpace = value;
            }
        }

        /// <summary>
        /// Allowed strings come from the RequestStatus enum; with no Verb the metadata does not
        /// mark it as GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestStatus")]
        [ApiAllowableValues("RequestStatus", typeof(RequestStatus))]
        [ApiMember(Name = "RequestStatus", DataType = "string", IsRequired = false)]
        public TrimProperty<RequestStatus> Status
        {
            get
            {
                _status = setPropertyValue(_status, PropertyIds.RequestStatus);
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// StatusChangedDate is read through its own key, so reading or setting Status does not
        /// touch this field.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestStatusChangedDate")]
        [ApiMember(Name = "RequestStatusChangedDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime StatusChangedDate
        {
            get
            {
                _statusChangedDate = setPropertyValue(_statusChangedDate, PropertyIds.RequestStatusChangedDate);
                return _statusChangedDate;
            }
            set
            {
                _statusChangedDate = value;
            }
        }

        /// <summary>
        /// StatusDetails is a string wrapper with no Verb in its ApiMember.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestStatusDetails")]
        [ApiMember(Name = "RequestStatusDetails", DataType = "string", IsRequired = false)]
        public TrimStringProperty StatusDetails
        {
            get
            {
                _statusDetails = setPropertyValue(_statusDetails, PropertyIds.RequestStatusDetails);
                return _statusDetails;
            }
            set
            {
                _statusDetails = value;
            }
        }

        /// <summary>
        /// The text address is held separately from TransitLocation, each with its own field and
        /// key.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestTransitAddress")]
        [ApiMember(Name = "RequestTransitAddress", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty TransitAddress
        {
            get
            {
                _transitAddress = setPropertyValue(_transitAddress, PropertyIds.RequestTransitAddress);
                return _transitAddress;
            }
            set
            {
                _transitAddress = value;
            }
        }

        /// <summary>
        /// TransitLocation is serialized as RequestTransitLocation and reported as an object tied
        /// to GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestTransitLocation")]
        [ApiMember(Name = "RequestTransitLocation", DataType = "object", IsRequired = false, Verb = "GET")]
        public LocationRef TransitLocation
        {
            get
            {
                _transitLocation = setPropertyValue(_transitLocation, PropertyIds.RequestTransitLocation);
                return _transitLocation;
            }
            set
            {
                _transitLocation = value;
            }
        }

        /// <summary>
        /// The last wrapped property, reported as boolean and tied to GET.
        /// </summary>
        [DataMember(IsRequired = false, Name = "RequestViewable")]
        [ApiMember(Name = "RequestViewable", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Viewable
        {
            get
            {
                // Same write-back as the other getters, keyed by PropertyIds.RequestViewable.
                _viewable = setPropertyValue(_viewable, PropertyIds.RequestViewable);
                return _viewable;
            }
            set
            {
                _viewable = value;
            }
        }
    }
}
