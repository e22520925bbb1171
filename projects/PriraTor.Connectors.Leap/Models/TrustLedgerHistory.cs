/*
 * Describes one row as a flat set of nullable dates, text, amounts, identifiers and sequence
 * numbers, and is the element type of TrustLedger.TrustLedgerHistoryList. Withdrawal and deposit
 * are separate members, so a row read from JSON may have either, both or neither set.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustLedgerHistory
    {
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }
        
        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }
        
        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }
        
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }
        
        [DataMember(Name = "TransactionDescription", EmitDefaultValue = false)]
        public string TransactionDescription { get; set; }
        
        [DataMember(Name = "AmountWithdrawal", EmitDefaultValue = false)]
        public double? AmountWithdrawal { get; set; }
        
        [DataMember(Name = "AmountDeposit", EmitDefaultValue = false)]
        public double? AmountDeposit { get; set; }
        
        /// <summary>
        /// Typed bool? here, while TrustLedgerMatter.Reconciled is int?, so the same key is read as
        /// true/false in this type and as a number in the other.
        /// </summary>
        [DataMember(Name = "Reconciled", EmitDefaultValue = false)]
        public bool? Reconciled { get; set; }
        
        [DataMember(Name = "TransactionItemGUID", EmitDefaultValue = false)]
        public Guid? TransactionItemGUID { get; set; }
        
        [DataMember(Name = "TransactionHeaderGUID", EmitDefaultValue = false)]
        public Guid? TransactionHeaderGUID { get; set; }
        
        [DataMember(Name = "TransactionType", EmitDefaultValue = false)]
        public int? TransactionType { get; set; }
        
        /// <summary>
        /// AbsSeqNum and SeqNum are separate nullable ints, and nothing here orders rows by either.
        /// </summary>
        [DataMember(Name = "AbsSeqNum", EmitDefaultValue = false)]
        public int? AbsSeqNum { get; set; }
        
        [DataMember(Name = "SeqNum", EmitDefaultValue = false)]
        public int? SeqNum { get; set; }
    }
}
