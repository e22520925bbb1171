/*
 * Carries metadata for one document under lower camel-case keys: a GUID id, a name, two nullable
 * dates, staff initials, a numeric deleteCode and a type string. Only null members are left out,
 * so an instance with just documentId and documentName set serializes to those two keys alone.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class UpdateCardDocumentMetadata
    {
        [DataMember(Name = "documentId", EmitDefaultValue = false)]
        public Guid? DocumentId { get; set; }
        
        [DataMember(Name = "documentName", EmitDefaultValue = false)]
        public string DocumentName { get; set; }
        
        [DataMember(Name = "createdDate", EmitDefaultValue = false)]
        public DateTime? CreatedDate { get; set; }
        
        [DataMember(Name = "addedDate", EmitDefaultValue = false)]
        public DateTime? AddedDate { get; set; }
        
        [DataMember(Name = "staffInitials", EmitDefaultValue = false)]
        public string StaffInitials { get; set; }
        
        /// <summary>
        /// An int?, so a deleteCode of 0 is still sent.
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }
        
        [DataMember(Name = "documentType", EmitDefaultValue = false)]
        public string DocumentType { get; set; }
    }
}
