using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The C# names drop the underscores in the wire keys. The key "NonBillable_MTD_Inctax" has a
    /// lowercase t, and it must stay exactly as the service sends it.
    /// </summary>
    [DataContract]
    /// <summary>
    /// TimeAndFeeByStaffSummary
    /// </summary>
    public class TimeAndFeeByStaffSummary
    {
        /// <summary>
        /// This is used to pair the row with the per-staff lists in the response.
        /// </summary>
        [DataMember(Name = "StaffId", EmitDefaultValue = false)]
        public Guid? StaffId { get; set; }
        /// <summary>
        /// This is display text only. Use StaffId for matching.
        /// </summary>
        [DataMember(Name = "StaffName", EmitDefaultValue = false)]
        public string StaffName { get; set; }
        /// <summary>
        /// Fees of Billable Task Types this month (Inclusive of Tax)
        /// </summary>
        [DataMember(Name = "Billable_MTD_IncTax", EmitDefaultValue = false)]
        public double? BillableMTDIncTax { get; set; }
        /// <summary>
        /// Fees of Billable Task Types this month (Exclusive of Tax)
        /// </summary>
        [DataMember(Name = "Billable_MTD_ExTax", EmitDefaultValue = false)]
        public double? BillableMTDExTax { get; set; }
        /// <summary>
        /// Fees of Billable Task Types this Financial Year-To-Date (Inclusive of Tax)
        /// </summary>
        [DataMember(Name = "Billable_FYTD_IncTax", EmitDefaultValue = false)]
        public double? BillableFYTDIncTax { get; set; }
        /// <summary>
        /// Fees of Billable Task Types this Financial Year-To-Date (Exclusive of Tax)
        /// </summary>
        [DataMember(Name = "Billable_FYTD_ExTax", EmitDefaultValue = false)]
        public double? BillableFYTDExTax { get; set; }
        /// <summary>
        /// Fees of Non-Billable Task Types this month (Inclusive of Tax)
        /// </summary>
        [DataMember(Name = "NonBillable_MTD_Inctax", EmitDefaultValue = false)]
        public double? NonBillableMTDInctax { get; set; }
        /// <summary>
        /// Fees of Non-Billable Task Types this month (Exclusive of Tax)
        /// </summary>
        [DataMember(Name = "NonBillable_MTD_ExTax", EmitDefaultValue = false)]
        public double? NonBillableMTDExTax { get; set; }
        /// <summary>
        /// Fees of Non-Billable Task Types this Financial Year-To-Date (Inclusive of Tax)
        /// </summary>
        [DataMember(Name = "NonBillable_FYTD_IncTax", EmitDefaultValue = false)]
        public double? NonBillableFYTDIncTax { get; set; }
        /// <summary>
        /// Fees of Non-Billable Task Types this Financial Year-To-Date (Exclusive of Tax)
        /// </summary>
        [DataMember(Name = "NonBillable_FYTD_ExTax", EmitDefaultValue = false)]
        public double? NonBillableFYTDExTax { get; set; }
    }
}
