/*
 * Represents one office payment line tied to an invoice item. It holds tax-exclusive,
 * tax-inclusive and tax amounts and a list of InvoiceItemsTaxSplitLADSO entries, all as optional
 * data-contract members that are omitted when null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class OfficePaymentItem
    {
        [DataMember(Name = "InvoiceItemGUID", EmitDefaultValue = false)]
        public Nullable<Guid> InvoiceItemGUID { get; set; }

        [DataMember(Name = "OfficePaymentItemGUID", EmitDefaultValue = false)]
        public Nullable<Guid> OfficePaymentItemGUID { get; set; }

        [DataMember(Name = "TaxCodeGUID", EmitDefaultValue = false)]
        public Nullable<Guid> TaxCodeGUID { get; set; }

        [DataMember(Name = "AmountExTax", EmitDefaultValue = false)]
        public Nullable<double> AmountExTax { get; set; }

        [DataMember(Name = "AmountIncTax", EmitDefaultValue = false)]
        public Nullable<double> AmountIncTax { get; set; }

        [DataMember(Name = "AmountTax", EmitDefaultValue = false)]
        public Nullable<double> AmountTax { get; set; }

        /// <summary>
        /// The wire name is RowVers, not RowVersion as in the other payment models, so incoming
        /// data fills this property only when it uses this exact name.
        /// </summary>
        [DataMember(Name = "RowVers", EmitDefaultValue = false)]
        public Nullable<Int64> RowVers { get; set; }

        [DataMember(Name = "StaffGUID", EmitDefaultValue = false)]
        public Nullable<Guid> StaffGUID { get; set; }

        [DataMember(Name = "TaxSplits", EmitDefaultValue = false)]
        public List<InvoiceItemsTaxSplitLADSO> TaxSplits { get; set; }
    }
}
