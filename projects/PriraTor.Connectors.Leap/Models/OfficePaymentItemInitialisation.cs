/*
 * Carries one payment line in the OfficePaymentItems list of OfficePaymentViewInitialisation. It
 * holds the matter, the line's amounts, its tax code and the linked invoice. A second group of
 * AD-prefixed fields has its own date, number, row version, amounts and balance due. As in the
 * other models, each member is nullable and dropped from output only when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentItemInitialisation
    {
        [DataMember(Name = "OfficePaymentItemGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficePaymentItemGUID { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Nullable<Guid> MatterGUID { get; set; }

        /// <summary>
        /// The three amounts are independent doubles, and nothing here keeps them in step. For 110
        /// including tax to equal 100 excluding tax plus 10 tax, the caller has to set all three
        /// values.
        /// </summary>
        [DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
        public Nullable<double> AmountIncTax { get; set; }

        [DataMember(Name = "AmountExTax", EmitDefaultValue = false)]
        public Nullable<double> AmountExTax { get; set; }

        [DataMember(Name = "AmountTax", EmitDefaultValue = false)]
        public Nullable<double> AmountTax { get; set; }

        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public Nullable<int> BillingMode { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> RowVersion { get; set; }

        /// <summary>
        /// The tax code is held both as text here and as TaxCodeGUID; they are separate members and
        /// are not checked against each other.
        /// </summary>
        [DataMember(Name = "TaxCode", EmitDefaultValue = false)]
        public string TaxCode { get; set; }

        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> TaxCodeGUID { get; set; }

        [DataMember(Name = "InvoiceGUID", EmitDefaultValue = false)]
        public Nullable<Guid> InvoiceGUID { get; set; }

        [DataMember(Name = "InvoiceNumber", EmitDefaultValue = false)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// ADDate is a string, not a DateTime, so its text is kept unparsed.
        /// </summary>
        [DataMember(Name = "ADDate", EmitDefaultValue = false)]
        public string ADDate { get; set; }

        [DataMember(Name = "ADNumber", EmitDefaultValue = false)]
        public string ADNumber { get; set; }

        [DataMember(Name = "ADGUID", EmitDefaultValue = false)]
        public Nullable<Guid> ADGUID { get; set; }

        [DataMember(Name = "ADRowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> ADRowVersion { get; set; }

        [DataMember(Name = "ADAmountIncTax", EmitDefaultValue = false)]
        public Nullable<double> ADAmountIncTax { get; set; }

        [DataMember(Name = "ADAmountExTax", EmitDefaultValue = false)]
        public Nullable<double> ADAmountExTax { get; set; }

        [DataMember(Name = "ADAmountTax", EmitDefaultValue = false)]
        public Nullable<double> ADAmountTax { get; set; }

        [DataMember(Name = "ADBalanceDue", EmitDefaultValue = false)]
        public Nullable<double> ADBalanceDue { get; set; }

        [DataMember(Name = "MatterFileNo", EmitDefaultValue = false)]
        public string MatterFileNo { get; set; }

        [DataMember(Name = "OfficePaymentItemReversedGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficePaymentItemReversedGUID { get; set; }

        /// <summary>
        /// A null list is left out of the output, but an empty list is not the default value, so it
        /// is written as an empty collection.
        /// </summary>
        [DataMember(Name = "OfficePaymentItemTaxSplits", EmitDefaultValue = false)]
        public List<OfficePaymentItemTaxSplitLADSO> OfficePaymentItemTaxSplits { get; set; }
    }
}
