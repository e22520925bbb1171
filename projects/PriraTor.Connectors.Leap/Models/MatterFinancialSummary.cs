/*
 * Holds a matter's financial summary as nullable numbers. Debtor balances, unbilled fees and
 * unbilled disbursements are each split into current, 30, 60 and 90 buckets. Billed totals, trust
 * and investment balances and three AgeingPeriod integers come alongside them. Every amount is
 * double?, so a missing key reads as null rather than zero, and a null amount is left out when
 * serialized.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MatterFinancialSummary
    {
        [DataMember(Name = "DebtorsCurrent", EmitDefaultValue = false)]
        public double? DebtorsCurrent { get; set; }

        /// <summary>
        /// The 30, 60 and 90 suffixes are only part of the key names; nothing in this class ties
        /// them to the AgeingPeriod values, and no totals are computed here.
        /// </summary>
        [DataMember(Name = "Debtors30", EmitDefaultValue = false)]
        public double? Debtors30 { get; set; }

        [DataMember(Name = "Debtors60", EmitDefaultValue = false)]
        public double? Debtors60 { get; set; }

        [DataMember(Name = "Debtors90", EmitDefaultValue = false)]
        public double? Debtors90 { get; set; }

        [DataMember(Name = "DebtorsCredit", EmitDefaultValue = false)]
        public double? DebtorsCredit { get; set; }

        [DataMember(Name = "UnbilledFeesCurrent", EmitDefaultValue = false)]
        public double? UnbilledFeesCurrent { get; set; }

        [DataMember(Name = "UnbilledFees30", EmitDefaultValue = false)]
        public double? UnbilledFees30 { get; set; }

        [DataMember(Name = "UnbilledFees60", EmitDefaultValue = false)]
        public double? UnbilledFees60 { get; set; }

        [DataMember(Name = "UnbilledFees90", EmitDefaultValue = false)]
        public double? UnbilledFees90 { get; set; }

        [DataMember(Name = "UnbilledDisbCurrent", EmitDefaultValue = false)]
        public double? UnbilledDisbCurrent { get; set; }

        [DataMember(Name = "UnbilledDisb30", EmitDefaultValue = false)]
        public double? UnbilledDisb30 { get; set; }

        [DataMember(Name = "UnbilledDisb60", EmitDefaultValue = false)]
        public double? UnbilledDisb60 { get; set; }

        [DataMember(Name = "UnbilledDisb90", EmitDefaultValue = false)]
        public double? UnbilledDisb90 { get; set; }

        /// <summary>
        /// Billed fees and billed disbursements have a single total each, with no ageing buckets.
        /// </summary>
        [DataMember(Name = "BilledFees", EmitDefaultValue = false)]
        public double? BilledFees { get; set; }

        [DataMember(Name = "BilledDisb", EmitDefaultValue = false)]
        public double? BilledDisb { get; set; }

        /// <summary>
        /// TrustAvailable and TrustBalance are separate keys; this class holds both as received and
        /// derives neither from the other.
        /// </summary>
        [DataMember(Name = "TrustAvailable", EmitDefaultValue = false)]
        public double? TrustAvailable { get; set; }

        [DataMember(Name = "TrustBalance", EmitDefaultValue = false)]
        public double? TrustBalance { get; set; }

        [DataMember(Name = "InvestBalance", EmitDefaultValue = false)]
        public double? InvestBalance { get; set; }

        [DataMember(Name = "PTFBalance", EmitDefaultValue = false)]
        public double? PTFBalance { get; set; }

        [DataMember(Name = "TrustRetainerBalance", EmitDefaultValue = false)]
        public double? TrustRetainerBalance { get; set; }

        /// <summary>
        /// These three are int? while the amounts are double?; the periods are stored as received.
        /// </summary>
        [DataMember(Name = "AgeingPeriod1", EmitDefaultValue = false)]
        public int? AgeingPeriod1 { get; set; }

        [DataMember(Name = "AgeingPeriod2", EmitDefaultValue = false)]
        public int? AgeingPeriod2 { get; set; }

        [DataMember(Name = "AgeingPeriod3", EmitDefaultValue = false)]
        public int? AgeingPeriod3 { get; set; }
    }
}
