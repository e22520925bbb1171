/*
 * Describes an agenda item type attachment as a serializable child object with four values: print
 * style, attached object type, description and sequence number. Each getter sends its backing
 * field and PropertyIds key through setPropertyValue, keeps the returned value in the field and
 * then returns it; each setter stores the value directly. getTrimType returns
 * BaseObjectTypes.AgendaItemTypeAttachment.
 */
using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Under DataContract, only the four DataMember properties are serialized, and each is read
    /// through its getter.
    /// </summary>
    [DataContract]
// The AgendaItemTypeAttachment object defines how the agenda item type appears on an agenda.
	public class AgendaItemTypeAttachmentRef : TrimChildObject
	{
		/// <summary>
		/// Both enum-typed values are declared as strings in the API metadata. ApiAllowableValues
		/// limits them to the members of AgendaPrintStyles and BaseObjectTypes respectively.
		/// </summary>
		private TrimProperty<AgendaPrintStyles> _agendaPrintStyle;
		/// <summary>
		/// Unlike AgendaItemAttachmentRef, this class holds no attached object id, only its type.
		/// This is also the only property here marked Verb GET.
		/// </summary>
		private TrimProperty<BaseObjectTypes> _attachedObjectType;
		private TrimStringProperty _description;
		/// <summary>
		/// The sequence number is an int and, like the other three values, is declared optional in
		/// its ApiMember.
		/// </summary>
		private TrimProperty<int> _sequenceNumber;

        /// <summary>
        /// If it has properties, set type here
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        { return BaseObjectTypes.AgendaItemTypeAttachment; }	
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeAttachmentAgendaPrintStyle property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeAttachmentAgendaPrintStyle",  DataType="string", IsRequired=false)]
        [ServiceStack.ApiAllowableValues("AgendaItemTypeAttachmentAgendaPrintStyle", typeof (AgendaPrintStyles))]        
		[DataMember(Name="AgendaItemTypeAttachmentAgendaPrintStyle")]
		public TrimProperty<AgendaPrintStyles> AgendaPrintStyle { get { _agendaPrintStyle = this.setPropertyValue(_agendaPrintStyle, PropertyIds.AgendaItemTypeAttachmentAgendaPrintStyle); return  _agendaPrintStyle; } set { _agendaPrintStyle = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeAttachmentAttachedObjectType property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeAttachmentAttachedObjectType",  DataType="string", IsRequired=false, Verb="GET")]
        [ServiceStack.ApiAllowableValues("AgendaItemTypeAttachmentAttachedObjectType", typeof (BaseObjectTypes))]        
		[DataMember(Name="AgendaItemTypeAttachmentAttachedObjectType")]
		public TrimProperty<BaseObjectTypes> AttachedObjectType { get { _attachedObjectType = this.setPropertyValue(_attachedObjectType, PropertyIds.AgendaItemTypeAttachmentAttachedObjectType); return  _attachedObjectType; } set { _attachedObjectType = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeAttachmentDescription property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeAttachmentDescription",  DataType="string", IsRequired=false)]
		[DataMember(Name="AgendaItemTypeAttachmentDescription")]
		public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.AgendaItemTypeAttachmentDescription); return  _description; } set { _description = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemTypeAttachmentSequenceNumber property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemTypeAttachmentSequenceNumber",  DataType="integer", IsRequired=false)]
		[DataMember(Name="AgendaItemTypeAttachmentSequenceNumber")]
		public TrimProperty<int> SequenceNumber { get { _sequenceNumber = this.setPropertyValue(_sequenceNumber, PropertyIds.AgendaItemTypeAttachmentSequenceNumber); return  _sequenceNumber; } set { _sequenceNumber = value; } }
    }
}
