using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Card for update
    /// </summary>
    [DataContract]
    public class CardsWriteUpdateCard
    {

        /// <summary>
        /// people|company|trust|government|business
        /// </summary>
        /// <value>people|company|trust|government|business</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TypeEnum
        {
            /// <summary>
            /// Enum People for people
            /// </summary>
            [EnumMember(Value = "people")]
            People = 1,
            /// <summary>
            /// Enum Company for company
            /// </summary>
            [EnumMember(Value = "company")]
            Company = 2,
            /// <summary>
            /// Enum Trust for trust
            /// </summary>
            [EnumMember(Value = "trust")]
            Trust = 3,
            /// <summary>
            /// Enum Government for government
            /// </summary>
            [EnumMember(Value = "government")]
            Government = 4,
            /// <summary>
            /// Enum Business for business
            /// </summary>
            [EnumMember(Value = "business")]
            Business = 5
        }
        /// <summary>
        /// people|company|trust|government|business
        /// </summary>
        /// <value>people|company|trust|government|business</value>
        [DataMember(Name = "type", EmitDefaultValue = false)]
        public TypeEnum? Type { get; set; }

        /// <summary>
        /// default|custom
        /// </summary>
        /// <value>default|custom</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum TitleTypeEnum
        {
            /// <summary>
            /// Enum Default for default
            /// </summary>
            [EnumMember(Value = "default")]
            Default = 1,
            /// <summary>
            /// Enum Custom for custom
            /// </summary>
            [EnumMember(Value = "custom")]
            Custom = 2
        }
        /// <summary>
        /// default|custom
        /// </summary>
        /// <value>default|custom</value>
        [DataMember(Name = "titleType", EmitDefaultValue = false)]
        public TitleTypeEnum? TitleType { get; set; }

        /// <summary>
        /// defaultFriendly|defaultFormal|custom
        /// </summary>
        /// <value>defaultFriendly|defaultFormal|custom</value>
        [JsonConverter(typeof(StringEnumConverter))]
        public enum SalutationTitleTypeEnum
        {
            /// <summary>
            /// Enum DefaultFriendly for defaultFriendly
            /// </summary>
            [EnumMember(Value = "defaultFriendly")]
            DefaultFriendly = 1,
            /// <summary>
            /// Enum DefaultFormal for defaultFormal
            /// </summary>
            [EnumMember(Value = "defaultFormal")]
            DefaultFormal = 2,
            /// <summary>
            /// Enum Custom for custom
            /// </summary>
            [EnumMember(Value = "custom")]
            Custom = 3
        }
        /// <summary>
        /// defaultFriendly|defaultFormal|custom
        /// </summary>
        /// <value>defaultFriendly|defaultFormal|custom</value>
        [DataMember(Name = "salutationTitleType", EmitDefaultValue = false)]
        public SalutationTitleTypeEnum? SalutationTitleType { get; set; }

        /// <summary>
        /// Gets or Sets CardId
        /// </summary>
        [DataMember(Name = "cardId", EmitDefaultValue = false)]
        public Guid? CardId { get; set; }

        /// <summary>
        /// Gets or Sets EmailType1
        /// </summary>
        [DataMember(Name = "emailType1", EmitDefaultValue = false)]
        public int? EmailType1 { get; set; }

        /// <summary>
        /// Gets or Sets EmailType2
        /// </summary>
        [DataMember(Name = "emailType2", EmitDefaultValue = false)]
        public int? EmailType2 { get; set; }

        /// <summary>
        /// Gets or Sets PhoneType1
        /// </summary>
        [DataMember(Name = "phoneType1", EmitDefaultValue = false)]
        public int? PhoneType1 { get; set; }

        /// <summary>
        /// Gets or Sets PhoneType2
        /// </summary>
        [DataMember(Name = "phoneType2", EmitDefaultValue = false)]
        public int? PhoneType2 { get; set; }

        /// <summary>
        /// Gets or Sets PhoneType3
        /// </summary>
        [DataMember(Name = "phoneType3", EmitDefaultValue = false)]
        public int? PhoneType3 { get; set; }

        /// <summary>
        /// Gets or Sets DeleteCode
        /// </summary>
        [DataMember(Name = "deleteCode", EmitDefaultValue = false)]
        public int? DeleteCode { get; set; }

        /// <summary>
        /// Gets or Sets ShortName
        /// </summary>
        [DataMember(Name = "shortName", EmitDefaultValue = false)]
        public string ShortName { get; set; }

        /// <summary>
        /// Gets or Sets IsSupplier
        /// </summary>
        [DataMember(Name = "isSupplier", EmitDefaultValue = false)]
        public bool? IsSupplier { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name = "title", EmitDefaultValue = false)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets SalutationTitle
        /// </summary>
        [DataMember(Name = "salutationTitle", EmitDefaultValue = false)]
        public string SalutationTitle { get; set; }

        /// <summary>
        /// Gets or Sets Comments
        /// </summary>
        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        /// <summary>
        /// Gets or Sets Addresses
        /// </summary>
        [DataMember(Name = "addresses", EmitDefaultValue = false)]
        public List<CardsWriteAddress> Addresses { get; set; }

        /// <summary>
        /// Gets or Sets FutureAddresses
        /// </summary>
        [DataMember(Name = "futureAddresses", EmitDefaultValue = false)]
        public List<CardsWriteAddress> FutureAddresses { get; set; }

        /// <summary>
        /// Gets or Sets WebAddresses
        /// </summary>
        [DataMember(Name = "webAddresses", EmitDefaultValue = false)]
        public List<CardsWriteWebAddress> WebAddresses { get; set; }

        /// <summary>
        /// Gets or Sets PhoneNumbers
        /// </summary>
        [DataMember(Name = "phoneNumbers", EmitDefaultValue = false)]
        public List<CardsWritePhoneNumber> PhoneNumbers { get; set; }

        /// <summary>
        /// Gets or Sets Persons
        /// </summary>
        [DataMember(Name = "persons", EmitDefaultValue = false)]
        public List<CardsWritePerson> Persons { get; set; }

        /// <summary>
        /// Gets or Sets Fields
        /// </summary>
        [DataMember(Name = "fields", EmitDefaultValue = false)]
        public List<CardsWriteField> Fields { get; set; }

        /// <summary>
        /// Gets or Sets BankAccount
        /// </summary>
        [DataMember(Name = "bankAccount", EmitDefaultValue = false)]
        public CardsWriteBankAccount BankAccount { get; set; }

        /// <summary>
        /// Gets or Sets FutureAddressSettings
        /// </summary>
        [DataMember(Name = "futureAddressSettings", EmitDefaultValue = false)]
        public CardsReadFutureAddressSettings FutureAddressSettings { get; set; }

        /// <summary>
        /// Gets or Sets OrganisationDetails
        /// </summary>
        [DataMember(Name = "organisationDetails", EmitDefaultValue = false)]
        public CardsWriteOrganisationDetails OrganisationDetails { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="CardsWriteUpdateCard" /> class.
        /// </summary>
        public CardsWriteUpdateCard() { }
    }

}
