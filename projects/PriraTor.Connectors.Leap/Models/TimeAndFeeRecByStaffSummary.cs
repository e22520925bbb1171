using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The same shape is used for both the time summaries and the fee summaries in
    /// TimeAndFeeRecordedByStaffResponse.
    /// </summary>
    [DataContract]
    /// <summary>
    /// TimeAndFeeRecByStaffSummary
    /// </summary>
    public class TimeAndFeeRecByStaffSummary
    {
        /// <summary>
        /// This lets the row be matched to TimeAndFeeRecByStaff rows for the same staff member.
        /// </summary>
        [DataMember(Name = "StaffId", EmitDefaultValue = false)]
        public Guid? StaffId { get; set; }
        [DataMember(Name = "StaffName", EmitDefaultValue = false)]
        public string StaffName { get; set; }
        /// <summary>
        /// Hours of Billable Task Types performed this month
        /// </summary>
        [DataMember(Name = "Billable_MTD", EmitDefaultValue = false)]
        public double? BillableMTD { get; set; }
        /// <summary>
        /// Hours of Billable Task Types performed this Financial Year-To-Date
        /// </summary>
        [DataMember(Name = "Billable_FYTD", EmitDefaultValue = false)]
        public double? BillableFYTD { get; set; }
        /// <summary>
        /// Hours of Non-Billable Task Types performed this month
        /// </summary>
        [DataMember(Name = "NonBillable_MTD", EmitDefaultValue = false)]
        public double? NonBillableMTD { get; set; }
        /// <summary>
        /// Hours of Non-Billable Task Types performed this Financial Year-To-Date
        /// </summary>
        [DataMember(Name = "NonBillable_FYTD", EmitDefaultValue = false)]
        public double? NonBillableFYTD { get; set; }
    }
}
