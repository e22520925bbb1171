/*
 * Holds one invoice row with its matter, staff, debtor and totals flattened into a single object,
 * serialized under PascalCase keys with null members omitted. Most related parties appear twice,
 * as a GUID and as a display string. The two are separate members, and nothing here keeps them
 * consistent. The invoice is identified by InvoiceGUID together with InvoiceRowVers, the same pair
 * of keys the InvoiceStatus class carries.
 */
using System;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the InvoiceLAAFMI attributes .
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceLAAFMI
    {
        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Guid? InvoiceGUID { get; set; }

        [DataMember(Name = "InvoiceRowVers", EmitDefaultValue = false)]
        public long? InvoiceRowVers { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }

        [DataMember(Name = "MatterNo", EmitDefaultValue = false)]
        public string MatterNo { get; set; }

        /// <summary>
        /// StatusID is the integer code and Status a text form; they are independent members, so
        /// setting one does not set the other.
        /// </summary>
        [DataMember(Name = "StatusID", EmitDefaultValue = false)]
        public int? StatusID { get; set; }

        [DataMember(Name = "Status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "ActingStaffGUID", EmitDefaultValue = false)]
        public Guid? ActingStaffGUID { get; set; }

        [DataMember(Name = "StaffActing", EmitDefaultValue = false)]
        public string StaffActing { get; set; }

        [DataMember(Name = "ResponsibleStaffGUID", EmitDefaultValue = false)]
        public Guid? ResponsibleStaffGUID { get; set; }

        [DataMember(Name = "StaffResponsible", EmitDefaultValue = false)]
        public string StaffResponsible { get; set; }

        [DataMember(Name = "DebtorGUID", EmitDefaultValue = false)]
        public Guid? DebtorGUID { get; set; }

        [DataMember(Name = "Debtor", EmitDefaultValue = false)]
        public string Debtor { get; set; }

        /// <summary>
        /// InvoiceTotal and InvoiceBalanceDue are separate doubles; the balance is not derived from
        /// the total here.
        /// </summary>
        [DataMember(Name = "InvoiceTotal", EmitDefaultValue = false)]
        public double? InvoiceTotal { get; set; }

        [DataMember(Name = "InvoiceBalanceDue", EmitDefaultValue = false)]
        public double? InvoiceBalanceDue { get; set; }

        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }

        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }

        /// <summary>
        /// DueDate is a string while TransactionDate is a DateTime?, so DueDate is passed through
        /// unparsed in whatever format it arrives.
        /// </summary>
        [DataMember(Name = "DueDate", EmitDefaultValue = false)]
        public string DueDate { get; set; }

        [DataMember(Name = "Email", EmitDefaultValue = false)]
        public string Email { get; set; }

        [DataMember(Name = "LayoutGUID", EmitDefaultValue = false)]
        public Guid? LayoutGUID { get; set; }
    }
}
