/*
 * Describes one entry of a document list, with its ids, name, extension, version, signature and
 * attachment details. createDate, lastModified and latestVersion are kept as raw strings, so
 * callers must parse them themselves. Codes such as documentTypeId, deleteCode and signatureStatus
 * stay plain nullable ints, with no enum mapping here.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class DocListEntryJson
    { 
        /// <summary>
        /// documentId is a string here, while DocumentCreateResponse returns document ids as a
        /// Guid, so comparing the two needs a conversion.
        /// </summary>
        [DataMember(Name="documentId", EmitDefaultValue=false)]
        public string DocumentId { get; set; }
        [DataMember(Name="documentTypeId", EmitDefaultValue=false)]
        public Nullable<int> DocumentTypeId { get; set; }
        [DataMember(Name="toFrom", EmitDefaultValue=false)]
        public string ToFrom { get; set; }
        [DataMember(Name="docName", EmitDefaultValue=false)]
        public string DocName { get; set; }
        [DataMember(Name="createDate", EmitDefaultValue=false)]
        public string CreateDate { get; set; }
        [DataMember(Name="transferMode", EmitDefaultValue=false)]
        public string TransferMode { get; set; }
        [DataMember(Name="staffInitials", EmitDefaultValue=false)]
        public string StaffInitials { get; set; }
        [DataMember(Name="userId", EmitDefaultValue=false)]
        public string UserId { get; set; }
        [DataMember(Name="pin", EmitDefaultValue=false)]
        public string Pin { get; set; }
        [DataMember(Name="latestVersion", EmitDefaultValue=false)]
        public string LatestVersion { get; set; }
        [DataMember(Name="ext", EmitDefaultValue=false)]
        public string Ext { get; set; }
        [DataMember(Name="deleteCode", EmitDefaultValue=false)]
        public Nullable<int> DeleteCode { get; set; }
        [DataMember(Name="version", EmitDefaultValue=false)]
        public Nullable<int> Version { get; set; }
        /// <summary>
        /// Nested entries deserialize into AttachmentEntryJson items; a missing key leaves the list
        /// null rather than empty.
        /// </summary>
        [DataMember(Name="attachments", EmitDefaultValue=false)]
        public List<AttachmentEntryJson> Attachments { get; set; }
        [DataMember(Name="lastModified", EmitDefaultValue=false)]
        public string LastModified { get; set; }
        [DataMember(Name="signatures", EmitDefaultValue=false)]
        public List<string> Signatures { get; set; }
        [DataMember(Name="signatureStatus", EmitDefaultValue=false)]
        public Nullable<int> SignatureStatus { get; set; }
        [DataMember(Name="matterDoxStatus", EmitDefaultValue=false)]
        public string MatterDoxStatus { get; set; }
        [DataMember(Name="desktopOnly", EmitDefaultValue=false)]
        public Nullable<bool> DesktopOnly { get; set; }
        /// <summary>
        /// number is a string, so any leading zeros or non-digit characters in the value are kept
        /// exactly as given.
        /// </summary>
        [DataMember(Name="number", EmitDefaultValue=false)]
        public string Number { get; set; }
    }
}
