/*
 * Describes one debtor card's share of a split invoice, keyed by card and invoice GUIDs, with the
 * split, ex-tax, tax and balance amounts held as nullable doubles.
 */
namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System;
    using System.Runtime.Serialization;
    
    [DataContract]
    public class SplitDebtorCardLADSO
    {
        [DataMember(Name = "CardId", EmitDefaultValue = false)]	
        public System.Guid? CardId { get; set; }		
        [DataMember(Name = "InvoiceId", EmitDefaultValue = false)]	
        public System.Guid? InvoiceId { get; set; }		
        /// <summary>
        /// The default of double? is null, not zero, so a split of 0.0 is still written and only a
        /// null amount is dropped.
        /// </summary>
        [DataMember(Name = "SplitAmount", EmitDefaultValue = false)]	
        public double? SplitAmount { get; set; }		
        [DataMember(Name = "SplitAmountExTax", EmitDefaultValue = false)]	
        public double? SplitAmountExTax { get; set; }		
        [DataMember(Name = "SplitTax", EmitDefaultValue = false)]	
        public double? SplitTax { get; set; }		
        [DataMember(Name = "BalanceDue", EmitDefaultValue = false)]	
        public double? BalanceDue { get; set; }		
        [DataMember(Name = "CardAddress", EmitDefaultValue = false)]	
        public string CardAddress { get; set; }		
        /// <summary>
        /// BTIRef and BTI_Ref are separate wire keys of different types, a string and a long, and
        /// neither is derived from the other here.
        /// </summary>
        [DataMember(Name = "BTIRef", EmitDefaultValue = false)]	
        public string BTIRef { get; set; }		
        [DataMember(Name = "BTI_Ref", EmitDefaultValue = false)]	
        public long? BTI_Ref { get; set; }		
    }
}
