/*
 * Defines the MeetingDocument data contract, a TrimChildObject that the service takes at the POST
 * /MeetingDocument route. Its members are serialized under the names in their DataMember
 * attributes. Each property keeps a private backing field. Its getter passes that field and a
 * PropertyIds entry to the inherited setPropertyValue, stores the result back in the field and
 * returns it. Its setter stores the caller's value unchanged. getTrimType ties the class to the
 * MeetingDocument member of BaseObjectTypes.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    ///<Summary>
    ///MeetingDocument
    ///</Summary>
    [Route("/MeetingDocument", "POST")]
    [ApiAttribute(Description="Update a MeetingDocument object.", BodyParameter=0)]
    [DataContract]
    public partial class MeetingDocument
        : TrimChildObject
    {
        ///<Summary>
        ///Get the TrimBaseObjectType.
        ///</Summary>
        protected override BaseObjectTypes getTrimType()
        {
            // Protected override that reports this class as BaseObjectTypes.MeetingDocument to the
            // base type that declares getTrimType.
            return BaseObjectTypes.MeetingDocument;
        }

        /// <summary>
        /// Backing field for DocumentType; the getter overwrites it on every read.
        /// </summary>
        TrimProperty<MeetingDocumentType> _documentType;
        ///<summary>
        /// .Document Type  '_TI_Cat_1315032'
        ///</summary>
        [DataMember(Name="MeetingDocumentDocumentType")]
        [ApiAllowableValues("MeetingDocumentDocumentType", typeof(MeetingDocumentType))]
        [ApiMember(Name="MeetingDocumentDocumentType", IsRequired=false, DataType="string")]
        public TrimProperty<MeetingDocumentType> DocumentType
        {
            get
            {
                // Passes the current field and the MeetingDocumentDocumentType id to
                // setPropertyValue and keeps the result, so a read returns whatever
                // setPropertyValue produced, not necessarily what the setter last stored.
                _documentType = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<MeetingDocumentType>>(_documentType, PropertyIds.MeetingDocumentDocumentType);
                return _documentType;
            }
            set
            {
                // Stores the value directly; it reaches setPropertyValue only on the next read
                // through the getter.
                _documentType = value;
            }           
        }

        TrimStringProperty _editStatus;
        ///<summary>
        /// .Edit Status  '_TI_Cid_1315032'
        ///</summary>
        [DataMember(Name="MeetingDocumentEditStatus")]
        [ApiMember(Verb="GET", Name="MeetingDocumentEditStatus", IsRequired=false, DataType="string")]
        public TrimStringProperty EditStatus
        {
            get
            {
                // ApiMember limits this to Verb GET, so the metadata presents EditStatus as
                // readable, yet the setter below still assigns the field.
                _editStatus = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_editStatus, PropertyIds.MeetingDocumentEditStatus);
                return _editStatus;
            }
            set
            {
                _editStatus = value;
            }           
        }

        TrimStringProperty _name;
        ///<summary>
        /// .Name
        ///</summary>
        [DataMember(Name="MeetingDocumentName")]
        [ApiMember(Verb="GET", Name="MeetingDocumentName", IsRequired=false, DataType="string")]
        public TrimStringProperty Name
        {
            get
            {
                _name = this.setPropertyValue<GARROLOR.ServiceModel.TrimStringProperty>(_name, PropertyIds.MeetingDocumentName);
                return _name;
            }
            set
            {
                _name = value;
            }           
        }

        TrimProperty<System.Int32> _orderNumber;
        ///<summary>
        /// .Order Number  '_TI_Seq_1315032'
        ///</summary>
        [DataMember(Name="MeetingDocumentOrderNumber")]
        [ApiMember(Name="MeetingDocumentOrderNumber", IsRequired=false, DataType="integer")]
        public TrimProperty<System.Int32> OrderNumber
        {
            get
            {
                // Int32 payload wrapped in TrimProperty and documented as integer; it uses the
                // same fetch-and-store read as the other properties.
                _orderNumber = this.setPropertyValue<GARROLOR.ServiceModel.TrimProperty<System.Int32>>(_orderNumber, PropertyIds.MeetingDocumentOrderNumber);
                return _orderNumber;
            }
            set
            {
                _orderNumber = value;
            }           
        }

        RecordRef _recordReference;
        ///<summary>
        /// .Record Reference  '_TI_RRef_1315032'
        ///</summary>
        [DataMember(Name="MeetingDocumentRecordReference")]
        [ApiMember(Name="MeetingDocumentRecordReference", IsRequired=true, DataType="object")]
        public RecordRef RecordReference
        {
            get
            {
                // RecordReference is the only member in this class marked IsRequired=true; its
                // getter follows the same fetch-and-store step with its own PropertyIds entry.
                _recordReference = this.setPropertyValue<GARROLOR.ServiceModel.RecordRef>(_recordReference, PropertyIds.MeetingDocumentRecordReference);
                return _recordReference;
            }
            set
            {
                _recordReference = value;
            }           
        }
    }
}
