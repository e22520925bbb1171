/*
 * Describes one transaction item on a matter: its date, billing description, quantity, billing
 * mode and transaction number. It also holds totals with and without tax, deletion state, row
 * version, external link data, and ids linking it to a cost recovery and an invoice item. All
 * members are nullable and are left out of the output when null.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterItemModel
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        [DataMember(Name = "Quantity", EmitDefaultValue = false)]
        public Int32? Quantity { get; set; }

        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public Int32? BillingMode { get; set; }

        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        /// <summary>
        /// Both the tax-inclusive and tax-exclusive totals are stored as received; the tax amount
        /// is not derived here.
        /// </summary>
        [DataMember(Name = "TotalIncTax", EmitDefaultValue = false)]
        public Double? TotalIncTax { get; set; }

        [DataMember(Name = "TotalExTax", EmitDefaultValue = false)]
        public Double? TotalExTax { get; set; }

        /// <summary>
        /// Deleted and DeletedDate are separate nullable values; nothing here keeps them consistent
        /// with each other.
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public Boolean? Deleted { get; set; }

        [DataMember(Name = "DeletedDate", EmitDefaultValue = false)]
        public DateTime? DeletedDate { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Int64? RowVersion { get; set; }

        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        /// <summary>
        /// ExternalJSON is held as an opaque string and is not parsed into an object.
        /// </summary>
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        [DataMember(Name = "CostRecoveryId", EmitDefaultValue = false)]
        public Guid? CostRecoveryId { get; set; }

        [DataMember(Name = "InvoiceItemId", EmitDefaultValue = false)]
        public Guid? InvoiceItemId { get; set; }
    }
}
