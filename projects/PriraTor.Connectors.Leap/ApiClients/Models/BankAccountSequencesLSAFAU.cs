#pragma warning disable CS1591

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    using System;
    using System.Runtime.Serialization;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.ComponentModel.DataAnnotations;
    using System.Numerics;

    /// <summary>
    /// Sequence contract referenced by BankAccountLSAFAU2. It has the same members as the other
    /// sequence classes, and a null member is not written.
    /// </summary>
    [DataContract]
    public class BankAccountSequencesLSAFAU {
        /// <summary>
        /// Gets or Sets ChequeNumber
        /// </summary>
        [DataMember(Name="ChequeNumber", EmitDefaultValue=false)]
        public int? ChequeNumber { get; set; }
        /// <summary>
        /// Gets or Sets ReceiptNumber
        /// </summary>
        [DataMember(Name="ReceiptNumber", EmitDefaultValue=false)]
        public int? ReceiptNumber { get; set; }
        /// <summary>
        /// Gets or Sets BankDepositNumber
        /// </summary>
        [DataMember(Name="BankDepositNumber", EmitDefaultValue=false)]
        public int? BankDepositNumber { get; set; }
        /// <summary>
        /// Gets or Sets JournalNumber
        /// </summary>
        [DataMember(Name="JournalNumber", EmitDefaultValue=false)]
        public int? JournalNumber { get; set; }
        /// <summary>
        /// Gets or Sets ReceiptsReport
        /// </summary>
        [DataMember(Name="ReceiptsReport", EmitDefaultValue=false)]
        public int? ReceiptsReport { get; set; }
        /// <summary>
        /// Gets or Sets PaymentsReport
        /// </summary>
        [DataMember(Name="PaymentsReport", EmitDefaultValue=false)]
        public int? PaymentsReport { get; set; }
        /// <summary>
        /// Gets or Sets JournalsReport
        /// </summary>
        [DataMember(Name="JournalsReport", EmitDefaultValue=false)]
        public int? JournalsReport { get; set; }
        /// <summary>
        /// Gets or Sets BankRecCurrentStatementDate
        /// </summary>
        [DataMember(Name="BankRecCurrentStatementDate", EmitDefaultValue=false)]
        public DateTime? BankRecCurrentStatementDate { get; set; }
        /// <summary>
        /// Gets or Sets BankRecStatementBalance
        /// </summary>
        [DataMember(Name="BankRecStatementBalance", EmitDefaultValue=false)]
        public double? BankRecStatementBalance { get; set; }
        /// <summary>
        /// Gets or Sets BankRecStatementDate
        /// </summary>
        [DataMember(Name="BankRecStatementDate", EmitDefaultValue=false)]
        public DateTime? BankRecStatementDate { get; set; }
        /// <summary>
        /// Gets or Sets EFTNumber
        /// </summary>
        [DataMember(Name="EFTNumber", EmitDefaultValue=false)]
        public int? EFTNumber { get; set; }
        /// <summary>
        /// Gets or Sets LastEOM
        /// </summary>
        [DataMember(Name="LastEOM", EmitDefaultValue=false)]
        public DateTime? LastEOM { get; set; }
    }
}
