/*
 * Carries one fee entry as a data contract. A serializer that honors DataContract and DataMember
 * reads or writes only the members marked below, under the quoted wire names rather than the
 * property names. Every property is nullable or a reference type, and EmitDefaultValue = false
 * drops any member whose value is null. So an object with only a few properties set serializes to
 * just those keys, and on reading, keys absent from the payload leave their properties null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// The contract is opt-in: a property added without a DataMember attribute is neither written
    /// nor read.
    /// </summary>
    [DataContract]
    public class FeeItemModel
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public String BillingDescription { get; set; }
        /// <summary>
        /// This wire name starts with a lower-case letter, unlike its neighbours; name matching is
        /// case-sensitive, so changing it changes which key is read and written.
        /// </summary>
        [DataMember(Name = "customDescription", EmitDefaultValue = false)]
        public String CustomDescription { get; set; }
        [DataMember(Name = "FeeHoursQuantity", EmitDefaultValue = false)]
        public Double? FeeHoursQuantity { get; set; }
        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public String TransactionNumber { get; set; }
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public Double? TotalIncTax { get; set; }
        [DataMember(Name = "TotalExTax", EmitDefaultValue = false)]
        public Double? TotalExTax { get; set; }
        /// <summary>
        /// For a nullable bool the default is null, not false, so Deleted = false is still emitted
        /// and only an unset value is left out.
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        /// <summary>
        /// The wire key here is "RowVers", whereas FeeReadModel and FeeUpdateModel use
        /// "RowVersion"; the Name must stay as it is to match payloads of this shape, whatever the
        /// property is called.
        /// </summary>
        [DataMember(Name = "RowVers", EmitDefaultValue = false)]
        public Int64? RowVers { get; set; }
        [DataMember(Name = "Timed", EmitDefaultValue = false)]
        public bool? Timed { get; set; }
        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }
        [DataMember(Name = "FileNumberString", EmitDefaultValue = false)]
        public string FileNumberString { get; set; }
        /// <summary>
        /// A Count of zero is still written, because the default of Int32? is null and only null is
        /// omitted.
        /// </summary>
        [DataMember(Name = "Count", EmitDefaultValue = false)]
        public Int32? Count { get; set; }
        [DataMember(Name = "TotalTax", EmitDefaultValue = false)]
        public Double? TotalTax { get; set; }
        [DataMember(Name = "InclusiveTax", EmitDefaultValue = false)]
        public bool? InclusiveTax { get; set; }
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Guid? TaxCodeId { get; set; }
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public String Memo { get; set; }
        [DataMember(Name = "CalculationMode", EmitDefaultValue = false)]
        public int? CalculationMode { get; set; }
        [DataMember(Name = "FeesCreatedByStaffId", EmitDefaultValue = false)]
        public Guid? FeesCreatedByStaffId { get; set; }
        [DataMember(Name = "AttributeFeesToStaffId", EmitDefaultValue = false)]
        public Guid? AttributeFeesToStaffId { get; set; }
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public String ExternalURL { get; set; }
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public String ExternalJSON { get; set; }
        [DataMember(Name = "WorkDoneByStaffInitials", EmitDefaultValue = false)]
        public String WorkDoneByStaffInitials { get; set; }
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }
        [DataMember(Name = "FeeId", EmitDefaultValue = false)]
        public Guid? FeeId { get; set; }
        [DataMember(Name = "InvoiceItemId", EmitDefaultValue = false)]
        public Guid? InvoiceItemId { get; set; }
        [DataMember(Name = "WorkDoneByStaffId", EmitDefaultValue = false)]
        public Guid? WorkDoneByStaffId { get; set; }
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public Guid? TaskCodeId { get; set; }
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }
    }
}
