using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// This is one staff member's entry in the billable or non-billable lists of
    /// TimeAndFeeByStaffFinancialsResponse.
    /// </summary>
    [DataContract]
    /// <summary>
    /// TimeAndFeeByStaff
    /// </summary>
    public class TimeAndFeeByStaff
    {
        /// <summary>
        /// TimeAndFeeDailySummary
        /// </summary>
        [DataMember(Name = "WeeklySummary", EmitDefaultValue = false)]
        public List<TimeAndFeeDailySummary> WeeklySummary { get; set; }
        /// <summary>
        /// This matches StaffId in TimeAndFeeByStaffSummary for the same person.
        /// </summary>
        [DataMember(Name = "StaffId", EmitDefaultValue = false)]
        public Guid? StaffId { get; set; }
        [DataMember(Name = "StaffName", EmitDefaultValue = false)]
        public string StaffName { get; set; }
        /// <summary>
        /// Total value of the Fee listed inclusive of GST/taxes
        /// </summary>
        [DataMember(Name = "Total_IncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }
        /// <summary>
        /// Total value of the Fee listed exclusive of GST/taxes
        /// </summary>
        [DataMember(Name = "Total_ExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }
    }
}
