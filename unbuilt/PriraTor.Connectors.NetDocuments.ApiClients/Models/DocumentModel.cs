/*
 * Carries the same document record as DocumentInfoReadModel, with the same keys and member types,
 * and DownloadInfoData uses it as the element type of its dlpRestrictedDocuments list. The one key
 * that differs is "CustomAttributes", which starts with a capital C here. As in that model,
 * EmitDefaultValue = false drops null members on write, and Id forwards to DocId.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class DocumentModel
    {
        #region /* FIELD */ Members

        [DataMember(Name = "DataClassificationInfo", EmitDefaultValue = false)]
        public DataClassificationInfo DataClassificationInfo { get; set; }

        [DataMember(Name = "DlpPolicies", EmitDefaultValue = false)]
        public DlpPolicyInfoSet DlpPolicies { get; set; }

        /// <summary>
        /// Идентификатор документа вернулся по ключу "Id".<br />
        /// Перенес ключ в <see cref="DocId"/>, чтобы создать свойство <see cref="Id"/>.
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id
        {
            // Id only forwards to DocId, so when a payload holds both "Id" and "DocId" the key
            // applied last decides the value, and a non-null DocId is written out under both keys.
            get { return DocId; }
            set { DocId = value; }
        }

        [DataMember(Name = "DocId", EmitDefaultValue = false)]
        public string DocId { get; set; }

        [DataMember(Name = "EnvId", EmitDefaultValue = false)]
        public string EnvId { get; set; }

        /// <summary>
        /// DocNum and Version are nullable, so a missing key stays null instead of becoming 0, and
        /// a null value is omitted again when the object is written.
        /// </summary>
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
        /// This key has a capital C, unlike the "customAttributes" key in DocumentInfoReadModel, so
        /// a case-sensitive reader fills this list only from the capitalised key.
        /// </summary>
        [DataMember(Name = "CustomAttributes", EmitDefaultValue = false)]
        public List<CustomAttributeInfoReadModel> CustomAttributes { get; set; }

        [DataMember(Name = "Permissions", EmitDefaultValue = false)]
        public PermissionsModel Permissions { get; set; }

        /// <summary>
        /// This string takes the lowercase "versions" key and the next member takes "Versions"; the
        /// keys differ only in case, so both spellings must stay exact.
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

        #endregion // END "FIELD { get; set; }" Members
    }
}
