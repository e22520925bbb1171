/*
 * Models a staff record with names, contact numbers, qualifications, licence and certificate
 * fields, six rates, a status, a delete code and a list of matter add-ins. Each member binds to
 * the key in its DataMember attribute and is dropped from output when null.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models {
    [DataContract]
    public class StaffJson {
        /// <summary>
        /// Id and ClassName bind to the keys __id and __className, with two leading underscores,
        /// not to id and className.
        /// </summary>
        [DataMember(Name = "__id", EmitDefaultValue = false)]
        public string Id { get; set; }
        [DataMember(Name = "__className", EmitDefaultValue = false)]
        public string ClassName { get; set; }
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }
        /// <summary>
        /// UserId and Branch are plain strings here, not Guid, so their text is kept exactly as
        /// received.
        /// </summary>
        [DataMember(Name = "userId", EmitDefaultValue = false)]
        public string UserId { get; set; }
        [DataMember(Name = "branch", EmitDefaultValue = false)]
        public string Branch { get; set; }
        [DataMember(Name = "firstName", EmitDefaultValue = false)]
        public string FirstName { get; set; }
        [DataMember(Name = "lastName", EmitDefaultValue = false)]
        public string LastName { get; set; }
        [DataMember(Name = "middleName", EmitDefaultValue = false)]
        public string MiddleName { get; set; }
        [DataMember(Name = "initials", EmitDefaultValue = false)]
        public string Initials { get; set; }
        /// <summary>
        /// FullName and LegalFullName are separate keys; nothing in this class derives them from
        /// FirstName, MiddleName and LastName.
        /// </summary>
        [DataMember(Name = "fullName", EmitDefaultValue = false)]
        public string FullName { get; set; }
        [DataMember(Name = "legalFullName", EmitDefaultValue = false)]
        public string LegalFullName { get; set; }
        [DataMember(Name = "qualifications", EmitDefaultValue = false)]
        public string Qualifications { get; set; }
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }
        [DataMember(Name = "phone", EmitDefaultValue = false)]
        public string Phone { get; set; }
        [DataMember(Name = "fax", EmitDefaultValue = false)]
        public string Fax { get; set; }
        [DataMember(Name = "email", EmitDefaultValue = false)]
        public string Email { get; set; }
        [DataMember(Name = "immigLicense", EmitDefaultValue = false)]
        public string ImmigLicense { get; set; }
        [DataMember(Name = "certificates", EmitDefaultValue = false)]
        public string Certificates { get; set; }
        [DataMember(Name = "extension", EmitDefaultValue = false)]
        public string Extension { get; set; }
        [DataMember(Name = "mobile", EmitDefaultValue = false)]
        public string Mobile { get; set; }
        [DataMember(Name = "firmReference", EmitDefaultValue = false)]
        public string FirmReference { get; set; }
        /// <summary>
        /// Rates here are float?, which holds about seven significant digits, whereas Staff stores
        /// the same six rates as double?, so copying a rate from Staff into this class can round
        /// it.
        /// </summary>
        [DataMember(Name = "rate1", EmitDefaultValue = false)]
        public float? Rate1 { get; set; }
        [DataMember(Name = "rate2", EmitDefaultValue = false)]
        public float? Rate2 { get; set; }
        [DataMember(Name = "rate3", EmitDefaultValue = false)]
        public float? Rate3 { get; set; }
        [DataMember(Name = "rate4", EmitDefaultValue = false)]
        public float? Rate4 { get; set; }
        [DataMember(Name = "rate5", EmitDefaultValue = false)]
        public float? Rate5 { get; set; }
        [DataMember(Name = "rate6", EmitDefaultValue = false)]
        public float? Rate6 { get; set; }
        [DataMember(Name = "status", EmitDefaultValue = false)]
        public int? Status { get; set; }
        /// <summary>
        /// MatterAddins is a list of strings; a null list is omitted, and an empty one is written
        /// as an empty array.
        /// </summary>
        [DataMember(Name = "matterAddins", EmitDefaultValue = false)]
        public List<string> MatterAddins { get; set; }
    }
}
