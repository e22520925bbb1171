/*
 * Represents a server-side Request object as a data-contract class, with one lazily refreshed
 * wrapper per request property. Each property getter passes its backing field and a PropertyIds
 * value to the inherited setPropertyValue, stores what comes back in the same field, and returns
 * it. Each setter stores the given wrapper directly, and the next read feeds that wrapper into
 * setPropertyValue. DataMember names set the serialized keys, and ApiMember and ApiAllowableValues
 * attributes describe each member and its enum choices to ServiceStack. getTrimType reports the
 * Request object type to the base class.
 */
namespace IXVEVO.GARROLOR.ServiceModel
{
    #region Using Directives

    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.Serialization;

    using ServiceStack;

    #endregion

    /// <summary>
    ///   This object contains the properties that are available on a TRIM Request Object.
    /// 
    ///   When making a request to the server you specify the properties you desire:
    ///   e.g.     http://servername/trim/Request/12345?properties=RequestDateCreated,RequestDescription
    ///   
    ///   If no properties are specified the request will default to returning the 
    ///   URI, DateCreated and Title values.
    ///   
    ///   Make sure when specifying properties that you precede them each with 
    ///   <b>Request</b>
    /// </summary>
    /// <preliminary/>
    [DataContract]
    public class RequestRef : TrimMainObjectRef
    {
        /// <summary>
        /// The sixteen backing fields start out null. Each one is touched only by its own
        /// property's getter and setter, so a value set on one property never reaches another.
        /// </summary>
        private TrimDateTime _dateCompleted;
        private TrimDateTime _dateCreated;
        private TrimStringProperty _description;
        private TrimDateTime _dueDate;
        private TrimDateTime _endDate;
        /// <summary>
        /// Frequency is a plain integer with no unit of its own; FrequencyType, of type
        /// DateInterval, supplies the unit it is counted in.
        /// </summary>
        private TrimProperty<int> _frequency;
        private TrimProperty<DateInterval> _frequencyType;
        private TrimProperty<bool> _isComplete;
        private TrimStringProperty _notes;
        private TrimProperty<RequestPriority> _priority;
        private TrimProperty<RequestTypes> _requestType;
        private TrimProperty<RequestStatus> _status;
        private TrimDateTime _statusChangedDate;
        private TrimStringProperty _statusDetails;
        private TrimStringProperty _transitAddress;
        private TrimProperty<bool> _viewable;

        /// <summary>
        /// Names BaseObjectTypes.Request as this object's type. Every PropertyIds value the getters
        /// below pass in carries the matching Request prefix.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.Request;
        }

