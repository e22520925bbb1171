/*
 * Describes one disbursement row from a listing reply. Ids are nullable Guids and amounts are
 * nullable doubles, while staff, matter and reporting group each come as both an id and a name.
 * Every member is nullable or a string, so a key missing from the payload leaves that property
 * null rather than failing. Because EmitDefaultValue is false, null members are left out when the
 * object is written back out.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// These wire keys are PascalCase, unlike the camelCase keys of the diary models, so the
    /// DataMember names, not the property names, decide what is matched.
    /// </summary>
    [DataContract]
    public class DisbursementListing
    { 
        [DataMember(Name="DisbursementId", EmitDefaultValue=false)]
        public Nullable<Guid> DisbursementId { get; set; }
        [DataMember(Name="MatterId", EmitDefaultValue=false)]
        public Nullable<Guid> MatterId { get; set; }
        [DataMember(Name="DisbursementType", EmitDefaultValue=false)]
        public string DisbursementType { get; set; }
        [DataMember(Name="TransactionDate", EmitDefaultValue=false)]
        public Nullable<DateTime> TransactionDate { get; set; }
        [DataMember(Name="TransactionNumber", EmitDefaultValue=false)]
        public string TransactionNumber { get; set; }
        /// <summary>
        /// The key keeps an underscore that the property name drops, so renaming the property is
        /// harmless but changing the Name breaks the match. The inc-tax, ex-tax and tax amounts
        /// arrive as separate values, and nothing here checks that they add up.
        /// </summary>
        [DataMember(Name="Amount_IncTax", EmitDefaultValue=false)]
        public Nullable<double> AmountIncTax { get; set; }
        [DataMember(Name="Amount_ExTax", EmitDefaultValue=false)]
        public Nullable<double> AmountExTax { get; set; }
        [DataMember(Name="Amount_Tax", EmitDefaultValue=false)]
        public Nullable<double> AmountTax { get; set; }
        /// <summary>
        /// Reversed and Deleted each have their own date, and every flag and date is read
        /// independently, so one can be set without the other.
        /// </summary>
        [DataMember(Name="Reversed", EmitDefaultValue=false)]
        public Nullable<bool> Reversed { get; set; }
        [DataMember(Name="ReversalDate", EmitDefaultValue=false)]
        public Nullable<DateTime> ReversalDate { get; set; }
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public Nullable<bool> Deleted { get; set; }
        [DataMember(Name="DeletedDate", EmitDefaultValue=false)]
        public Nullable<DateTime> DeletedDate { get; set; }
        [DataMember(Name="BillingMode", EmitDefaultValue=false)]
        public Nullable<int> BillingMode { get; set; }
        [DataMember(Name="IsBilled", EmitDefaultValue=false)]
        public Nullable<bool> IsBilled { get; set; }
        [DataMember(Name="MatterNumber", EmitDefaultValue=false)]
        public string MatterNumber { get; set; }
        [DataMember(Name="MatterTypeId", EmitDefaultValue=false)]
        public string MatterTypeId { get; set; }
        [DataMember(Name="MatterType", EmitDefaultValue=false)]
        public string MatterType { get; set; }
        [DataMember(Name="StaffResponsibleId", EmitDefaultValue=false)]
        public Nullable<Guid> StaffResponsibleId { get; set; }
        [DataMember(Name="StaffResponsibleName", EmitDefaultValue=false)]
        public string StaffResponsibleName { get; set; }
        [DataMember(Name="StaffActingId", EmitDefaultValue=false)]
        public Nullable<Guid> StaffActingId { get; set; }
        [DataMember(Name="StaffActingName", EmitDefaultValue=false)]
        public string StaffActingName { get; set; }
        [DataMember(Name="StaffCreditId", EmitDefaultValue=false)]
        public Nullable<Guid> StaffCreditId { get; set; }
        [DataMember(Name="StaffCreditName", EmitDefaultValue=false)]
        public string StaffCreditName { get; set; }
        [DataMember(Name="ReportingGroupId", EmitDefaultValue=false)]
        public Nullable<Guid> ReportingGroupId { get; set; }
        [DataMember(Name="ReportingGroup", EmitDefaultValue=false)]
        public string ReportingGroup { get; set; }
        /// <summary>
        /// The property has a leading underscore while the key stays Client; the Name attribute is
        /// what ties them together.
        /// </summary>
        [DataMember(Name="Client", EmitDefaultValue=false)]
        public string _Client { get; set; }
    }
}
