/*
 * Holds one staff member's recorded figures as a row of seven per-weekday values plus a total,
 * read from or written to JSON by the keys named in each DataMember.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    /// <summary>
    /// TimeAndFeeRecByStaff
    /// </summary>
    public class TimeAndFeeRecByStaff
    {
        [DataMember(Name = "StaffId", EmitDefaultValue = false)]
        public Guid? StaffId { get; set; }
        [DataMember(Name = "StaffName", EmitDefaultValue = false)]
        public string StaffName { get; set; }
        /// <summary>
        /// Each weekday is its own nullable property, so a day the payload omits reads as null
        /// rather than zero, and summing the days needs a null check.
        /// </summary>
        [DataMember(Name = "Monday", EmitDefaultValue = false)]
        public double? Monday { get; set; }
        [DataMember(Name = "Tuesday", EmitDefaultValue = false)]
        public double? Tuesday { get; set; }
        [DataMember(Name = "Wednesday", EmitDefaultValue = false)]
        public double? Wednesday { get; set; }
        [DataMember(Name = "Thursday", EmitDefaultValue = false)]
        public double? Thursday { get; set; }
        [DataMember(Name = "Friday", EmitDefaultValue = false)]
        public double? Friday { get; set; }
        [DataMember(Name = "Saturday", EmitDefaultValue = false)]
        public double? Saturday { get; set; }
        [DataMember(Name = "Sunday", EmitDefaultValue = false)]
        public double? Sunday { get; set; }
        /// <summary>
        /// Total is taken as sent; nothing here computes it from the day values.
        /// </summary>
        [DataMember(Name = "Total", EmitDefaultValue = false)]
        public double? Total { get; set; }
    }
}
