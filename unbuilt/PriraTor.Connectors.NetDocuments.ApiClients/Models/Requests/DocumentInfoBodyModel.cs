using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models.Requests
{
    /// <summary>
    /// DocumentInfoBodyModel
    /// </summary>
    [DataContract]
    public class DocumentInfoBodyModel
    {
        /// <summary>
        /// Provides a data classification category for this document (default, internal, public, protected, proprietary, confidential). Deprecated in v.    170+ (https://developers.netdocuments.com/docs-v1/deprecations/data-classification-information-for-documents-and-mail-documents/)
        /// </summary>
        [DataMember(Name = "DataClassificationInfo", EmitDefaultValue = false)]
        public DataClassificationInfo DataClassificationInfo { get; set; }

        /// <summary>
        /// Optional DLP policy set, omitted on serialization while null.
        /// </summary>
        [DataMember(Name = "DlpPolicies", EmitDefaultValue = false)]
        public DlpPolicyInfoSet DlpPolicies { get; set; }

        /// <summary>
        /// Gets DocId.
        /// </summary>
        [DataMember(Name = "Id", EmitDefaultValue = false)]
        public string Id
        {
            // Id has no storage of its own and is only an alias for DocId. When deserializing, the
            // "Id" and "DocId" keys both write the same field, so whichever is applied last wins.
            // When serializing, both keys are emitted with the same value, or both are omitted
            // when it is null.
            get => DocId;
            // Setting Id replaces DocId. Setting Id to null therefore also clears DocId.
            set => DocId = value;
        }

        /// <summary>
        /// Gets or Sets DocId
        /// </summary>
        [DataMember(Name = "DocId", EmitDefaultValue = false)]
        public string DocId { get; set; }

        /// <summary>
        /// The organisation owner who owns the cabinet that houses the document
        /// </summary>
        [DataMember(Name = "EnvId", EmitDefaultValue = false)]
        public string EnvId { get; set; }

        /// <summary>
        /// The document number which is unique within the cabinet.Applies to both documents and media files.The docnum, when used together with the cabinet, refers to the document
        /// </summary>
        [DataMember(Name = "DocNum", EmitDefaultValue = false)]
        public int? DocNum { get; set; }

        /// <summary>
        /// The version of this document.If the version is not specified the checked in version is returned.
        /// </summary>
        [DataMember(Name = "Version", EmitDefaultValue = false)]
        public int? Version { get; set; }


        /// <summary>
        /// The specific URL to view the subdocument
        /// </summary>
        [DataMember(Name = "Subdocument", EmitDefaultValue = false)]
        public string Subdocument { get; set; }

        /// <summary>
        /// Gets or Sets WopiSrc
        /// </summary>
        [DataMember(Name = "WopiSrc", EmitDefaultValue = false)]
        public string WopiSrc { get; set; }

        /// <summary>
        /// The read only &gt;info tip which is associated with the document.The info tip is visible when hovering over the document
        /// </summary>
        [DataMember(Name = "HoverTip", EmitDefaultValue = false)]
        public string HoverTip { get; set; }

        /// <summary>
        /// Standard attributes for the document
        /// </summary>
        [DataMember(Name = "standardAttributes", EmitDefaultValue = false)]
        public StandardAttributes Attributes { get; set; }

        /// <summary>
        /// Attributes relating to the status of the document. Available as detail starting Version: 1.58
        /// </summary>
        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public StatusAttributes Status { get; set; }

        /// <summary>
        /// Source information of the document.Available as detail starting Version: 1.58
        /// </summary>
        [DataMember(Name = "Source", EmitDefaultValue = false)]
        public SourceInformation Source { get; set; }

        /// <summary>
        /// Email information available for email type documents.This is available as detail starting Version: 1.58
        /// </summary>
        [DataMember(Name = "Email", EmitDefaultValue = false)]
        public EmailInformation Email { get; set; }

        /// <summary>
        /// Misc information about the document
        /// </summary>
        [DataMember(Name = "Misc", EmitDefaultValue = false)]
        public MiscellaneousInformation Misc { get; set; }

        /// <summary>
        /// An array of extended document attributes
        /// </summary>
        [DataMember(Name = "customAttributes", EmitDefaultValue = false)]
        public List<CustomAttributeInfoModel> CustomAttributes { get; set; }

        /// <summary>
        /// Security settings for the document.New in v1.112+, the permissions method will return the appropriate security permissions for the current document based on the user within context of the API token.Up until now, permissions were only based on the owner of the API token.If you have previously used the permissions method, please understand that this is an enchancement and may behave differently based on your API token scenario.
        /// </summary>
        [DataMember(Name = "Permissions", EmitDefaultValue = false)]
        public PermissionsModel Permissions { get; set; }

        /// <summary>
        /// A string denoting the total number of versions for this document
        /// </summary>
        [DataMember(Name = "versions", EmitDefaultValue = false)]
        public string VersionsTotal { get; set; }

        /// <summary>
        /// Version information for this document See the Summary Version Object below. Expanded versions information will be made available in a later release.
        /// </summary>
        [DataMember(Name = "Versions", EmitDefaultValue = false)]
        public VersionsModel Versions { get; set; }

        /// <summary>
        /// List of Document Attachments to the current document
        /// </summary>
        [DataMember(Name = "DocumentAttachments", EmitDefaultValue = false)]
        public AttachmentList DocumentAttachments { get; set; }

        /// <summary>
        /// Any synchronisation information for saving this file back to a file server or SharePoint instance under control of a third party synchronisation engine.Applicable to files with STATUTORY type REPLICA_INFO
        /// </summary>
        [DataMember(Name = "Sync", EmitDefaultValue = false)]
        public Synchronization Sync { get; set; }

        /// <summary>
        /// Information about the checkedout status of the document
        /// </summary>
        [DataMember(Name = "CheckedOut", EmitDefaultValue = false)]
        public CheckOutInformation CheckedOut { get; set; }

        /// <summary>
        /// Information about whether a document is locked and by what object it is locked by.
        /// </summary>
        [DataMember(Name = "LockDocument", EmitDefaultValue = false)]
        public LockDocumentInformation LockDocument { get; set; }

        /// <summary>
        /// An array of locations that this document has been copied or cloned to
        /// </summary>
        [DataMember(Name = "Locations", EmitDefaultValue = false)]
        public LocationsModel Locations { get; set; }

        /// <summary>
        /// Ancestors of where the document lives, if in a folder
        /// </summary>
        [DataMember(Name = "Ancestors", EmitDefaultValue = false)]
        public List<BasicContainerInformation> Ancestors { get; set; }


        /// <summary>
        /// If the cabinet is in a container (e.g. the document lives in a workspace), provides information about the workspace.\n
        /// </summary>
        /// <value>If the cabinet is in a container (e.g. the document lives in a workspace), provides information about the workspace.\n</value>
        [DataMember(Name = "Container", EmitDefaultValue = false)]
        public ContainerModel Container { get; set; }

        /// <summary>
        /// Previous content information in a Rollback
        /// </summary>
        [DataMember(Name = "PreviousContent", EmitDefaultValue = false)]
        public List<RollbackInformation> PreviousContent { get; set; }

    }
}
