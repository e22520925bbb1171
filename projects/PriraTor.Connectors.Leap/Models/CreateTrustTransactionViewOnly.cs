/*
 * Maps one trust transaction row as a data contract, with separate credit and debit amount fields
 * and identifiers for where the row came from. Each DataMember Name matches its property name.
 * Even so, renaming a property alone leaves the wire key unchanged, and any null value is dropped
 * from the output.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract()]
    public partial class CreateTrustTransactionViewOnly
    {
        [DataMember(Name = "TransactionId", EmitDefaultValue = false)]
        public Guid? TransactionId { get; set; }

        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        [DataMember(Name = "ItemType", EmitDefaultValue = false)]
        public string ItemType { get; set; }

        [DataMember(Name = "ItemRefNum", EmitDefaultValue = false)]
        public string ItemRefNum { get; set; }

        [DataMember(Name = "TransDate", EmitDefaultValue = false)]
        public DateTime? TransDate { get; set; }

        [DataMember(Name = "PayeePayor", EmitDefaultValue = false)]
        public string PayeePayor { get; set; }

        [DataMember(Name = "ItemDescription", EmitDefaultValue = false)]
        public string ItemDescription { get; set; }

        /// <summary>
        /// The key is spelled AmounCrIncGst as it stands, and the serializer matches this exact
        /// string. Changing the spelling in Name would change the key that is sent and read.
        /// </summary>
        [DataMember(Name = "AmounCrIncGst", EmitDefaultValue = false)]
        public double? AmounCrIncGst { get; set; }

        /// <summary>
        /// Debit counterpart of AmounCrIncGst, with the same spelling. A row can carry either
        /// amount, both or neither, since each is a separate double?.
        /// </summary>
        [DataMember(Name = "AmounDrIncGst", EmitDefaultValue = false)]
        public double? AmounDrIncGst { get; set; }

        [DataMember(Name = "ClientName", EmitDefaultValue = false)]
        public string ClientName { get; set; }

        [DataMember(Name = "ExternalFileNum", EmitDefaultValue = false)]
        public string ExternalFileNum { get; set; }

        [DataMember(Name = "ExternalCodeUnique", EmitDefaultValue = false)]
        public string ExternalCodeUnique { get; set; }

        [DataMember(Name = "ImportedFrom", EmitDefaultValue = false)]
        public string ImportedFrom { get; set; }

        [DataMember(Name = "ExternalOrder", EmitDefaultValue = false)]
        public int? ExternalOrder { get; set; }

        /// <summary>
        /// Here Reconciled is bool?, so false is still written. The deposit and payment contracts
        /// use int? for the same key.
        /// </summary>
        [DataMember(Name = "Reconciled", EmitDefaultValue = false)]
        public bool? Reconciled { get; set; }

        [DataMember(Name = "AccountId", EmitDefaultValue = false)]
        public Guid? AccountId { get; set; }

        [DataMember(Name = "SystemDate", EmitDefaultValue = false)]
        public DateTime? SystemDate { get; set; }

        [DataMember(Name = "StatDepositMatter", EmitDefaultValue = false)]
        public bool? StatDepositMatter { get; set; }
    }
}
