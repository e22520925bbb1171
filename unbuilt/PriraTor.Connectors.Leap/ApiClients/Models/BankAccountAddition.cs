/*
 * Records one addition to a bank account: its own GUID, the account's GUID, a date, an amount, a
 * reason and an import source. Each field is nullable and omitted when null.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class BankAccountAddition {
        [DataMember(Name="AdditionGUID", EmitDefaultValue=false)]
        public Guid? AdditionGUID { get; set; }
        [DataMember(Name="BankAccountGUID", EmitDefaultValue=false)]
        public Guid? BankAccountGUID { get; set; }
        [DataMember(Name="AdditionDate", EmitDefaultValue=false)]
        public DateTime? AdditionDate { get; set; }
        /// <summary>
        /// Amount is a double?, so 0.0 is sent and only null is omitted.
        /// </summary>
        [DataMember(Name="Amount", EmitDefaultValue=false)]
        public double? Amount { get; set; }
        [DataMember(Name="Reason", EmitDefaultValue=false)]
        public string Reason { get; set; }
        [DataMember(Name="ImportedFrom", EmitDefaultValue=false)]
        public string ImportedFrom { get; set; }
    }
}
