/*
 * Holds a staff time-and-fee recorded report: billable and non-billable hour rows per staff
 * member, each a weekday breakdown with a total, plus separate time and fee summaries by staff.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Both summary lists use TimeAndFeeRecByStaffSummary, so time and fee summaries share one
    /// shape of month-to-date and financial-year-to-date billable and non-billable figures; every
    /// list is null when its key is absent, since nothing initializes them.
    /// </summary>
    [DataContract]
    /// <summary>
    /// TimeAndFeeRecordedByStaffResponse
    /// </summary>
    public class TimeAndFeeRecordedByStaffResponse
    {
        /// <summary>
        /// TimeAndFeeRecByStaff
        /// </summary>
        [DataMember(Name = "BillableHoursByStaff", EmitDefaultValue = false)]
        public List<TimeAndFeeRecByStaff> BillableHoursByStaff { get; set; }
        /// <summary>
        /// TimeAndFeeRecByStaff
        /// </summary>
        [DataMember(Name = "NonBillableHoursByStaff", EmitDefaultValue = false)]
        public List<TimeAndFeeRecByStaff> NonBillableHoursByStaff { get; set; }
        /// <summary>
        /// TimeAndFeeRecByStaffSummary
        /// </summary>
        [DataMember(Name = "TimeRecordedByStaffSummary", EmitDefaultValue = false)]
        public List<TimeAndFeeRecByStaffSummary> TimeRecordedByStaffSummary { get; set; }
        /// <summary>
        /// TimeAndFeeRecByStaffSummary
        /// </summary>
        [DataMember(Name = "FeeRecordedByStaffSummary", EmitDefaultValue = false)]
        public List<TimeAndFeeRecByStaffSummary> FeeRecordedByStaffSummary { get; set; }
        /// <summary>
        /// Valid request Id if request is async
        /// </summary>
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }
    }
}
