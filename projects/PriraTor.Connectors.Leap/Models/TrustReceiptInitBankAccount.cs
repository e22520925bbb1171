/*
 * Describes one entry of TrustReceiptInitData.BankAccounts. It holds identity and display text,
 * usage and deletion flags, cheque layout settings, running document numbers and reconciliation
 * figures. All of these are nullable and keyed by the names in each attribute. No member is
 * computed from another, so the type only moves values between JSON and code.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustReceiptInitBankAccount
    {
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Guid? BankAccountGUID { get; set; }
        
        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }
        
        [DataMember(Name = "AccountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }
        
        [DataMember(Name = "BSB", EmitDefaultValue = false)]
        public string BSB { get; set; }
        
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }
        
        [DataMember(Name = "AccountUsage", EmitDefaultValue = false)]
        public int? AccountUsage { get; set; }
        
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        
        /// <summary>
        /// A long?, so values past the int range still round-trip without truncation.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        
        [DataMember(Name = "Drawer", EmitDefaultValue = false)]
        public string Drawer { get; set; }
        
        [DataMember(Name = "ChequeSVGLayoutGUID", EmitDefaultValue = false)]
        public Guid? ChequeSVGLayoutGUID { get; set; }
        
        [DataMember(Name = "ChequeLayoutId", EmitDefaultValue = false)]
        public int? ChequeLayoutId { get; set; }
        
        /// <summary>
        /// Both margins are whole numbers only, since each is int?.
        /// </summary>
        [DataMember(Name = "ChequeMarginV", EmitDefaultValue = false)]
        public int? ChequeMarginV { get; set; }
        
        [DataMember(Name = "ChequeMarginH", EmitDefaultValue = false)]
        public int? ChequeMarginH { get; set; }
        
        /// <summary>
        /// ChequeNumber, ReceiptNumber, BankDepositNumber, JournalNumber and EFTNumber are plain
        /// nullable ints. Nothing here increments them, and 0 is written rather than skipped.
        /// </summary>
        [DataMember(Name = "ChequeNumber", EmitDefaultValue = false)]
        public int? ChequeNumber { get; set; }
        
        [DataMember(Name = "ReceiptNumber", EmitDefaultValue = false)]
        public int? ReceiptNumber { get; set; }
        
        [DataMember(Name = "BankDepositNumber", EmitDefaultValue = false)]
        public int? BankDepositNumber { get; set; }
        
        [DataMember(Name = "JournalNumber", EmitDefaultValue = false)]
        public int? JournalNumber { get; set; }
        
        [DataMember(Name = "EFTNumber", EmitDefaultValue = false)]
        public int? EFTNumber { get; set; }
        
        /// <summary>
        /// Both of these dates are strings, not DateTime?, so their text passes through without
        /// date parsing and keeps whatever format the JSON had. Callers that need a date parse it
        /// themselves.
        /// </summary>
        [DataMember(Name = "BankCurrentDate", EmitDefaultValue = false)]
        public string BankCurrentDate { get; set; }
        
        [DataMember(Name = "BankRecStatementDate", EmitDefaultValue = false)]
        public string BankRecStatementDate { get; set; }
        
        /// <summary>
        /// The only floating-point member; RapidPayVerificationStatus below is an int? code, also
        /// present on TrustReceiptInitPreference.
        /// </summary>
        [DataMember(Name = "BankRecStatementBalance", EmitDefaultValue = false)]
        public double? BankRecStatementBalance { get; set; }
        
        [DataMember(Name = "RapidPayVerificationStatus", EmitDefaultValue = false)]
        public int? RapidPayVerificationStatus { get; set; }
    }
}
