/*
 * Carries an agenda item type attachment as a ServiceStack request DTO that is accepted by POST on
 * /AgendaItemTypeAttachment. Under DataContract, only members marked DataMember are serialized,
 * each under a name that starts with the class name. Each property getter passes its backing field
 * and a PropertyIds key to the inherited setPropertyValue, then stores the result before returning
 * it. Setters write the field directly. getTrimType gives the base class this class's
 * BaseObjectTypes value.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Api("Update a AgendaItemTypeAttachment object.")]
	[Route("/AgendaItemTypeAttachment", "POST")]
	[DataContract]
    public class AgendaItemTypeAttachment : TrimChildObject
    {
        /// <summary>
        /// These fields are null until a setter or getter assigns them. Every read overwrites the
        /// field with the value returned by setPropertyValue, so a read changes state as well as
        /// returning the value.
        /// </summary>
        private TrimProperty<AgendaPrintStyles> _agendaPrintStyle;
        private TrimProperty<BaseObjectTypes> _attachedObjectType;
        private TrimStringProperty _description;
        private TrimProperty<int> _sequenceNumber;
        /// <summary>
        /// Each DTO in this model overrides this to return its own BaseObjectTypes member to the
        /// base class.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.AgendaItemTypeAttachment;
        }
		
        /// <summary>
        /// The enum value is documented as a string. ApiAllowableValues publishes the
        /// AgendaPrintStyles names as the permitted values in the ServiceStack metadata.
        /// </summary>
        [DataMember(Name = "AgendaItemTypeAttachmentAgendaPrintStyle")]
		[ApiMember(Name="AgendaItemTypeAttachmentAgendaPrintStyle", DataType = "string", IsRequired = false)]
        [ApiAllowableValues("AgendaItemTypeAttachmentAgendaPrintStyle", typeof(AgendaPrintStyles))]
        public TrimProperty<AgendaPrintStyles> AgendaPrintStyle
        {
            get
            {
                // The result is written back to the field so that the next read passes
                // setPropertyValue the value it returned last time.
                _agendaPrintStyle = setPropertyValue<TrimProperty<AgendaPrintStyles>>(_agendaPrintStyle, PropertyIds.AgendaItemTypeAttachmentAgendaPrintStyle);
                return _agendaPrintStyle;
            }
            set { _agendaPrintStyle = value; }	
        }
        /// <summary>
        /// Verb="GET" limits this member's documentation to GET, although the class route accepts
        /// only POST.
        /// </summary>
        [DataMember(Name = "AgendaItemTypeAttachmentAttachedObjectType")]
		[ApiMember(Name="AgendaItemTypeAttachmentAttachedObjectType", DataType = "string", IsRequired = false, Verb="GET")]
        [ApiAllowableValues("AgendaItemTypeAttachmentAttachedObjectType", typeof(BaseObjectTypes))]
        public TrimProperty<BaseObjectTypes> AttachedObjectType
        {
            get
            {
                _attachedObjectType = setPropertyValue<TrimProperty<BaseObjectTypes>>(_attachedObjectType, PropertyIds.AgendaItemTypeAttachmentAttachedObjectType);
                return _attachedObjectType;
            }
            set { _attachedObjectType = value; }	
        }
        [DataMember(Name = "AgendaItemTypeAttachmentDescription")]
		[ApiMember(Name="AgendaItemTypeAttachmentDescription", DataType = "string", IsRequired = false)]
        public TrimStringProperty Description
        {
            get
            {
                _description = setPropertyValue<TrimStringProperty>(_description, PropertyIds.AgendaItemTypeAttachmentDescription);
                return _description;
            }
            set { _description = value; }	
        }
        /// <summary>
        /// The value is documented as an integer, but what is serialized under this name is the
        /// TrimProperty&lt;int&gt; wrapper.
        /// </summary>
        [DataMember(Name = "AgendaItemTypeAttachmentSequenceNumber")]
		[ApiMember(Name="AgendaItemTypeAttachmentSequenceNumber", DataType = "integer", IsRequired = false)]
        public TrimProperty<int> SequenceNumber
        {
            get
            {
                _sequenceNumber = setPropertyValue<TrimProperty<int>>(_sequenceNumber, PropertyIds.AgendaItemTypeAttachmentSequenceNumber);
                return _sequenceNumber;
            }
            set { _sequenceNumber = value; }	
        }
    }
}
