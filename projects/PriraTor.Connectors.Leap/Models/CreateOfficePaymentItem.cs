using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// One line of an office payment. The IncTax, ExTax and Tax amounts are three independent
    /// double members, and nothing here derives one from the others. A caller that wants 110 inc
    /// tax, 100 ex tax and 10 tax must set all three. A value of 0 is sent, while a null is
    /// omitted. Leaving OfficePaymentItemTaxSplits null omits the key, but an empty list sends [].
    /// </summary>
    [DataContract]
    public class CreateOfficePaymentItem {
        /// <summary>
        /// Gets or Sets OfficePaymentItemGUID
        /// </summary>
        [DataMember(Name="OfficePaymentItemGUID", EmitDefaultValue=false)]
        public Guid? OfficePaymentItemGUID { get; set; }
        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name="MatterGUID", EmitDefaultValue=false)]
        public Guid? MatterGUID { get; set; }
        /// <summary>
        /// Gets or Sets OfficePaymentAmountIncTax
        /// </summary>
        [DataMember(Name="OfficePaymentAmountIncTax", EmitDefaultValue=false)]
        public double? OfficePaymentAmountIncTax { get; set; }
        /// <summary>
        /// Gets or Sets OfficePaymentAmountExTax
        /// </summary>
        [DataMember(Name="OfficePaymentAmountExTax", EmitDefaultValue=false)]
        public double? OfficePaymentAmountExTax { get; set; }
        /// <summary>
        /// Gets or Sets OfficePaymentAmountTax
        /// </summary>
        [DataMember(Name="OfficePaymentAmountTax", EmitDefaultValue=false)]
        public double? OfficePaymentAmountTax { get; set; }
        /// <summary>
        /// Gets or Sets BillingDescription
        /// </summary>
        [DataMember(Name="BillingDescription", EmitDefaultValue=false)]
        public string BillingDescription { get; set; }
        /// <summary>
        /// Gets or Sets BillingMode
        /// </summary>
        [DataMember(Name="BillingMode", EmitDefaultValue=false)]
        public int? BillingMode { get; set; }
        /// <summary>
        /// Gets or Sets RowVers
        /// </summary>
        [DataMember(Name="RowVers", EmitDefaultValue=false)]
        public long? RowVers { get; set; }
        /// <summary>
        /// Gets or Sets TaxCodeGUID
        /// </summary>
        [DataMember(Name="TaxCodeGUID", EmitDefaultValue=false)]
        public Guid? TaxCodeGUID { get; set; }
        /// <summary>
        /// Gets or Sets PaymentRequestId
        /// </summary>
        [DataMember(Name="PaymentRequestId", EmitDefaultValue=false)]
        public Guid? PaymentRequestId { get; set; }
        /// <summary>
        /// Gets or Sets OfficePaymentItemTaxSplits
        /// </summary>
        [DataMember(Name="OfficePaymentItemTaxSplits", EmitDefaultValue=false)]
        public List<OfficePaymentItemTaxSplitLADSO> OfficePaymentItemTaxSplits { get; set; }
    }
}
