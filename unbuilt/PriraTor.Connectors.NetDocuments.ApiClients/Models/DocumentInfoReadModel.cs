/*
 * Maps a document record exchanged with the NetDocuments API to one property per JSON key, with
 * nested blocks such as attributes, status, versions, locations and permissions held in their own
 * model types. Every member is marked EmitDefaultValue = false, so null members are left out when
 * the object is written, and keys missing from a payload leave their properties null. The only
 * member with logic is Id, which reads and writes DocId so that both keys share one value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// DataContract makes the serializer use only the members marked DataMember, under the names
    /// given in them rather than the property names.
    /// </summary>
    [DataContract]
    public class DocumentInfoReadModel
    {
        [DataMember(Name = "DataClassificationInfo", EmitDefaultValue = false)]
        public DataClassificationInfo DataClassificationInfo { get; set; }

        [DataMember(Name = "DlpPolicies", EmitDefaultValue = false)]
        public DlpPolicyInfoSet DlpPolicies { get; set; }

        // Идентификатор документа вернулся по ключу "Id"
        // Перенес ключ в DocId и создал локальное свойство get-set для Id
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id
        {
            // Id has no storage of its own, so a payload that carries both "Id" and "DocId" keeps
            // whichever key is applied last, and a non-null DocId is written out under both keys.
            get { return DocId; }
            set { DocId = value; }
        }

        [DataMember(Name = "DocId", EmitDefaultValue = false)]
        public string DocId { get; set; }

        [DataMember(Name = "EnvId", EmitDefaultValue = false)]
        public string EnvId { get; set; }

        [DataMember(Name = "DocNum", EmitDefaultValue = false)]
        public int? DocNum { get; set; }

        [DataMember(Name = "Version", EmitDefaultValue = false)]
        public int? Version { get; set; }

        [DataMember(Name = "Subdocument", EmitDefaultValue = false)]
        public string Subdocument { get; set; }

        [DataMember(Name = "WopiSrc", EmitDefaultValue = false)]
        public string WopiSrc { get; set; }

        [DataMember(Name = "HoverTip", EmitDefaultValue = false)]
        public string HoverTip { get; set; }

        [DataMember(Name = "Attributes", EmitDefaultValue = false)]
        public StandardAttributes Attributes { get; set; }

        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public StatusAttributes Status { get; set; }

        [DataMember(Name = "Source", EmitDefaultValue = false)]
        public SourceInformation Source { get; set; }

        [DataMember(Name = "Email", EmitDefaultValue = false)]
        public EmailInformation Email { get; set; }

        [DataMember(Name = "Misc", EmitDefaultValue = false)]
        public MiscellaneousInformation Misc { get; set; }

        /// <summary>
        /// This key starts with a lowercase c, unlike "CustomAttributes" in DocumentModel, so a
        /// case-sensitive reader fills each model's list from a different spelling.
        /// </summary>
        [DataMember(Name = "customAttributes", EmitDefaultValue = false)]
        public List<CustomAttributeInfoReadModel> CustomAttributes { get; set; }

        [DataMember(Name = "Permissions", EmitDefaultValue = false)]
        public PermissionsModel Permissions { get; set; }

        /// <summary>
        /// The keys "versions" and "Versions" differ only in case: this one holds a string and the
        /// next holds a VersionsModel object, so both spellings must stay exact.
        /// </summary>
        [DataMember(Name = "versions", EmitDefaultValue = false)]
        public string VersionsTotal { get; set; }

        [DataMember(Name = "Versions", EmitDefaultValue = false)]
        public VersionsModel Versions { get; set; }

        [DataMember(Name = "DocumentAttachments", EmitDefaultValue = false)]
        public AttachmentList DocumentAttachments { get; set; }

        [DataMember(Name = "Sync", EmitDefaultValue = false)]
        public Synchronization Sync { get; set; }

        [DataMember(Name = "CheckedOut", EmitDefaultValue = false)]
        public CheckOutInformation CheckedOut { get; set; }

        [DataMember(Name = "LockDocument", EmitDefaultValue = false)]
        public LockDocumentInformation LockDocument { get; set; }

        [DataMember(Name = "Locations", EmitDefaultValue = false)]
        public LocationsModel Locations { get; set; }

        [DataMember(Name = "Ancestors", EmitDefaultValue = false)]
        public List<BasicContainerInformation> Ancestors { get; set; }

        [DataMember(Name = "Container", EmitDefaultValue = false)]
        public ContainerModel Container { get; set; }

        [DataMember(Name = "PreviousContent", EmitDefaultValue = false)]
        public List<RollbackInformation> PreviousContent { get; set; }
    }
}
