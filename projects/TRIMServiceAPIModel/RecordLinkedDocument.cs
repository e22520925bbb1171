using System;
using System.Linq;
using System.Runtime.Serialization;
using ServiceStack;
using ServiceStack.DataAnnotations;
using IXVEVO.GARROLOR.ServiceModel;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// This represents a TRIM record that is linked to another TRIM record as a linked document.
    /// </summary>
    [Route("/RecordLinkedDocument", "POST")]
    [Api(Description="Update a RecordLinkedDocument object.", BodyParameter=0)]
    [DataContract]
    public class RecordLinkedDocument
        : TrimChildObject 
    {
        /// <summary>
        /// A long, so sizes beyond the int range fit.
        /// </summary>
        TrimProperty<long> _bytes;
        /// <summary>
        /// Size of the document, in bytes.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentBytes")]
        [ApiMember(Name="RecordLinkedDocumentBytes", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<long> Bytes
        {
            get 
            {
                _bytes = this.setPropertyValue(_bytes, PropertyIds.RecordLinkedDocumentBytes);
                return _bytes;
            }
            set { _bytes = value; }
        }
        
        TrimDateTime _dateModified;
        /// <summary>
        /// Date the document was last modified.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentDateModified")]
        [ApiMember(Name="RecordLinkedDocumentDateModified", DataType="object", IsRequired=false, Verb="GET")]
        public TrimDateTime DateModified
        {
            get 
            {
                _dateModified = this.setPropertyValue(_dateModified, PropertyIds.RecordLinkedDocumentDateModified);
                return _dateModified;
            }
            set { _dateModified = value; }
        }
        
        /// <summary>
        /// DocumentName excludes the extension; the full name needs DocumentName and Extension
        /// combined.
        /// </summary>
        TrimStringProperty _documentName;
        /// <summary>
        /// Filename of the document, excluding the extension.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentDocumentName")]
        [ApiMember(Name="RecordLinkedDocumentDocumentName", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty DocumentName
        {
            get 
            {
                _documentName = this.setPropertyValue(_documentName, PropertyIds.RecordLinkedDocumentDocumentName);
                return _documentName;
            }
            set { _documentName = value; }
        }
        
        /// <summary>
        /// EStore names the store, while EStoreId is that store's own string identifier for the
        /// document; both are needed to locate it.
        /// </summary>
        ElectronicStoreRef _eStore;
        /// <summary>
        /// Reference to the TrimElectronicStore object which this electronic document is stored in.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentEStore")]
        [ApiMember(Name="RecordLinkedDocumentEStore", DataType="object", IsRequired=false, Verb="GET")]
        public ElectronicStoreRef EStore
        {
            get 
            {
                _eStore = this.setPropertyValue(_eStore, PropertyIds.RecordLinkedDocumentEStore);
                return _eStore;
            }
            set { _eStore = value; }
        }
        
        /// <summary>
        /// A free-form string whose format depends on the store, such as a path or URL, so it
        /// should not be parsed as one fixed format.
        /// </summary>
        TrimStringProperty _eStoreId;
        /// <summary>
        /// An electronic document implementation specific identifier which uniquely identifies an object of this type in a particular implementation. 
        /// This could for example be a pathname, an E-Mail inbox path or an WhereToGo* compatible URL.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentEStoreId")]
        [ApiMember(Name="RecordLinkedDocumentEStoreId", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty EStoreId
        {
            get 
            {
                _eStoreId = this.setPropertyValue(_eStoreId, PropertyIds.RecordLinkedDocumentEStoreId);
                return _eStoreId;
            }
            set { _eStoreId = value; }
        }
        
        TrimStringProperty _extension;
        /// <summary>
        /// Extension of the document.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentExtension")]
        [ApiMember(Name="RecordLinkedDocumentExtension", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty Extension
        {
            get 
            {
                _extension = this.setPropertyValue(_extension, PropertyIds.RecordLinkedDocumentExtension);
                return _extension;
            }
            set { _extension = value; }
        }
        
        RecordRef _linkedRecord;
        /// <summary>
        /// Reference to the TRIM record that this object references.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentLinkedRecord")]
        [ApiMember(Name="RecordLinkedDocumentLinkedRecord", DataType="object", IsRequired=false, Verb="GET")]
        public RecordRef LinkedRecord
        {
            get 
            {
                _linkedRecord = this.setPropertyValue(_linkedRecord, PropertyIds.RecordLinkedDocumentLinkedRecord);
                return _linkedRecord;
            }
            set { _linkedRecord = value; }
        }
        
        /// <summary>
        /// The revision of the linked document, which can differ from that record's current
        /// revision.
        /// </summary>
        TrimProperty<int> _linkedRevision;
        /// <summary>
        /// The revision number of the linked document.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentLinkedRevision")]
        [ApiMember(Name="RecordLinkedDocumentLinkedRevision", DataType="integer", IsRequired=false, Verb="GET")]
        public TrimProperty<int> LinkedRevision
        {
            get 
            {
                _linkedRevision = this.setPropertyValue(_linkedRevision, PropertyIds.RecordLinkedDocumentLinkedRevision);
                return _linkedRevision;
            }
            set { _linkedRevision = value; }
        }
        
        /// <summary>
        /// Exposed as DocumentLinkType names; per the summary, the value depends on the order in
        /// which the two records were selected.
        /// </summary>
        TrimProperty<DocumentLinkType> _linkType;
        /// <summary>
        /// Property of type DocumentLinkType. The Type of the Link. Derived from which order the two records were selected.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentLinkType")]
        [ApiAllowableValues("RecordLinkedDocumentLinkType", typeof(DocumentLinkType))]
        [ApiMember(Name="RecordLinkedDocumentLinkType", DataType="string", IsRequired=false, Verb="GET")]
        public TrimProperty<DocumentLinkType> LinkType
        {
            get 
            {
                _linkType = this.setPropertyValue(_linkType, PropertyIds.RecordLinkedDocumentLinkType);
                return _linkType;
            }
            set { _linkType = value; }
        }
        
        /// <summary>
        /// May be an empty string rather than null when NoObjectFlag is set.
        /// </summary>
        TrimStringProperty _storageDescription;
        /// <summary>
        /// The name of the storage medium for this document.  If NoObjectFlag is set, will return an empty string.
        /// </summary>
        [DataMember(Name = "RecordLinkedDocumentStorageDescription")]
        [ApiMember(Name="RecordLinkedDocumentStorageDescription", DataType="string", IsRequired=false, Verb="GET")]
        public TrimStringProperty StorageDescription
        {
            get 
            {
                _storageDescription = this.setPropertyValue(_storageDescription, PropertyIds.RecordLinkedDocumentStorageDescription);
                return _storageDescription;
            }
            set { _storageDescription = value; }
        }
        
        /// <summary>
        /// Identifies this child object to the server as RecordLinkedDocument.
        /// </summary>
        protected override BaseObjectTypes getTrimType()
        {
            return BaseObjectTypes.RecordLinkedDocument;
        }
    }
}
