/*
 * Holds a staff fee report in three lists: billable and non-billable per-staff entries, each with
 * a weekly run of daily totals, and per-staff month-to-date and year-to-date summaries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// No list is initialized here, so a list the payload omits stays null and must be checked
    /// before iterating; AsyncRequestId is the only member that is not a list.
    /// </summary>
    [DataContract]
    /// <summary>
    /// TimeAndFeeByStaffFinancialsResponse
    /// </summary>
    public class TimeAndFeeByStaffFinancialsResponse
    {
        /// <summary>
        /// TimeAndFeeByStaff
        /// </summary>
        [DataMember(Name = "BillableByStaff", EmitDefaultValue = false)]
        public List<TimeAndFeeByStaff> BillableByStaff { get; set; }
        /// <summary>
        /// TimeAndFeeByStaff
        /// </summary>
        [DataMember(Name = "NonBillableByStaff", EmitDefaultValue = false)]
        public List<TimeAndFeeByStaff> NonBillableByStaff { get; set; }
        /// <summary>
        /// TimeAndFeeByStaffSummary
        /// </summary>
        [DataMember(Name = "TimeAndFeeFinancialsByStaff", EmitDefaultValue = false)]
        public List<TimeAndFeeByStaffSummary> TimeAndFeeFinancialsByStaff { get; set; }
        /// <summary>
        /// Valid request Id if request is async
        /// </summary>
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }
    }
}