        /// <summary>
        ///   Date copy of the request was completed
        /// </summary>
        [DataMember(Name = "RequestDateCompleted")]
        [ApiMember(Name = "RequestDateCompleted", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateCompleted
        {
            // The getter writes setPropertyValue's result back into _dateCompleted before
            // returning it. That makes every later read pass in the instance returned last time;
            // without the write-back, the field would keep whatever it held before.
            get
            {
                _dateCompleted = this.setPropertyValue<TrimDateTime>(_dateCompleted, PropertyIds.RequestDateCompleted);
                return _dateCompleted;
            }
            // The setter stores the wrapper as given, without calling setPropertyValue. That call
            // happens on the next read of DateCompleted.
            set { _dateCompleted = value; }
        }

        /// <summary>
        ///   Date the request was created
        /// </summary>
        [DataMember(Name = "RequestDateCreated")]
        [ApiMember(Name = "RequestDateCreated", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime DateCreated
        {
            // Like DateCompleted, this member's ApiMember metadata lists only the GET verb. The
            // same holds for Description, IsComplete, Notes, StatusChangedDate, TransitAddress and
            // Viewable.
            get
            {
                _dateCreated = this.setPropertyValue<TrimDateTime>(_dateCreated, PropertyIds.RequestDateCreated);
                return _dateCreated;
            }
            set { _dateCreated = value; }
        }

        /// <summary>
        ///   Description of the request
        /// </summary>
        [DataMember(Name = "RequestDescription")]
        [ApiMember(Name = "RequestDescription", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Description
        {
            get
            {
                _description = this.setPropertyValue<TrimStringProperty>(_description, PropertyIds.RequestDescription);
                return _description;
            }
            set { _description = value; }
        }

        /// <summary>
        ///   Date the request is due to be completed
        /// </summary>
        [DataMember(Name = "RequestDueDate")]
        [ApiMember(Name = "RequestDueDate", DataType = "object", IsRequired = false)]
        public TrimDateTime DueDate
        {
            // DueDate's ApiMember has no Verb restriction. The same holds for EndDate, Frequency,
            // FrequencyType, Priority, RequestType, Status and StatusDetails.
            get
            {
                _dueDate = this.setPropertyValue<TrimDateTime>(_dueDate, PropertyIds.RequestDueDate);
                return _dueDate;
            }
            set { _dueDate = value; }
        }

        /// <summary>
        ///   End of date period  (relevant of &apos;repeating&apos; requests)
        /// </summary>
        [DataMember(Name = "RequestEndDate")]
        [ApiMember(Name = "RequestEndDate", DataType = "object", IsRequired = false)]
        public TrimDateTime EndDate
        {
            get
            {
                // Follows the same read-and-store pattern as the other getters, keyed by
                // PropertyIds.RequestEndDate.
                _endDate = this.setPropertyValue<TrimDateTime>(_endDate, PropertyIds.RequestEndDate);
                return _endDate;
            }
            set { _endDate = value; }
        }

        /// <summary>
        ///   Repetition frequency
        /// </summary>
        [DataMember(Name = "RequestFrequency")]
        [ApiMember(Name = "RequestFrequency", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> Frequency
        {
            get
            {
                // Each read replaces _frequency with setPropertyValue's result, so a value
                // assigned through the setter is passed in as the field's state on the next read.
                _frequency = this.setPropertyValue<TrimProperty<int>>(_frequency, PropertyIds.RequestFrequency);
                return _frequency;
            }
            set { _frequency = value; }
        }

        /// <summary>
        ///   Repetition frequency type
        /// </summary>
        [DataMember(Name = "RequestFrequencyType")]
        [ApiMember(Name = "RequestFrequencyType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("RequestFrequencyType", typeof(DateInterval))]
        public TrimProperty<DateInterval> FrequencyType
        {
            get
            {
                // The statement wraps across two lines but has the same shape as the others. Its
                // allowable values come from the DateInterval enum named in the attribute above.
                _frequencyType =
                    this.setPropertyValue<TrimProperty<DateInterval>>(_frequencyType, PropertyIds.RequestFrequencyType);

                return _frequencyType;
            }
            set { _frequencyType = value; }
        }

        /// <summary>
        ///   Whether the request is complete or not
        /// </summary>
        [DataMember(Name = "RequestIsComplete")]
        [ApiMember(Name = "RequestIsComplete", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> IsComplete
        {
            get
            {
                // IsComplete is a boolean wrapper whose metadata lists only GET. Its value comes
                // through setPropertyValue like every other property here.
                _isComplete = this.setPropertyValue<TrimProperty<bool>>(_isComplete, PropertyIds.RequestIsComplete);
                return _isComplete;
            }
            set { _isComplete = value; }
        }

        /// <summary>
        ///   Notes about the request
        /// </summary>
        [DataMember(Name = "RequestNotes")]
        [ApiMember(Name = "RequestNotes", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty Notes
        {
            get
            {
                // Notes and Description are both string wrappers with their own fields and
                // PropertyIds values. Reading one never changes the other.
                _notes = this.setPropertyValue<TrimStringProperty>(_notes, PropertyIds.RequestNotes);
                return _notes;
            }
            set { _notes = value; }
        }

        /// <summary>
        ///   Priority of the request
        /// </summary>
        [DataMember(Name = "RequestPriority")]
        [ApiMember(Name = "RequestPriority", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("RequestPriority", typeof(RequestPriority))]
        public TrimProperty<RequestPriority> Priority
        {
            get
            {
                // Trace: after Priority is set to wrapper p, a read calls setPropertyValue(p,
                // PropertyIds.RequestPriority), stores the result r in _priority and returns r. A
                // second read then passes in r, not p.
                _priority = this.setPropertyValue<TrimProperty<RequestPriority>>(_priority, PropertyIds.RequestPriority);
                return _priority;
            }
            set { _priority = value; }
        }

        /// <summary>
        ///   Request Type
        /// </summary>
        [DataMember(Name = "RequestRequestType")]
        [ApiMember(Name = "RequestRequestType", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("RequestRequestType", typeof(RequestTypes))]
        public TrimProperty<RequestTypes> RequestType
        {
            // The property is named RequestType, but its serialized and API name is
            // RequestRequestType. That is because every key in this class is the Request prefix
            // plus the property name.
            get
            {
                _requestType = this.setPropertyValue<TrimProperty<RequestTypes>>(_requestType, PropertyIds.RequestRequestType);
                return _requestType;
            }
            set { _requestType = value; }
        }

        /// <summary>
        ///   Status of the request (e.g.. Active, Inactive)
        /// </summary>
        [DataMember(Name = "RequestStatus")]
        [ApiMember(Name = "RequestStatus", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("RequestStatus", typeof(RequestStatus))]
        public TrimProperty<RequestStatus> Status
        {
            get
            {
                // Status allows only the values of the RequestStatus enum, as declared by
                // ApiAllowableValues. The stored wrapper is refreshed through setPropertyValue on
                // every read.
                _status = this.setPropertyValue<TrimProperty<RequestStatus>>(_status, PropertyIds.RequestStatus);
                return _status;
            }
            set { _status = value; }
        }

        /// <summary>
        ///   Date the status of the request changed
        /// </summary>
        [DataMember(Name = "RequestStatusChangedDate")]
        [ApiMember(Name = "RequestStatusChangedDate", DataType = "object", IsRequired = false, Verb = "GET")]
        public TrimDateTime StatusChangedDate
        {
            get
            {
                // StatusChangedDate is a separate field from Status. Setting Status does not
                // update it here.
                _statusChangedDate = this.setPropertyValue<TrimDateTime>(_statusChangedDate, PropertyIds.RequestStatusChangedDate);
                return _statusChangedDate;
            }
            set { _statusChangedDate = value; }
        }

        /// <summary>
        ///   Status Details
        /// </summary>
        [DataMember(Name = "RequestStatusDetails")]
        [ApiMember(Name = "RequestStatusDetails", DataType = "string", IsRequired = false)]
        public TrimStringProperty StatusDetails
        {
            get
            {
                // Reads PropertyIds.RequestStatusDetails into its own string wrapper field,
                // independent of _status.
                _statusDetails = this.setPropertyValue<TrimStringProperty>(_statusDetails, PropertyIds.RequestStatusDetails);
                return _statusDetails;
            }
            set { _statusDetails = value; }
        }

        /// <summary>
        ///   Transit Address
        /// </summary>
        [DataMember(Name = "RequestTransitAddress")]
        [ApiMember(Name = "RequestTransitAddress", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty TransitAddress
        {
            get
            {
                // Same write-back pattern, keyed by PropertyIds.RequestTransitAddress. The result
                // replaces _transitAddress before it is returned.
                _transitAddress = this.setPropertyValue<TrimStringProperty>(_transitAddress, PropertyIds.RequestTransitAddress);
                return _transitAddress;
            }
            set { _transitAddress = value; }
        }

        /// <summary>
        ///   Viewed by the Record Owner?
        /// </summary>
        [DataMember(Name = "RequestViewable")]
        [ApiMember(Name = "RequestViewable", DataType = "boolean", IsRequired = false, Verb = "GET")]
        public TrimProperty<bool> Viewable
        {
            get
            {
                // The last getter follows the same sequence of passing in the current field,
                // storing the result and returning it, for the boolean Viewable property.
                _viewable = this.setPropertyValue<TrimProperty<bool>>(_viewable, PropertyIds.RequestViewable);
                return _viewable;
            }
            // Assigning null here clears the field, and the next read passes null into
            // setPropertyValue.
            set { _viewable = value; }
        }
    }
}
