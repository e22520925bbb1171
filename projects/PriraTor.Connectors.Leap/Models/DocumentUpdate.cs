using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// DocumentUpdate
    /// </summary>
    [DataContract]
    public class DocumentUpdate
    {
        /// <summary>
        /// Type of Document. Possible values are: {\"document\": Document, \"comment\": Comment, \"voiceFile\": Voice-File}
        /// </summary>
        /// <value>Type of Document. Possible values are: {\"document\": Document, \"comment\": Comment, \"voiceFile\": Voice-File}</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DocTypeIdEnum
        {
            /// <summary>
            /// Enum Document for "document"
            /// </summary>
            [EnumMember(Value = "document")]
            Document = 1,
            
            /// <summary>
            /// Enum Comment for "comment"
            /// </summary>
            [EnumMember(Value = "comment")]
            Comment = 2,
            
            /// <summary>
            /// Enum VoiceFile for "voiceFile"
            /// </summary>
            [EnumMember(Value = "voiceFile")]
            VoiceFile = 3
        }
        
        /// <summary>
        /// Type of Document. Possible values are: {\"document\": Document, \"comment\": Comment, \"voiceFile\": Voice-File}
        /// </summary>
        /// <value>Type of Document. Possible values are: {\"document\": Document, \"comment\": Comment, \"voiceFile\": Voice-File}</value>
        [DataMember(Name = "docTypeId", EmitDefaultValue = false)]
        public DocTypeIdEnum DocTypeId { get; set; }

        /// <summary>
        /// Gets or Sets DocumentId
        /// </summary>
        [DataMember(Name = "documentId", EmitDefaultValue = false)]
        public Guid? DocumentId { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "matterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets DocName
        /// </summary>
        [DataMember(Name = "docName", EmitDefaultValue = false)]
        public string DocName { get; set; }

        /// <summary>
        /// Gets or Sets FileType
        /// </summary>
        [DataMember(Name = "fileType", EmitDefaultValue = false)]
        public string FileType { get; set; }

        /// <summary>
        /// Gets or Sets StaffInitials
        /// </summary>
        [DataMember(Name = "staffInitials", EmitDefaultValue = false)]
        public string StaffInitials { get; set; }

        /// <summary>
        /// Gets or Sets DeleteCode
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        /// <summary>
        /// Gets or Sets CreatedDate
        /// </summary>
        [DataMember(Name = "createdDate", EmitDefaultValue = false)]
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// Gets or Sets Attachments
        /// </summary>
        [DataMember(Name = "attachments", EmitDefaultValue = false)]
        public List<DocumentAttachment> Attachments { get; set; }
    }
}
