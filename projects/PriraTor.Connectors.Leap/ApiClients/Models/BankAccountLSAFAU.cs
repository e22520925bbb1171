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
    /// Bank account contract with the same enums as BankAccountLSAFAR, plus AppId. It lacks
    /// Archived, the created and modified stamps, ImportedFrom and IPBankAccountNumber.
    /// </summary>
    [DataContract]
    public class BankAccountLSAFAU {
        /// <summary>
        /// Serialised through its EnumMember string; the values and the "SeperateInterestBearing"
        /// spelling match BankAccountLSAFAR.AccountUsageEnum.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AccountUsageEnum {
            [EnumMember(Value = "Office")]
            Office = 1,
            [EnumMember(Value = "Trust")]
            Trust = 2,
            [EnumMember(Value = "ControlledMoney")]
            ControlledMoney = 3,
            [EnumMember(Value = "Investment")]
            Investment = 4,
            [EnumMember(Value = "PowerMoney")]
            PowerMoney = 5,
            [EnumMember(Value = "DesignatedClient")]
            DesignatedClient = 6,
            /// <summary>
            /// The spelling has to match the service's string exactly, so do not correct it.
            /// </summary>
            [EnumMember(Value = "SeperateInterestBearing")]
            SeperateInterestBearing = 7
        }
        [DataMember(Name = "AccountUsage", EmitDefaultValue = false)]
        public AccountUsageEnum? AccountUsage { get; set; }
        /// <summary>
        /// Written as its EnumMember string and numbered from 1, so the default zero is never a
        /// member.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum RPVerificationStatusEnum {
            [EnumMember(Value = "Unverified")]
            Unverified = 1,
            [EnumMember(Value = "Verified")]
            Verified = 2,
            [EnumMember(Value = "Pending")]
            Pending = 3
        }
        [DataMember(Name = "RPVerificationStatus", EmitDefaultValue = false)]
        public RPVerificationStatusEnum? RPVerificationStatus { get; set; }
        /// <summary>
        /// Only this contract carries AppId. It is written as its EnumMember string, and an unset
        /// value is omitted.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum AppIdEnum {
            [EnumMember(Value = "Cloud")]
            Cloud = 1,
            [EnumMember(Value = "Leo")]
            Leo = 2,
            [EnumMember(Value = "Mobile")]
            Mobile = 3,
            [EnumMember(Value = "TimeSheet")]
            TimeSheet = 4
        }
        /// <summary>
        /// When null, the AppId key is left out of the JSON completely.
        /// </summary>
        [DataMember(Name = "AppId", EmitDefaultValue = false)]
        public AppIdEnum? AppId { get; set; }
        /// <summary>
        /// Gets or Sets BankAccountId
        /// </summary>
        [DataMember(Name="BankAccountId", EmitDefaultValue=false)]
        public Guid? BankAccountId { get; set; }
        /// <summary>
        /// Gets or Sets AccountName
        /// </summary>
        [DataMember(Name="AccountName", EmitDefaultValue=false)]
        public string AccountName { get; set; }
        /// <summary>
        /// Gets or Sets AccountNumber
        /// </summary>
        [DataMember(Name="AccountNumber", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
        /// <summary>
        /// Gets or Sets AccountBSB
        /// </summary>
        [DataMember(Name="AccountBSB", EmitDefaultValue=false)]
        public string AccountBSB { get; set; }
        /// <summary>
        /// Gets or Sets GLAccountCode
        /// </summary>
        [DataMember(Name="GLAccountCode", EmitDefaultValue=false)]
        public string GLAccountCode { get; set; }
        /// <summary>
        /// Gets or Sets CountryCode
        /// </summary>
        [DataMember(Name="CountryCode", EmitDefaultValue=false)]
        public string CountryCode { get; set; }
        /// <summary>
        /// Gets or Sets StateCode
        /// </summary>
        [DataMember(Name="StateCode", EmitDefaultValue=false)]
        public string StateCode { get; set; }
        /// <summary>
        /// Gets or Sets ChequeLayoutID
        /// </summary>
        [DataMember(Name="ChequeLayoutID", EmitDefaultValue=false)]
        public int? ChequeLayoutID { get; set; }
        /// <summary>
        /// Gets or Sets ChequeMarginH
        /// </summary>
        [DataMember(Name="ChequeMarginH", EmitDefaultValue=false)]
        public int? ChequeMarginH { get; set; }
        /// <summary>
        /// Gets or Sets ChequeMarginV
        /// </summary>
        [DataMember(Name="ChequeMarginV", EmitDefaultValue=false)]
        public int? ChequeMarginV { get; set; }
        /// <summary>
        /// Gets or Sets ChequeSVGLayoutId
        /// </summary>
        [DataMember(Name="ChequeSVGLayoutId", EmitDefaultValue=false)]
        public Guid? ChequeSVGLayoutId { get; set; }
        /// <summary>
        /// Gets or Sets Deleted
        /// </summary>
        [DataMember(Name="Deleted", EmitDefaultValue=false)]
        public bool? Deleted { get; set; }
        /// <summary>
        /// Gets or Sets InvestMatterId
        /// </summary>
        [DataMember(Name="InvestMatterId", EmitDefaultValue=false)]
        public Guid? InvestMatterId { get; set; }
        /// <summary>
        /// Gets or Sets AccountClosed
        /// </summary>
        [DataMember(Name="AccountClosed", EmitDefaultValue=false)]
        public bool? AccountClosed { get; set; }
        /// <summary>
        /// Gets or Sets DateOpened
        /// </summary>
        [DataMember(Name="DateOpened", EmitDefaultValue=false)]
        public DateTime? DateOpened { get; set; }
        /// <summary>
        /// Gets or Sets InstituteName
        /// </summary>
        [DataMember(Name="InstituteName", EmitDefaultValue=false)]
        public string InstituteName { get; set; }
        /// <summary>
        /// Gets or Sets NameFileAs
        /// </summary>
        [DataMember(Name="NameFileAs", EmitDefaultValue=false)]
        public string NameFileAs { get; set; }
        /// <summary>
        /// Gets or Sets ExternalCodeUniqie
        /// </summary>
        [DataMember(Name="ExternalCodeUniqie", EmitDefaultValue=false)]
        public string ExternalCodeUniqie { get; set; }
        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// Gets or Sets PMOpeningBalance
        /// </summary>
        [DataMember(Name="PMOpeningBalance", EmitDefaultValue=false)]
        public double? PMOpeningBalance { get; set; }
        /// <summary>
        /// Gets or Sets PMOpeningBalanceUnknown
        /// </summary>
        [DataMember(Name="PMOpeningBalanceUnknown", EmitDefaultValue=false)]
        public bool? PMOpeningBalanceUnknown { get; set; }
        /// <summary>
        /// Gets or Sets ExternalURL
        /// </summary>
        [DataMember(Name="ExternalURL", EmitDefaultValue=false)]
        public string ExternalURL { get; set; }
        /// <summary>
        /// Gets or Sets ExternalJSON
        /// </summary>
        [DataMember(Name="ExternalJSON", EmitDefaultValue=false)]
        public string ExternalJSON { get; set; }
        /// <summary>
        /// Gets or Sets IsMaqAccount
        /// </summary>
        [DataMember(Name="IsMaqAccount", EmitDefaultValue=false)]
        public int? IsMaqAccount { get; set; }
        /// <summary>
        /// Gets or Sets Drawer
        /// </summary>
        [DataMember(Name="Drawer", EmitDefaultValue=false)]
        public string Drawer { get; set; }
        /// <summary>
        /// Gets or Sets ProductControlID
        /// </summary>
        [DataMember(Name="ProductControlID", EmitDefaultValue=false)]
        public int? ProductControlID { get; set; }
        /// <summary>
        /// Gets or Sets RPBankFeedsEnabled
        /// </summary>
        [DataMember(Name="RPBankFeedsEnabled", EmitDefaultValue=false)]
        public bool? RPBankFeedsEnabled { get; set; }
        /// <summary>
        /// Gets or Sets RPEnabled
        /// </summary>
        [DataMember(Name="RPEnabled", EmitDefaultValue=false)]
        public bool? RPEnabled { get; set; }
        /// <summary>
        /// Gets or Sets RowVersion
        /// </summary>
        [DataMember(Name="RowVersion", EmitDefaultValue=false)]
        public long? RowVersion { get; set; }
    }
}
