/*
 * Describes one agenda item attachment as a serializable child object: six private fields back six
 * public properties, each exposed under a data member name prefixed with AgendaItemAttachment.
 * Every getter passes its field and a PropertyIds key through setPropertyValue, stores the result
 * back in the field and then returns it. Every setter stores the value as given, so a value
 * assigned and then read passes through that call again. getTrimType returns
 * BaseObjectTypes.AgendaItemAttachment as this class's type.
 */
using System.Runtime.Serialization;
namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// DataContract makes serialization opt-in, so only the DataMember properties are written and
    /// the private fields stay out of the payload. Writing each property runs its getter, and with
    /// it setPropertyValue.
    /// </summary>
    [DataContract]
// The AgendaItemAttachment object defines a list of the items an agenda should include.
	public class AgendaItemAttachmentRef : TrimChildObject
	{
		/// <summary>
		/// Print style is typed by the AgendaPrintStyles enum. Its ApiAllowableValues attribute
		/// lists that enum's members as the accepted values, while the API metadata declares the
		/// value a string.
		/// </summary>
		private TrimProperty<AgendaPrintStyles> _agendaPrintStyle;
		/// <summary>
		/// The attached object is held as a long, while the type of the object it refers to is held
		/// separately in the next field as a BaseObjectTypes value.
		/// </summary>
		private TrimProperty<long> _attachedObject;
		private TrimProperty<BaseObjectTypes> _attachedObjectType;
		private TrimStringProperty _description;
		/// <summary>
		/// ObjectDetails, AttachedObject and AttachedObjectType are the three properties marked
		/// with Verb GET in their API metadata; Description, print style and sequence number carry
		/// no verb.
		/// </summary>
		private TrimStringProperty _objectDetails;
		private TrimProperty<int> _sequenceNumber;

        /// <summary>
        /// If it has properties, set type here
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        { return BaseObjectTypes.AgendaItemAttachment; }	
		
		/// <summary>
		/// Sets/gets the AgendaItemAttachmentAgendaPrintStyle property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemAttachmentAgendaPrintStyle",  DataType="string", IsRequired=false)]
        [ServiceStack.ApiAllowableValues("AgendaItemAttachmentAgendaPrintStyle", typeof (AgendaPrintStyles))]        
		[DataMember(Name="AgendaItemAttachmentAgendaPrintStyle")]
		public TrimProperty<AgendaPrintStyles> AgendaPrintStyle { get { _agendaPrintStyle = this.setPropertyValue(_agendaPrintStyle, PropertyIds.AgendaItemAttachmentAgendaPrintStyle); return  _agendaPrintStyle; } set { _agendaPrintStyle = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemAttachmentAttachedObject property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemAttachmentAttachedObject",  DataType="integer", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemAttachmentAttachedObject")]
		public TrimProperty<long> AttachedObject { get { _attachedObject = this.setPropertyValue(_attachedObject, PropertyIds.AgendaItemAttachmentAttachedObject); return  _attachedObject; } set { _attachedObject = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemAttachmentAttachedObjectType property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemAttachmentAttachedObjectType",  DataType="string", IsRequired=false, Verb="GET")]
        [ServiceStack.ApiAllowableValues("AgendaItemAttachmentAttachedObjectType", typeof (BaseObjectTypes))]        
		[DataMember(Name="AgendaItemAttachmentAttachedObjectType")]
		public TrimProperty<BaseObjectTypes> AttachedObjectType { get { _attachedObjectType = this.setPropertyValue(_attachedObjectType, PropertyIds.AgendaItemAttachmentAttachedObjectType); return  _attachedObjectType; } set { _attachedObjectType = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemAttachmentDescription property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemAttachmentDescription",  DataType="string", IsRequired=false)]
		[DataMember(Name="AgendaItemAttachmentDescription")]
		public TrimStringProperty Description { get { _description = this.setPropertyValue(_description, PropertyIds.AgendaItemAttachmentDescription); return  _description; } set { _description = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemAttachmentObjectDetails property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemAttachmentObjectDetails",  DataType="string", IsRequired=false, Verb="GET")]
		[DataMember(Name="AgendaItemAttachmentObjectDetails")]
		public TrimStringProperty ObjectDetails { get { _objectDetails = this.setPropertyValue(_objectDetails, PropertyIds.AgendaItemAttachmentObjectDetails); return  _objectDetails; } set { _objectDetails = value; } }
		
		/// <summary>
		/// Sets/gets the AgendaItemAttachmentSequenceNumber property value
		/// </summary>
		[ServiceStack.ApiMember(Name="AgendaItemAttachmentSequenceNumber",  DataType="integer", IsRequired=false)]
		[DataMember(Name="AgendaItemAttachmentSequenceNumber")]
		public TrimProperty<int> SequenceNumber { get { _sequenceNumber = this.setPropertyValue(_sequenceNumber, PropertyIds.AgendaItemAttachmentSequenceNumber); return  _sequenceNumber; } set { _sequenceNumber = value; } }
    }
}
