using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// AgendaItemAttachment API Model Class implementation
	/// </summary>
    [Route("/AgendaItemAttachment", "POST")]
	[Api("Update a AgendaItemAttachment object.", BodyParameter = 0)]
    [DataContract]
    public class AgendaItemAttachment : TrimChildObject
    {
        /// <summary>
        /// AgendaItemAttachment derives from TrimChildObject, not TrimMainObject, and implements no
        /// access control interface, unlike the two classes above.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AgendaItemAttachment;
        }

        /// <summary>
        /// AgendaPrintStyle goes out as a string in the API help, with its allowed values taken
        /// from the AgendaPrintStyles enum, so adding an enum member widens what callers may send.
        /// </summary>
        TrimProperty<AgendaPrintStyles> _agendaPrintStyle;

        /// <summary>
        /// Gets or sets the value for the AgendaPrintStyle property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentAgendaPrintStyle")]
        [ApiAllowableValues("AgendaItemAttachmentAgendaPrintStyle", typeof(AgendaPrintStyles))]
        [ApiMember(Name = "AgendaItemAttachmentAgendaPrintStyle", DataType = "string", IsRequired = false)]
        public TrimProperty<AgendaPrintStyles> AgendaPrintStyle 
        { 
            get
            {
                _agendaPrintStyle = setPropertyValue(_agendaPrintStyle, PropertyIds.AgendaItemAttachmentAgendaPrintStyle);
                return _agendaPrintStyle;
            }
            set { _agendaPrintStyle = value;}
        }
        /// <summary>
        /// AttachedObject is a long paired with AttachedObjectType; read together, the type says
        /// which kind of object the number belongs to.
        /// </summary>
        TrimProperty<long> _attachedObject;

        /// <summary>
        /// Gets or sets the value for the AttachedObject property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentAttachedObject")]
        [ApiMember(Name = "AgendaItemAttachmentAttachedObject", DataType = "integer", IsRequired = false, Verb = "GET")]
        public TrimProperty<long> AttachedObject 
        { 
            get
            {
                _attachedObject = setPropertyValue(_attachedObject, PropertyIds.AgendaItemAttachmentAttachedObject);
                return _attachedObject;
            }
            set { _attachedObject = value;}
        }
        TrimProperty<BaseObjectTypes> _attachedObjectType;

        /// <summary>
        /// Gets or sets the value for the AttachedObjectType property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentAttachedObjectType")]
        [ApiAllowableValues("AgendaItemAttachmentAttachedObjectType", typeof(BaseObjectTypes))]
        [ApiMember(Name = "AgendaItemAttachmentAttachedObjectType", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimProperty<BaseObjectTypes> AttachedObjectType 
        { 
            get
            {
                _attachedObjectType = setPropertyValue(_attachedObjectType, PropertyIds.AgendaItemAttachmentAttachedObjectType);
                return _attachedObjectType;
            }
            set { _attachedObjectType = value;}
        }
        TrimStringProperty _description;

        /// <summary>
        /// Gets or sets the value for the Description property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentDescription")]
        [ApiMember(Name = "AgendaItemAttachmentDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description 
        { 
            get
            {
                _description = setPropertyValue(_description, PropertyIds.AgendaItemAttachmentDescription);
                return _description;
            }
            set { _description = value;}
        }
        LocationRef _location;

        /// <summary>
        /// Gets or sets the value for the Location property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentLocation")]
        [ApiMember(Name = "AgendaItemAttachmentLocation", DataType = "object", IsRequired = false)]
        public LocationRef Location 
        { 
            get
            {
                _location = setPropertyValue(_location, PropertyIds.AgendaItemAttachmentLocation);
                return _location;
            }
            set { _location = value;}
        }
                        TrimStringProperty _objectDetails;

        /// <summary>
        /// Gets or sets the value for the ObjectDetails property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentObjectDetails")]
        [ApiMember(Name = "AgendaItemAttachmentObjectDetails", DataType = "string", IsRequired = false, Verb = "GET")]
        public TrimStringProperty ObjectDetails 
        { 
            get
            {
                _objectDetails = setPropertyValue(_objectDetails, PropertyIds.AgendaItemAttachmentObjectDetails);
                return _objectDetails;
            }
            set { _objectDetails = value;}
        }
        RecordRef _record;

        /// <summary>
        /// Gets or sets the value for the Record property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentRecord")]
        [ApiMember(Name = "AgendaItemAttachmentRecord", DataType = "object", IsRequired = false)]
        public RecordRef Record 
        { 
            get
            {
                _record = setPropertyValue(_record, PropertyIds.AgendaItemAttachmentRecord);
                return _record;
            }
            set { _record = value;}
        }
        /// <summary>
        /// SequenceNumber is an int that callers may set, as its API help names no verb.
        /// </summary>
        TrimProperty<int> _sequenceNumber;

        /// <summary>
        /// Gets or sets the value for the SequenceNumber property of a AgendaItemAttachment
        /// </summary>
        [DataMember(Name = "AgendaItemAttachmentSequenceNumber")]
        [ApiMember(Name = "AgendaItemAttachmentSequenceNumber", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> SequenceNumber 
        { 
            get
            {
                _sequenceNumber = setPropertyValue(_sequenceNumber, PropertyIds.AgendaItemAttachmentSequenceNumber);
                return _sequenceNumber;
            }
            set { _sequenceNumber = value;}
        }
    }
}
