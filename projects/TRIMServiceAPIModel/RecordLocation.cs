/*
 * Describes a record location as a ServiceStack request body posted to /RecordLocation. Each value
 * sits in a typed wrapper field and is exposed as a property whose wire name carries a
 * RecordLocation prefix. Reading any wrapped property passes its backing field and that property's
 * PropertyIds entry to the inherited setPropertyValue, stores the result in the same field and
 * returns it, so the field both feeds and receives that call. Setters write the field directly, so
 * a value assigned by a caller or a deserializer is what setPropertyValue sees on the next read.
 * NotesUpdateType is a plain auto-property outside this scheme.
 */
using System.Runtime.Serialization;
using IXVEVO.GARROLOR.ServiceModel.Messages;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// The route binds POST /RecordLocation to this type. Because the class is a DataContract, only
    /// members marked DataMember take part in serialization, under the Name given in each
    /// attribute.
    /// </summary>
    [Route("/RecordLocation", Verbs = "POST")]
    [ApiAttribute("Update a RecordLocation object.", BodyParameter = 0)]
    [DataContract]
    public class RecordLocation : TrimChildObject
    {
        // simple properties
        TrimStringProperty _comments;
        /// <summary>
        /// Date fields are typed TrimDateTime, and the reference fields (location, organization,
        /// space) use their own Ref types. The API documents both kinds with DataType object rather
        /// than string.
        /// </summary>
        TrimDateTime _dueDate;
        TrimStringProperty _email;
        TrimStringProperty _faxNo;
        TrimDateTime _fromDateTime;
        TrimStringProperty _idNumber;
        /// <summary>
        /// Flags are wrapped in TrimProperty&lt;bool&gt; instead of bool, so they go through the
        /// same setPropertyValue path as the strings.
        /// </summary>
        TrimProperty<bool> _isComplete;
        TrimProperty<bool> _isOverdue;
        TrimProperty<bool> _isPrimaryContact;
        TrimDateTime _latestDateTime;
        LocationRef _location;
        TrimStringProperty _mobileNo;
        TrimStringProperty _name;
        LocationRef _organization;
        TrimStringProperty _originalName;
        TrimStringProperty _pAddress;
        TrimStringProperty _phoneNumber;
        TrimDateTime _returnDateTime;
        TrimStringProperty _sAddress;
        SpaceRef _space;
        /// <summary>
        /// Each of the three enum-typed fields has an ApiAllowableValues attribute on its property,
        /// which publishes the members of RecLocSubTypes, ContactType or RecordLocationType as the
        /// accepted string values.
        /// </summary>
        TrimProperty<RecLocSubTypes> _status;
        TrimProperty<ContactType> _typeOfContact;
        TrimProperty<RecordLocationType> _typeOfRecordLocation;
        TrimStringProperty _webPage;

        /// <summary>
        /// Supplies BaseObjectTypes.RecordLocation to the base class through the protected hook. It
        /// reads no state and returns the same constant on every call.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordLocation;
        }

        /// <summary>
        /// This auto-property has no backing field and is never passed through setPropertyValue, so
        /// whatever is deserialized is returned unchanged. Its wire name also lacks the
        /// RecordLocation prefix that every other member here carries.
        /// </summary>
        [DataMember(Name = "NotesUpdateType")]
        [ApiAllowableValues("NotesUpdateType", typeof(NotesUpdateType))]
        [ApiMember(Name = "NotesUpdateType", DataType = "string", IsRequired = false)]
        public TrimProperty<NotesUpdateType> NotesUpdateType { get; set; }


        /// <summary>
        /// The DataMember name, not the C# name Comments, is the JSON key, so a body with
        /// RecordLocationComments fills this property. Renaming the C# property leaves the wire
        /// format as it is, while changing the Name string changes the key clients must send.
        /// </summary>
        [DataMember(Name = "RecordLocationComments")]
        [ApiMember(Name = "RecordLocationComments", DataType = "string", IsRequired = false)]
 

            public TrimStringProperty Comments 
        { 
            
            // The getter is not a plain read: it overwrites _comments with what setPropertyValue
            // returns. A second read therefore passes in whatever the first read stored.
            get
            {
                _comments = setPropertyValue(_comments, PropertyIds.RecordLocationComments);
                return _comments;
            }
            // Stores the value without calling setPropertyValue. The value first meets that call
            // on the next read of Comments.
            set { _comments = value; }
 }
        [DataMember(Name = "RecordLocationDueDate")]
        [ApiMember(Name = "RecordLocationDueDate", DataType = "object", IsRequired = false)]

            public TrimDateTime DueDate 
        { 
            
            get
            {
                // Each getter must pass its own PropertyIds member. A getter copied without
                // changing the id would pair this field with another property's id.
                _dueDate = setPropertyValue(_dueDate, PropertyIds.RecordLocationDueDate);
                return _dueDate;
            }
            // A TrimDateTime assigned here is kept as is until DueDate is next read.
            set { _dueDate = value; }
 }
        /// <summary>
        /// Verb = GET ties this member's API documentation to the GET verb. The same setting recurs
        /// on the contact, address, name, Space and Status members below, while the date members,
        /// the flags, Location and TypeOfContact carry no Verb.
        /// </summary>
        [DataMember(Name = "RecordLocationEmail")]
        [ApiMember(Name = "RecordLocationEmail", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty Email 
        { 
            
            get
            {
                _email = setPropertyValue(_email, PropertyIds.RecordLocationEmail);
                return _email;
            }
            set { _email = value; }
 }
        [DataMember(Name = "RecordLocationFaxNo")]
        [ApiMember(Name = "RecordLocationFaxNo", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty FaxNo 
        { 
            
            get
            {
                // Same read pattern, keyed by PropertyIds.RecordLocationFaxNo; the result replaces
                // _faxNo before it is returned.
                _faxNo = setPropertyValue(_faxNo, PropertyIds.RecordLocationFaxNo);
                return _faxNo;
            }
            set { _faxNo = value; }
 }
        [DataMember(Name = "RecordLocationFromDateTime")]
        [ApiMember(Name = "RecordLocationFromDateTime", DataType = "object", IsRequired = false)]

            public TrimDateTime FromDateTime 
        { 
            
            get
            {
                // FromDateTime, LatestDateTime, ReturnDateTime and DueDate are separate
                // TrimDateTime fields with separate ids, so setting one leaves the others
                // untouched.
                _fromDateTime = setPropertyValue(_fromDateTime, PropertyIds.RecordLocationFromDateTime);
                return _fromDateTime;
            }
            set { _fromDateTime = value; }
 }
        [DataMember(Name = "RecordLocationIdNumber")]
        [ApiMember(Name = "RecordLocationIdNumber", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty IdNumber 
        { 
            
            get
            {
                _idNumber = setPropertyValue(_idNumber, PropertyIds.RecordLocationIdNumber);
                return _idNumber;
            }
            set { _idNumber = value; }
 }
        /// <summary>
        /// IsComplete, IsOverdue and IsPrimaryContact are documented as boolean but travel as
        /// TrimProperty&lt;bool&gt;, so their serialized shape is whatever that wrapper produces
        /// rather than a bare true or false.
        /// </summary>
        [DataMember(Name = "RecordLocationIsComplete")]
        [ApiMember(Name = "RecordLocationIsComplete", DataType = "boolean", IsRequired = false)]

            public TrimProperty<bool> IsComplete 
        { 
            
            get
            {
                _isComplete = setPropertyValue(_isComplete, PropertyIds.RecordLocationIsComplete);
                return _isComplete;
            }
            set { _isComplete = value; }
 }
        [DataMember(Name = "RecordLocationIsOverdue")]
        [ApiMember(Name = "RecordLocationIsOverdue", DataType = "boolean", IsRequired = false)]

            public TrimProperty<bool> IsOverdue 
        { 
            
            get
            {
                _isOverdue = setPropertyValue(_isOverdue, PropertyIds.RecordLocationIsOverdue);
                return _isOverdue;
            }
            set { _isOverdue = value; }
 }
        [DataMember(Name = "RecordLocationIsPrimaryContact")]
        [ApiMember(Name = "RecordLocationIsPrimaryContact", DataType = "boolean", IsRequired = false)]

            public TrimProperty<bool> IsPrimaryContact 
        { 
            
            get
            {
                // Overwrites _isPrimaryContact with the result of setPropertyValue for
                // RecordLocationIsPrimaryContact on every read.
                _isPrimaryContact = setPropertyValue(_isPrimaryContact, PropertyIds.RecordLocationIsPrimaryContact);
                return _isPrimaryContact;
            }
            set { _isPrimaryContact = value; }
 }
        [DataMember(Name = "RecordLocationLatestDateTime")]
        [ApiMember(Name = "RecordLocationLatestDateTime", DataType = "object", IsRequired = false)]

            public TrimDateTime LatestDateTime 
        { 
            
            get
            {
                _latestDateTime = setPropertyValue(_latestDateTime, PropertyIds.RecordLocationLatestDateTime);
                return _latestDateTime;
            }
            set { _latestDateTime = value; }
 }
        /// <summary>
        /// Location and Organization share the LocationRef type, so only the PropertyIds argument
        /// and the DataMember name tell them apart. Swapping either one would cross the two values.
        /// </summary>
        [DataMember(Name = "RecordLocationLocation")]
        [ApiMember(Name = "RecordLocationLocation", DataType = "object", IsRequired = false)]

            public LocationRef Location 
        { 
            
            get
            {
                _location = setPropertyValue(_location, PropertyIds.RecordLocationLocation);
                return _location;
            }
            set { _location = value; }
 }
        [DataMember(Name = "RecordLocationMobileNo")]
        [ApiMember(Name = "RecordLocationMobileNo", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty MobileNo 
        { 
            
            get
            {
                _mobileNo = setPropertyValue(_mobileNo, PropertyIds.RecordLocationMobileNo);
                return _mobileNo;
            }
            set { _mobileNo = value; }
 }
        /// <summary>
        /// Name and OriginalName are separate fields with separate ids; neither getter touches the
        /// other's field.
        /// </summary>
        [DataMember(Name = "RecordLocationName")]
        [ApiMember(Name = "RecordLocationName", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty Name 
        { 
            
            get
            {
                _name = setPropertyValue(_name, PropertyIds.RecordLocationName);
                return _name;
            }
            set { _name = value; }
 }
        [DataMember(Name = "RecordLocationOrganization")]
        [ApiMember(Name = "RecordLocationOrganization", DataType = "object", IsRequired = false, Verb = "GET")]

            public LocationRef Organization 
        { 
            
            get
            {
                _organization = setPropertyValue(_organization, PropertyIds.RecordLocationOrganization);
                return _organization;
            }
            set { _organization = value; }
 }
        [DataMember(Name = "RecordLocationOriginalName")]
        [ApiMember(Name = "RecordLocationOriginalName", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty OriginalName 
        { 
            
            get
            {
                _originalName = setPropertyValue(_originalName, PropertyIds.RecordLocationOriginalName);
                return _originalName;
            }
            set { _originalName = value; }
 }
        [DataMember(Name = "RecordLocationPAddress")]
        [ApiMember(Name = "RecordLocationPAddress", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty PAddress 
        { 
            
            get
            {
                // PAddress and SAddress follow the same pattern with their own ids. The API
                // documents both as strings for GET.
                _pAddress = setPropertyValue(_pAddress, PropertyIds.RecordLocationPAddress);
                return _pAddress;
            }
            set { _pAddress = value; }
 }
        [DataMember(Name = "RecordLocationPhoneNumber")]
        [ApiMember(Name = "RecordLocationPhoneNumber", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty PhoneNumber 
        { 
            
            get
            {
                _phoneNumber = setPropertyValue(_phoneNumber, PropertyIds.RecordLocationPhoneNumber);
                return _phoneNumber;
            }
            set { _phoneNumber = value; }
 }
        [DataMember(Name = "RecordLocationReturnDateTime")]
        [ApiMember(Name = "RecordLocationReturnDateTime", DataType = "object", IsRequired = false)]

            public TrimDateTime ReturnDateTime 
        { 
            
            get
            {
                _returnDateTime = setPropertyValue(_returnDateTime, PropertyIds.RecordLocationReturnDateTime);
                return _returnDateTime;
            }
            set { _returnDateTime = value; }
 }
        [DataMember(Name = "RecordLocationSAddress")]
        [ApiMember(Name = "RecordLocationSAddress", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty SAddress 
        { 
            
            get
            {
                _sAddress = setPropertyValue(_sAddress, PropertyIds.RecordLocationSAddress);
                return _sAddress;
            }
            set { _sAddress = value; }
 }
        /// <summary>
        /// Space is the only SpaceRef member and is documented as an object for GET.
        /// </summary>
        [DataMember(Name = "RecordLocationSpace")]
        [ApiMember(Name = "RecordLocationSpace", DataType = "object", IsRequired = false, Verb = "GET")]

            public SpaceRef Space 
        { 
            
            get
            {
                _space = setPropertyValue(_space, PropertyIds.RecordLocationSpace);
                return _space;
            }
            set { _space = value; }
 }
        /// <summary>
        /// The allowable values come from RecLocSubTypes even though the member is named Status.
        /// The published list changes whenever that enum does.
        /// </summary>
        [DataMember(Name = "RecordLocationStatus")]
        [ApiAllowableValues("RecordLocationStatus", typeof(RecLocSubTypes))]
        [ApiMember(Name = "RecordLocationStatus", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimProperty<RecLocSubTypes> Status 
        { 
            
            get
            {
                _status = setPropertyValue(_status, PropertyIds.RecordLocationStatus);
                return _status;
            }
            set { _status = value; }
 }
        /// <summary>
        /// TypeOfContact is the only enum member here without Verb = GET on its ApiMember.
        /// </summary>
        [DataMember(Name = "RecordLocationTypeOfContact")]
        [ApiAllowableValues("RecordLocationTypeOfContact", typeof(ContactType))]
        [ApiMember(Name = "RecordLocationTypeOfContact", DataType = "string", IsRequired = false)]

            public TrimProperty<ContactType> TypeOfContact 
        { 
            
            get
            {
                _typeOfContact = setPropertyValue(_typeOfContact, PropertyIds.RecordLocationTypeOfContact);
                return _typeOfContact;
            }
            set { _typeOfContact = value; }
 }
        [DataMember(Name = "RecordLocationTypeOfRecordLocation")]
        [ApiAllowableValues("RecordLocationTypeOfRecordLocation", typeof(RecordLocationType))]
        [ApiMember(Name = "RecordLocationTypeOfRecordLocation", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimProperty<RecordLocationType> TypeOfRecordLocation 
        { 
            
            get
            {
                _typeOfRecordLocation = setPropertyValue(_typeOfRecordLocation, PropertyIds.RecordLocationTypeOfRecordLocation);
                return _typeOfRecordLocation;
            }
            set { _typeOfRecordLocation = value; }
 }
        /// <summary>
        /// Last of the wrapped properties. A new one needs four things: a backing field, a
        /// PropertyIds member, a getter that reassigns the field from setPropertyValue, and a
        /// DataMember name so it appears on the wire.
        /// </summary>
        [DataMember(Name = "RecordLocationWebPage")]
        [ApiMember(Name = "RecordLocationWebPage", DataType = "string", IsRequired = false, Verb = "GET")]

            public TrimStringProperty WebPage 
        { 
            
            get
            {
                _webPage = setPropertyValue(_webPage, PropertyIds.RecordLocationWebPage);
                return _webPage;
            }
            // As with every setter in this class, the value is stored directly and only passes
            // through setPropertyValue on the next get.
            set { _webPage = value; }
 }

    }
}
