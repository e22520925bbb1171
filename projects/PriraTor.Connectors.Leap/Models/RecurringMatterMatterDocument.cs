/*
 * Describes one matter document record: id, deletion code, names, type, transfer mode, creation
 * time, staff initials, base version and document type. Each is omitted from the output when null.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterMatterDocument
    {
        #region "Core members"
        [DataMember(Name = "recordId", EmitDefaultValue = false)]
        public Guid? RecordId { get; set; }

        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        [DataMember(Name = "name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "toFrom", EmitDefaultValue = false)]
        public string ToFrom { get; set; }

        [DataMember(Name = "type", EmitDefaultValue = false)]
        public string Type { get; set; }

        /// <summary>
        /// The JSON key is exactly the Name string, so renaming the property keeps the key, while
        /// editing the string changes which key is read and written.
        /// </summary>
        [DataMember(Name = "trnasferMode", EmitDefaultValue = false)]
        public string TrnasferMode { get; set; }

        [DataMember(Name = "created", EmitDefaultValue = false)]
        public DateTime? Created { get; set; }

        [DataMember(Name = "staffInitials", EmitDefaultValue = false)]
        public string StaffInitials { get; set; }

        /// <summary>
        /// BaseVersion is an int?, so 0 is emitted and only null is dropped.
        /// </summary>
        [DataMember(Name = "baseVersion", EmitDefaultValue = false)]
        public int? BaseVersion { get; set; }

        [DataMember(Name = "documentTypeId", EmitDefaultValue = false)]
        public string DocumentTypeId { get; set; }
        #endregion
    }
}
