using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// DocumentRecordJson
    /// </summary>
    [DataContract]
    public class DocumentRecordJson
    {
        /// <summary>
        /// Gets or Sets DocumentId
        /// </summary>
        [DataMember(Name = "documentId", EmitDefaultValue = false)]
        public string DocumentId { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public string MatterId { get; set; }

        /// <summary>
        /// Gets or Sets PrecedentId
        /// </summary>
        [DataMember(Name = "precedentId", EmitDefaultValue = false)]
        public string PrecedentId { get; set; }

        /// <summary>
        /// Gets or Sets CustomPrecedentId
        /// </summary>
        [DataMember(Name = "customPrecedentId", EmitDefaultValue = false)]
        public string CustomPrecedentId { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        [DataMember(Name = "version", EmitDefaultValue = false)]
        public int? Version { get; set; }

        /// <summary>
        /// Gets or Sets Name
        /// </summary>
        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        /// <summary>
        /// Gets or Sets Type
        /// </summary>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets FileName
        /// </summary>
        [DataMember(Name = "fileName", EmitDefaultValue = false)]
        public string FileName { get; set; }

        /// <summary>
        /// Gets or Sets CreateDate
        /// </summary>
        [DataMember(Name = "createDate", EmitDefaultValue = false)]
        public string CreateDate { get; set; }

        /// <summary>
        /// Gets or Sets DeleteCode
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        /// <summary>
        /// Gets or Sets LastModified
        /// </summary>
        [DataMember(Name = "lastModified", EmitDefaultValue = false)]
        public string LastModified { get; set; }
        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name = "attachments", EmitDefaultValue = false)]
        public List<AttachmentJson> Attachments { get; set; }
        /// <summary>
        /// Gets or Sets LastModifiedBy
        /// </summary>
        [DataMember(Name = "lastModifiedBy", EmitDefaultValue = false)]
        public string LastModifiedBy { get; set; }

        /// <summary>
        /// Gets or Sets StaffInitials
        /// </summary>
        [DataMember(Name = "staffInitials", EmitDefaultValue = false)]
        public string StaffInitials { get; set; }

        /// <summary>
        /// Gets or Sets ToFrom
        /// </summary>
        [DataMember(Name = "toFrom", EmitDefaultValue = false)]
        public string ToFrom { get; set; }

        /// <summary>
        /// Gets or Sets TransferMode
        /// </summary>
        [DataMember(Name = "transferMode", EmitDefaultValue = false)]
        public string TransferMode { get; set; }

        /// <summary>
        /// Gets or Sets FirmId
        /// </summary>
        [DataMember(Name = "firmId", EmitDefaultValue = false)]
        public string FirmId { get; set; }

        /// <summary>
        /// Gets or Sets Timestamp
        /// </summary>
        [DataMember(Name = "timestamp", EmitDefaultValue = false)]
        public string Timestamp { get; set; }

        /// <summary>
        /// Gets or Sets DocTypeId
        /// </summary>
        [DataMember(Name = "docTypeId", EmitDefaultValue = false)]
        public string DocTypeId { get; set; }

        /// <summary>
        /// Gets or Sets DefaultTableId
        /// </summary>
        [DataMember(Name = "defaultTableId", EmitDefaultValue = false)]
        public string DefaultTableId { get; set; }

        /// <summary>
        /// Gets or Sets DefaultTableOrder
        /// </summary>
        [DataMember(Name = "defaultTableOrder", EmitDefaultValue = false)]
        public string DefaultTableOrder { get; set; }

        /// <summary>
        /// Gets or Sets DefaultPersonId
        /// </summary>
        [DataMember(Name = "defaultPersonId", EmitDefaultValue = false)]
        public string DefaultPersonId { get; set; }

        /// <summary>
        /// Gets or Sets TemplateName
        /// </summary>
        [DataMember(Name = "templateName", EmitDefaultValue = false)]
        public string TemplateName { get; set; }

        /// <summary>
        /// Gets or Sets TemplateId
        /// </summary>
        [DataMember(Name = "templateId", EmitDefaultValue = false)]
        public string TemplateId { get; set; }

        /// <summary>
        /// Gets or Sets TemplateVersion
        /// </summary>
        [DataMember(Name = "templateVersion", EmitDefaultValue = false)]
        public int? TemplateVersion { get; set; }

        /// <summary>
        /// Gets or Sets UsingContentControls
        /// </summary>
        [DataMember(Name = "usingContentControls", EmitDefaultValue = false)]
        public bool? UsingContentControls { get; set; }
        /// <summary>
        /// Gets or Sets Fields
        /// </summary>
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<DocumentFieldJson> Fields { get; set; }

        /// <summary>
        /// Gets or Sets Locked
        /// </summary>
        [DataMember(Name = "locked", EmitDefaultValue = false)]
        public bool? Locked { get; set; }

        /// <summary>
        /// Gets or Sets MessageId
        /// </summary>
        [DataMember(Name = "messageId", EmitDefaultValue = false)]
        public string MessageId { get; set; }

        /// <summary>
        /// Gets or Sets AssignedToStaff
        /// </summary>
        [DataMember(Name = "assignedToStaff", EmitDefaultValue = false)]
        public string AssignedToStaff { get; set; }
        /// <summary>
        /// Gets or Sets MacroFields
        /// </summary>
        [DataMember(Name = "macroFields", EmitDefaultValue = false)]
        public List<TemplateField> MacroFields { get; set; }

        /// <summary>
        /// Gets or Sets Number
        /// </summary>
        [DataMember(Name = "number", EmitDefaultValue = false)]
        public string Number { get; set; }
    }
}
