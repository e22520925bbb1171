/*
 * Summarises one document on a card: id, name, type, timestamps, delete code and staff initials.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class DocumentOnCard
    { 
        [DataMember(Name="id", EmitDefaultValue=false)]
        public string Id { get; set; }
        [DataMember(Name="name", EmitDefaultValue=false)]
        public string Name { get; set; }
        [DataMember(Name="type", EmitDefaultValue=false)]
        public string Type { get; set; }
        /// <summary>
        /// Created and added are nullable DateTimes, unlike the string dates of DocListEntryJson,
        /// so they are parsed during deserialization.
        /// </summary>
        [DataMember(Name="created", EmitDefaultValue=false)]
        public Nullable<DateTime> Created { get; set; }
        [DataMember(Name="added", EmitDefaultValue=false)]
        public Nullable<DateTime> Added { get; set; }
        [DataMember(Name="deleteCode", EmitDefaultValue=false)]
        public Nullable<int> DeleteCode { get; set; }
        [DataMember(Name="staffInitials", EmitDefaultValue=false)]
        public string StaffInitials { get; set; }
    }
}
