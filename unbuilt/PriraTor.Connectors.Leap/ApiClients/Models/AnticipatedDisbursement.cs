/*
 * Carries an invoice-item disbursement: GUID keys written with an uppercase GUID suffix, three
 * amounts, a row version and a list of tax splits. Null members are left out of the output. An
 * empty TaxSplits list is still written as [].
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class AnticipatedDisbursement {
        [DataMember(Name="InvoiceItemGUID", EmitDefaultValue=false)]
        public Guid? InvoiceItemGUID { get; set; }
        [DataMember(Name="AnticipatedDisbursementGUID", EmitDefaultValue=false)]
        public Guid? AnticipatedDisbursementGUID { get; set; }
        [DataMember(Name="TaxCodeGUID", EmitDefaultValue=false)]
        public Guid? TaxCodeGUID { get; set; }
        [DataMember(Name="AmountExTax", EmitDefaultValue=false)]
        public double? AmountExTax { get; set; }
        [DataMember(Name="AmountIncTax", EmitDefaultValue=false)]
        public double? AmountIncTax { get; set; }
        [DataMember(Name="AmountTax", EmitDefaultValue=false)]
        public double? AmountTax { get; set; }
        /// <summary>
        /// The key here is RowVers, not the RowVersion used by AnticipatedDisbursementLADSAV, so
        /// the two classes do not share a wire name for this value.
        /// </summary>
        [DataMember(Name="RowVers", EmitDefaultValue=false)]
        public long? RowVers { get; set; }
        [DataMember(Name="StaffGUID", EmitDefaultValue=false)]
        public Guid? StaffGUID { get; set; }
        [DataMember(Name="TaxSplits", EmitDefaultValue=false)]
        public List<InvoiceItemsTaxSplitLADSO> TaxSplits { get; set; }
    }
}
