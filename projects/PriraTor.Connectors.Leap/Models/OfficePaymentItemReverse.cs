/*
 * Describes one line of an office-payment reversal, carried in the OfficePaymentItems list of
 * OfficePaymentReverse. It holds the matter, amounts, tax code and tax splits as optional
 * data-contract members that are left out when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentItemReverse
    {
        [DataMember(Name = "OfficePaymentItemGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficePaymentItemGUID { get; set; }

        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Nullable<Guid> MatterGUID { get; set; }

        /// <summary>
        /// These amounts use OfficePayment-prefixed wire names, unlike the plain AmountIncTax,
        /// AmountExTax and AmountTax of OfficePaymentItemInitialisation, so values copied between
        /// the two models have to be mapped by name.
        /// </summary>
        [DataMember(Name = "OfficePaymentAmountIncTax", EmitDefaultValue = false)]
        public Nullable<double> OfficePaymentAmountIncTax { get; set; }

        [DataMember(Name = "OfficePaymentAmountExTax", EmitDefaultValue = false)]
        public Nullable<double> OfficePaymentAmountExTax { get; set; }

        [DataMember(Name = "OfficePaymentAmountTax", EmitDefaultValue = false)]
        public Nullable<double> OfficePaymentAmountTax { get; set; }

        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        [DataMember(Name = "BillingMode", EmitDefaultValue = false)]
        public Nullable<int> BillingMode { get; set; }

        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public Nullable<Int64> RowVersion { get; set; }

        /// <summary>
        /// The wire name is OfficePaymentItemReverseeGUID, and incoming data fills this property
        /// only under that exact name.
        /// </summary>
        [DataMember(Name = "OfficePaymentItemReverseeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficePaymentItemReverseeGUID { get; set; }

        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> TaxCodeGUID { get; set; }

        /// <summary>
        /// This member is named as an Id but typed Nullable&lt;Guid&gt;.
        /// </summary>
        [DataMember(Name = "AnticipatedPaymentId", EmitDefaultValue = false)]
        public Nullable<Guid> AnticipatedPaymentId { get; set; }

        [DataMember(Name = "OfficePaymentItemTaxSplits", EmitDefaultValue = false)]
        public List<OfficePaymentItemTaxSplitLADSO> OfficePaymentItemTaxSplits { get; set; }
    }
}
