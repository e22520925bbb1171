/*
 * Describes a bank account record with three nested enums. Newtonsoft's StringEnumConverter makes
 * each of them travel as a name, such as "Trust", rather than a number. The other fields cover
 * account identity, cheque layout, opening balance and external data. All fields are nullable and
 * omitted when null. BankAccountLSAFAI2 nests one instance of this class under the key
 * BankAccount.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class BankAccountLSAFAI {
        
        /// <summary>
        /// The converter sits on the enum type, so it applies wherever AccountUsageEnum is
        /// serialized with Newtonsoft. EnumMember Value supplies the text, which here equals each
        /// member name. Members start at 1, so default(AccountUsageEnum), which is 0, has no name.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum AccountUsageEnum
        {
            [EnumMember(Value = "Office")]Office = 1,
            [EnumMember(Value = "Trust")]Trust = 2,
            [EnumMember(Value = "ControlledMoney")]ControlledMoney = 3,
            [EnumMember(Value = "Investment")]Investment = 4,
            [EnumMember(Value = "PowerMoney")]PowerMoney = 5,
            [EnumMember(Value = "DesignatedClient")]DesignatedClient = 6,
            /// <summary>
            /// The Value text is exactly what is sent for 7, so altering that string changes the
            /// JSON written and the text expected on read.
            /// </summary>
            [EnumMember(Value = "SeperateInterestBearing")]SeperateInterestBearing = 7
        }
        [DataMember(Name="AccountUsage", EmitDefaultValue=false)]
        public AccountUsageEnum? AccountUsage { get; set; }
        
        /// <summary>
        /// Same pattern as AccountUsageEnum: Unverified, Verified and Pending travel as text for
        /// the values 1 to 3.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum RPVerificationStatusEnum
        {
            [EnumMember(Value = "Unverified")]Unverified = 1,
            [EnumMember(Value = "Verified")]Verified = 2,
				[EnumMember(Value = "Pending")]Pending = 3
        }
        [DataMember(Name="RPVerificationStatus", EmitDefaultValue=false)]
        public RPVerificationStatusEnum? RPVerificationStatus { get; set; }
        
        /// <summary>
        /// Cloud, Leo, Mobile and TimeSheet travel as text for the values 1 to 4. A null AppId
        /// omits the key entirely.
        /// </summary>
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public enum AppIdEnum
        {
            [EnumMember(Value = "Cloud")]Cloud = 1,
            [EnumMember(Value = "Leo")]Leo = 2,
            [EnumMember(Value = "Mobile")]Mobile = 3,
            [EnumMember(Value = "TimeSheet")]TimeSheet = 4
        }
        [DataMember(Name="AppId", EmitDefaultValue=false)]
        public AppIdEnum? AppId { get; set; }
        [DataMember(Name="BankAccountId", EmitDefaultValue=false)]
        public Guid? BankAccountId { get; set; }
        [DataMember(Name="AccountName", EmitDefaultValue=false)]
        public string AccountName { get; set; }
        [DataMember(Name="AccountNumber", EmitDefaultValue=false)]
        public string AccountNumber { get; set; }
        /// <summary>
        /// AccountBSB, AccountNumber and the other identifiers are strings, so digits with leading
        /// zeros keep them.
        /// </summary>
        [DataMember(Name="AccountBSB", EmitDefaultValue=false)]
        public string AccountBSB { get; set; }
        [DataMember(Name="GLAccountCode", EmitDefaultValue=false)]
        public string GLAccountCode { get; set; }
        [DataMember(Name="CountryCode", EmitDefaultValue=false)]
        public string CountryCode { get; set; }
        [DataMember(Name="StateCode", EmitDefaultValue=false)]
        public string StateCode { get; set; }
        [DataMember(Name="ChequeLayoutID", EmitDefaultValue=false)]
        public int? ChequeLayoutID { get; set; }
        /// <summary>
        /// ChequeMarginH and ChequeMarginV are integers with no unit given here. A value of 0 is
        /// sent, and null is not.
        /// </summary>
        [DataMember(Name="ChequeMarginH", EmitDefaultValue=false)]
        public int? ChequeMarginH { get; set; }
        [DataMember(Name="ChequeMarginV", EmitDefaultValue=false)]
        public int? ChequeMarginV { get; set; }
        [DataMember(Name="ChequeSVGLayoutId", EmitDefaultValue=false)]
        public Guid? ChequeSVGLayoutId { get; set; }
        [DataMember(Name="InvestMatterId", EmitDefaultValue=false)]
        public Guid? InvestMatterId { get; set; }
        [DataMember(Name="AccountClosed", EmitDefaultValue=false)]
        public bool? AccountClosed { get; set; }
        [DataMember(Name="DateOpened", EmitDefaultValue=false)]
        public DateTime? DateOpened { get; set; }
        [DataMember(Name="InstituteName", EmitDefaultValue=false)]
        public string InstituteName { get; set; }
        [DataMember(Name="NameFileAs", EmitDefaultValue=false)]
        public string NameFileAs { get; set; }
        /// <summary>
        /// The key text ExternalCodeUniqie is the wire name. Changing the Name string changes the
        /// key the API receives.
        /// </summary>
        [DataMember(Name="ExternalCodeUniqie", EmitDefaultValue=false)]
        public string ExternalCodeUniqie { get; set; }
        [DataMember(Name="ImportedFrom", EmitDefaultValue=false)]
        public string ImportedFrom { get; set; }
        [DataMember(Name="Description", EmitDefaultValue=false)]
        public string Description { get; set; }
        /// <summary>
        /// PMOpeningBalance and PMOpeningBalanceUnknown are separate fields, and setting one does
        /// not change the other.
        /// </summary>
        [DataMember(Name="PMOpeningBalance", EmitDefaultValue=false)]
        public double? PMOpeningBalance { get; set; }
        [DataMember(Name="PMOpeningBalanceUnknown", EmitDefaultValue=false)]
        public bool? PMOpeningBalanceUnknown { get; set; }
        [DataMember(Name="ExternalURL", EmitDefaultValue=false)]
        public string ExternalURL { get; set; }
        /// <summary>
        /// ExternalJSON is a plain string, so any JSON placed in it is written as an escaped string
        /// value, not as a nested object.
        /// </summary>
        [DataMember(Name="ExternalJSON", EmitDefaultValue=false)]
        public string ExternalJSON { get; set; }
        /// <summary>
        /// IsMaqAccount is an int? rather than a bool, so any integer value passes through as is.
        /// </summary>
        [DataMember(Name="IsMaqAccount", EmitDefaultValue=false)]
        public int? IsMaqAccount { get; set; }
        [DataMember(Name="Drawer", EmitDefaultValue=false)]
        public string Drawer { get; set; }
        [DataMember(Name="ProductControlID", EmitDefaultValue=false)]
        public int? ProductControlID { get; set; }
        [DataMember(Name="RPBankFeedsEnabled", EmitDefaultValue=false)]
        public bool? RPBankFeedsEnabled { get; set; }
        [DataMember(Name="RPEnabled", EmitDefaultValue=false)]
        public bool? RPEnabled { get; set; }
    }
}
