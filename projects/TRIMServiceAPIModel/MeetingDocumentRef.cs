using IXVEVO.GARROLOR.ServiceModel.Adapters;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This is a child object whose serialized names carry the "MeetingDocument" prefix.
    /// </summary>
    [DataContract]
    public class MeetingDocumentRef : TrimChildObject
    {
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.MeetingDocumentType> _documentType;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _editStatus;
        private IXVEVO.GARROLOR.ServiceModel.TrimStringProperty _name;
        private IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> _orderNumber;

        /// <summary>
        /// Gets the object's TRIM base object type.
        /// </summary>
        /// <value>
        /// The type of the base object as defined by the appropriate BaseObjectTypes enumeration.
        /// </value>
        protected override global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes getTrimType()
        {
            // Identifies this child as a meeting document for the base class.
            return global::IXVEVO.GARROLOR.ServiceModel.BaseObjectTypes.MeetingDocument;
        }

		/// <summary>
        /// The type of the meeting document.
        /// </summary>
        /// <value>
        /// The 'DocumentType' property of the MeetingDocument RecordType instance.
        /// </value>
		[DataMember(Name="MeetingDocumentDocumentType")]
		[global::ServiceStack.ApiAllowableValuesAttribute("MeetingDocumentDocumentType", typeof(IXVEVO.GARROLOR.ServiceModel.MeetingDocumentType))]
        [ApiMember(Name="MeetingDocumentDocumentType", DataType="string", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<IXVEVO.GARROLOR.ServiceModel.MeetingDocumentType> DocumentType 
		{ 
			// The value is documented as a string restricted to MeetingDocumentType names.
			get 
			{
				this._documentType = base.setPropertyValue(this._documentType, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingDocumentDocumentType);
				return this._documentType;
			}
			set { this._documentType = value; }
		}

		/// <summary>
        /// The nicely formatted edit status.
        /// </summary>
        /// <value>
        /// The 'EditStatus' property of the MeetingDocument RecordType instance.
        /// </value>
		[DataMember(Name="MeetingDocumentEditStatus")]
        [ApiMember(Name="MeetingDocumentEditStatus", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty EditStatus 
		{ 
			get 
			{
				// Verb="GET" marks the edit status as read-only in the docs.
				this._editStatus = base.setPropertyValue(this._editStatus, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingDocumentEditStatus);
				return this._editStatus;
			}
			set { this._editStatus = value; }
		}

		/// <summary>
        /// The name of the document.
        /// </summary>
        /// <value>
        /// The 'Name' property of the MeetingDocument RecordType instance.
        /// </value>
		[DataMember(Name="MeetingDocumentName")]
        [ApiMember(Name="MeetingDocumentName", DataType="string", IsRequired=false, Verb="GET")]
		public IXVEVO.GARROLOR.ServiceModel.TrimStringProperty Name 
		{ 
			get 
			{
				this._name = base.setPropertyValue(this._name, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingDocumentName);
				return this._name;
			}
			set { this._name = value; }
		}

        /// <value>
        /// The 'OrderNumber' property of the MeetingDocument RecordType instance.
        /// </value>
		[DataMember(Name="MeetingDocumentOrderNumber")]
        [ApiMember(Name="MeetingDocumentOrderNumber", DataType="integer", IsRequired=false)]
		public IXVEVO.GARROLOR.ServiceModel.TrimProperty<int> OrderNumber 
		{ 
			// The order number is documented without a Verb restriction, so the docs list it as
			// settable.
			get 
			{
				this._orderNumber = base.setPropertyValue(this._orderNumber, global::IXVEVO.GARROLOR.ServiceModel.PropertyIds.MeetingDocumentOrderNumber);
				return this._orderNumber;
			}
			set { this._orderNumber = value; }
		}
    }
}
