using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models 
{
    /// <summary>
    /// Request body for a power account. AccountBSB and AccountNumber are strings, so leading zeros
    /// survive unchanged, where a numeric type would strip them. Setting OpeningBalance to 0 sends
    /// 0, while leaving it null omits it. OpeningBalanceUnknown is a separate flag, and nothing
    /// here links it to OpeningBalance, so both can be sent together. DateOpened goes out as a
    /// serialised DateTime.
    /// </summary>
    [DataContract]
    public class CreatePowerAccount {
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
        /// Gets or Sets CodeUnique
        /// </summary>
        [DataMember(Name="CodeUnique", EmitDefaultValue=false)]
        public string CodeUnique { get; set; }
        /// <summary>
        /// Gets or Sets State
        /// </summary>
        [DataMember(Name="State", EmitDefaultValue=false)]
        public string State { get; set; }
        /// <summary>
        /// Gets or Sets Institution
        /// </summary>
        [DataMember(Name="Institution", EmitDefaultValue=false)]
        public string Institution { get; set; }
        /// <summary>
        /// Gets or Sets AccountBSB
        /// </summary>
        [DataMember(Name="AccountBSB", EmitDefaultValue=false)]
        public string AccountBSB { get; set; }
        /// <summary>
        /// Gets or Sets AccountNumber
        /// </summary>
        [DataMember(Name="AccountNumber", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
        /// <summary>
        /// Gets or Sets AccountName
        /// </summary>
        [DataMember(Name="AccountName", EmitDefaultValue=false)]
        public string AccountName { get; set; }
        /// <summary>
        /// Gets or Sets OpeningBalance
        /// </summary>
        [DataMember(Name="OpeningBalance", EmitDefaultValue=false)]
        public double? OpeningBalance { get; set; }
        /// <summary>
        /// Gets or Sets DateOpened
        /// </summary>
        [DataMember(Name="DateOpened", EmitDefaultValue=false)]
        public DateTime? DateOpened { get; set; }
        /// <summary>
        /// Gets or Sets OpeningBalanceUnknown
        /// </summary>
        [DataMember(Name="OpeningBalanceUnknown", EmitDefaultValue=false)]
        public bool? OpeningBalanceUnknown { get; set; }
        /// <summary>
        /// Gets or Sets AuthorityDetails
        /// </summary>
        [DataMember(Name="AuthorityDetails", EmitDefaultValue=false)]
        public string AuthorityDetails { get; set; }
        /// <summary>
        /// Gets or Sets WarningAcknowledgments
        /// </summary>
        [DataMember(Name="WarningAcknowledgments", EmitDefaultValue=false)]
        public List<int?> WarningAcknowledgments { get; set; }
    }
}
