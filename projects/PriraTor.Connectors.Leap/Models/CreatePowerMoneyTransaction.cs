using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// A money movement on a power account, with AccountId and MatterId as its links.
    /// TransactionType is a bare int?, and this file defines no enum for it. The Guid member here
    /// is spelled PaymentTypeGuid, unlike PaymentTypeGUID on the payment and receipt models, so the
    /// key differs too. TransactionDate and EntryDate are separate members, and both are sent only
    /// when set.
    /// </summary>
    [DataContract]
    public class CreatePowerMoneyTransaction {
        /// <summary>
        /// Gets or Sets TransactionId
        /// </summary>
        [DataMember(Name="TransactionId", EmitDefaultValue=false)]
        public Guid? TransactionId { get; set; }
        /// <summary>
        /// Gets or Sets AccountId
        /// </summary>
        [DataMember(Name="AccountId", EmitDefaultValue=false)]
        public Guid? AccountId { get; set; }
        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name="MatterId", EmitDefaultValue=false)]
        public Guid? MatterId { get; set; }
        /// <summary>
        /// Gets or Sets TransactionDate
        /// </summary>
        [DataMember(Name="TransactionDate", EmitDefaultValue=false)]
        public DateTime? TransactionDate { get; set; }
        /// <summary>
        /// Gets or Sets EntryDate
        /// </summary>
        [DataMember(Name="EntryDate", EmitDefaultValue=false)]
        public DateTime? EntryDate { get; set; }
        /// <summary>
        /// Gets or Sets TransactionType
        /// </summary>
        [DataMember(Name="TransactionType", EmitDefaultValue=false)]
        public int? TransactionType { get; set; }
        /// <summary>
        /// Gets or Sets PayeePayor
        /// </summary>
        [DataMember(Name="PayeePayor", EmitDefaultValue=false)]
        public string PayeePayor { get; set; }
        /// <summary>
        /// Gets or Sets Amount
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public double? Amount { get; set; }
        /// <summary>
        /// Gets or Sets Reason
        /// </summary>
        [DataMember(Name="Reason", EmitDefaultValue=false)]
        public string Reason { get; set; }
        /// <summary>
        /// Gets or Sets AuthorisedById
        /// </summary>
        [DataMember(Name="AuthorisedById", EmitDefaultValue=false)]
        public Guid? AuthorisedById { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeGuid
        /// </summary>
        [DataMember(Name="PaymentTypeGuid", EmitDefaultValue=false)]
        public Guid? PaymentTypeGuid { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeName
        /// </summary>
        [DataMember(Name="PaymentTypeName", EmitDefaultValue=false)]
        public string PaymentTypeName { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeId
        /// </summary>
        [DataMember(Name="PaymentTypeId", EmitDefaultValue=false)]
        public int? PaymentTypeId { get; set; }
        /// <summary>
        /// Gets or Sets PaymentTypeDetails
        /// </summary>
        [DataMember(Name="PaymentTypeDetails", EmitDefaultValue=false)]
        public PaymentTypeDetail PaymentTypeDetails { get; set; }
        /// <summary>
        /// Gets or Sets WarningAcknowledgments
        /// </summary>
        [DataMember(Name="WarningAcknowledgments", EmitDefaultValue=false)]
        public List<int?> WarningAcknowledgments { get; set; }
    }
}
