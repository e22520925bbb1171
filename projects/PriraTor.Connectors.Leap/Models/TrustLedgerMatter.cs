/*
 * Describes one row of TrustLedger.TrustLedgerMatterList. It has the same date, text, amount,
 * identifier and sequence members as TrustLedgerHistory, plus TransactionNumberNoPrefix,
 * PaymentTypeID and Amount. The two types share no base class, so code moving data from one to the
 * other copies each property by hand and has to convert Reconciled between int? and bool?.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustLedgerMatter
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        
        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }
        
        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }
        
        /// <summary>
        /// Held beside TransactionNumber as a separate string; neither is derived from the other
        /// here, so each is filled only from its own key.
        /// </summary>
        [DataMember(Name = "TransactionNumberNoPrefix", EmitDefaultValue = false)]
        public string TransactionNumberNoPrefix { get; set; }
        
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
        
        [DataMember(Name = "TransactionDescription", EmitDefaultValue = false)]
        public string TransactionDescription { get; set; }
        
        [DataMember(Name = "AmountWithdrawal", EmitDefaultValue = false)]
        public double? AmountWithdrawal { get; set; }
        
        [DataMember(Name = "AmountDeposit", EmitDefaultValue = false)]
        public double? AmountDeposit { get; set; }
        
        /// <summary>
        /// A nullable int, unlike the bool? in TrustLedgerHistory; a value of 0 is still written on
        /// output, because only null is skipped.
        /// </summary>
        [DataMember(Name = "Reconciled", EmitDefaultValue = false)]
        public int? Reconciled { get; set; }
        
        [DataMember(Name = "TransactionItemGUID", EmitDefaultValue = false)]
        public Guid? TransactionItemGUID { get; set; }
        
        [DataMember(Name = "TransactionHeaderGUID", EmitDefaultValue = false)]
        public Guid? TransactionHeaderGUID { get; set; }
        
        [DataMember(Name = "PaymentTypeID", EmitDefaultValue = false)]
        public int? PaymentTypeID { get; set; }
        
        [DataMember(Name = "TransactionType", EmitDefaultValue = false)]
        public int? TransactionType { get; set; }
        
        [DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
        public int? AbsSeqNum { get; set; }
        
        [DataMember(Name = "SeqNum", EmitDefaultValue = false)]
        public int? SeqNum { get; set; }
        
        /// <summary>
        /// Sits beside AmountWithdrawal and AmountDeposit and is not computed from them here, so a
        /// row can carry values that disagree.
        /// </summary>
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }
    }
}
