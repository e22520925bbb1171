using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// An office level transaction to be associated to a matter
    /// </summary>
    [DataContract]
    public class OfficeHistoryTransaction
    {
        /// <summary>
        /// Gets or Sets HistoryId
        /// </summary>
        [DataMember(Name = "HistoryId", EmitDefaultValue = false)]
        public Guid? HistoryId { get; set; }

        /// <summary>
        /// Gets or Sets MatterId
        /// </summary>
        [DataMember(Name = "MatterId", EmitDefaultValue = false)]
        public Guid? MatterId { get; set; }

        /// <summary>
        /// Gets or Sets ImportedFrom
        /// </summary>
        [DataMember(Name = "ImportedFrom", EmitDefaultValue = false)]
        public string ImportedFrom { get; set; }

        /// <summary>
        /// Gets or Sets ImportedId
        /// </summary>
        [DataMember(Name = "ImportedId", EmitDefaultValue = false)]
        public string ImportedId { get; set; }

        /// <summary>
        /// Gets or Sets ItemType
        /// </summary>
        [DataMember(Name = "ItemType", EmitDefaultValue = false)]
        public string ItemType { get; set; }

        /// <summary>
        /// Gets or Sets ItemRefNum
        /// </summary>
        [DataMember(Name = "ItemRefNum", EmitDefaultValue = false)]
        public string ItemRefNum { get; set; }

        /// <summary>
        /// Gets or Sets ItemDescription
        /// </summary>
        [DataMember(Name = "ItemDescription", EmitDefaultValue = false)]
        public string ItemDescription { get; set; }

        /// <summary>
        /// Gets or Sets AmountDisbDr
        /// </summary>
        [DataMember(Name = "AmountDisbDr", EmitDefaultValue = false)]
        public double? AmountDisbDr { get; set; }

        /// <summary>
        /// Gets or Sets AmountDisbCr
        /// </summary>
        [DataMember(Name = "AmountDisbCr", EmitDefaultValue = false)]
        public double? AmountDisbCr { get; set; }

        /// <summary>
        /// Gets or Sets AmountDebtorsDr
        /// </summary>
        [DataMember(Name = "AmountDebtorsDr", EmitDefaultValue = false)]
        public double? AmountDebtorsDr { get; set; }

        /// <summary>
        /// Gets or Sets AmountDebtorsCr
        /// </summary>
        [DataMember(Name = "AmountDebtorsCr", EmitDefaultValue = false)]
        public double? AmountDebtorsCr { get; set; }

        /// <summary>
        /// Gets or Sets AmountDebtorsTotal
        /// </summary>
        [DataMember(Name = "AmountDebtorsTotal", EmitDefaultValue = false)]
        public double? AmountDebtorsTotal { get; set; }

        /// <summary>
        /// Gets or Sets PayeePayor
        /// </summary>
        [DataMember(Name = "PayeePayor", EmitDefaultValue = false)]
        public string PayeePayor { get; set; }

        /// <summary>
        /// Gets or Sets Unbilled
        /// </summary>
        [DataMember(Name = "Unbilled", EmitDefaultValue = false)]
        public bool? Unbilled { get; set; }

        /// <summary>
        /// Gets or Sets TransDate
        /// </summary>
        [DataMember(Name = "TransDate", EmitDefaultValue = false)]
        public DateTime? TransDate { get; set; }
    }

}
