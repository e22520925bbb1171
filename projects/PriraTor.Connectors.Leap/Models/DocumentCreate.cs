using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Request body to create a document record before its file is uploaded to the signed url in
    /// the reply. Here DocTypeId is not nullable, so it is always present. With DataContract
    /// serialization it is written using its EnumMember names. With Newtonsoft, the
    /// StringEnumConverter writes it as the text "document", "comment" or "voiceFile" rather than
    /// as its number.
    /// </summary>
    [DataContract]
    public class DocumentCreate
    {    
        /// <summary>
        /// Gets or Sets DocTypeId
        /// </summary>
        [DataMember(Name="docTypeId", EmitDefaultValue=false)]
        public DocTypeIdEnum DocTypeId { get; set; }
    

        /// <summary>
        /// Matter Id of the Document
        /// </summary>
        [DataMember(Name="matterId", EmitDefaultValue=false)]
        public Nullable<Guid> MatterId { get; set; }
        /// <summary>
        /// Name of the document being created
        /// </summary>
        [DataMember(Name="docName", EmitDefaultValue=false)]
        public string DocName { get; set; }
        /// <summary>
        /// File extension of the document to be created
        /// </summary>
        [DataMember(Name="fileType", EmitDefaultValue=false)]
        public string FileType { get; set; }
        /// <summary>
        /// Staff Initials of the document to be created
        /// </summary>
        [DataMember(Name="staffInitials", EmitDefaultValue=false)]
        public string StaffInitials { get; set; }
        /// <summary>
        /// Delete Code of the document to be created. Refer to the delete codes associated with delete.
        /// </summary>
        [DataMember(Name="deleteCode", EmitDefaultValue=false)]
        public Nullable<int> DeleteCode { get; set; }
        /// <summary>
        /// UTC Datetime of the document created date
        /// </summary>
        [DataMember(Name="createdDate", EmitDefaultValue=false)]
        public Nullable<DateTime> CreatedDate { get; set; }
        /// <summary>
        /// Attachment files to expect with the document. Leaving this null removes the key from the
        /// JSON.
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<DocumentAttachment> Attachments { get; set; }

        /// <summary>
        /// Allowed values of DocTypeId
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum DocTypeIdEnum : int
        {
            /// <summary>
            /// The number 1 is never sent. With the converter only this string reaches the JSON, so
            /// renaming the EnumMember value changes what is sent.
            /// </summary>
            [EnumMember(Value = "document")]
            Document = 1,
            [EnumMember(Value = "comment")]
            Comment = 2,
            [EnumMember(Value = "voiceFile")]
            VoiceFile = 3,
        }
    }
}
