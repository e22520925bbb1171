/*
 * Groups two row lists, one balance object and several scalar totals into a single contract. It
 * nests TrustLedgerMatter, TrustLedgerHistory and TrustLedgerBalance under the keys named on each
 * member. Every member is nullable and omitted when null, so a key missing from the JSON leaves
 * its property null after reading. Callers therefore check each list and object before use.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustLedger
    {
        /// <summary>
        /// Stays null rather than empty when the key is absent; an empty JSON array yields an empty
        /// list instead.
        /// </summary>
        [DataMember(Name = "TrustLedgerMatterList", EmitDefaultValue = false)]
        public List<TrustLedgerMatter> TrustLedgerMatterList { get; set; }
        
        [DataMember(Name = "TrustLedgerHistoryList", EmitDefaultValue = false)]
        public List<TrustLedgerHistory> TrustLedgerHistoryList { get; set; }
        
        [DataMember(Name = "TrustLedgerBalance", EmitDefaultValue = false)]
        public TrustLedgerBalance TrustLedgerBalance { get; set; }
        
        [DataMember(Name = "TotalDeposits", EmitDefaultValue = false)]
        public double? TotalDeposits { get; set; }
        
        [DataMember(Name = "TotalWithdrawals", EmitDefaultValue = false)]
        public double? TotalWithdrawals { get; set; }
        
        [DataMember(Name = "TrustAntDepositAmountMatter", EmitDefaultValue = false)]
        public double? TrustAntDepositAmountMatter { get; set; }
        
        [DataMember(Name = "TrustReason", EmitDefaultValue = false)]
        public string TrustReason { get; set; }
        
        [DataMember(Name = "TrustDefaultAccount", EmitDefaultValue = false)]
        public Guid? TrustDefaultAccount { get; set; }
        
        [DataMember(Name = "RapidPayCountryCode", EmitDefaultValue = false)]
        public int? RapidPayCountryCode { get; set; }
        
        [DataMember(Name = "IsLedgerShared", EmitDefaultValue = false)]
        public bool? IsLedgerShared { get; set; }
    }
}
