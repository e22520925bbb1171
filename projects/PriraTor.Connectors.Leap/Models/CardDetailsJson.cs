using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Detail profile of the contact
    /// </summary>
    [DataContract]
    public class CardDetailsJson {
        /// <summary>
        /// Gets or Sets PersonList
        /// </summary>
        [DataMember(Name="personList", EmitDefaultValue=false)]
        public List<PeopleJson> PersonList { get; set; }

        /// <summary>
        /// Gets or Sets FirmId
        /// </summary>
        [DataMember(Name="__firmId", EmitDefaultValue=false)]
        public string FirmId { get; set; }

        /// <summary>
        /// Gets or Sets Description
        /// </summary>
        [DataMember(Name="description", EmitDefaultValue=false)]
        public string Description { get; set; }

        /// <summary>
        /// Gets or Sets IsSupplier
        /// </summary>
        [DataMember(Name="isSupplier", EmitDefaultValue=false)]
        public bool? IsSupplier { get; set; }

        /// <summary>
        /// This one is used by UI
        /// </summary>
        /// <value>This one is used by UI</value>
        [DataMember(Name="type", EmitDefaultValue=false)]
        public string Type { get; set; }

        /// <summary>
        /// Gets or Sets FullName
        /// </summary>
        [DataMember(Name="fullName", EmitDefaultValue=false)]
        public string FullName { get; set; }

        /// <summary>
        /// Gets or Sets Version
        /// </summary>
        [DataMember(Name="version", EmitDefaultValue=false)]
        public int? Version { get; set; }

        /// <summary>
        /// Gets or Sets PhoneNumberList
        /// </summary>
        [DataMember(Name="phoneNumberList", EmitDefaultValue=false)]
        public List<PhoneNumberJson> PhoneNumberList { get; set; }

        /// <summary>
        /// Gets or Sets WebAddressList
        /// </summary>
        [DataMember(Name="webAddressList", EmitDefaultValue=false)]
        public List<WebAddressJson> WebAddressList { get; set; }

        /// <summary>
        /// Gets or Sets OriginalAddressList
        /// </summary>
        [DataMember(Name="originalAddressList", EmitDefaultValue=false)]
        public List<AddressJson> OriginalAddressList { get; set; }

        /// <summary>
        /// Gets or Sets AlternativeAddressList
        /// </summary>
        [DataMember(Name="alternativeAddressList", EmitDefaultValue=false)]
        public List<FutureAddressJson> AlternativeAddressList { get; set; }

        /// <summary>
        /// Gets or Sets AlternativeAddressSettings
        /// </summary>
        [DataMember(Name="alternativeAddressSettings", EmitDefaultValue=false)]
        public FutureAddressSettings AlternativeAddressSettings { get; set; }

        /// <summary>
        /// Gets or Sets OriginalAddressSettings
        /// </summary>
        [DataMember(Name="originalAddressSettings", EmitDefaultValue=false)]
        public AddressSettings OriginalAddressSettings { get; set; }

        /// <summary>
        /// Gets or Sets TrusteeList
        /// </summary>
        [DataMember(Name="trusteeList", EmitDefaultValue=false)]
        public List<TrusteeJson> TrusteeList { get; set; }

        /// <summary>
        /// Gets or Sets BankAccount
        /// </summary>
        [DataMember(Name="bankAccount", EmitDefaultValue=false)]
        public BankAccountJson BankAccount { get; set; }

        /// <summary>
        /// Gets or Sets RelatedTables
        /// </summary>
        [DataMember(Name="relatedTables", EmitDefaultValue=false)]
        public List<CardLayoutJson> RelatedTables { get; set; }

        /// <summary>
        /// Gets or Sets Documents
        /// </summary>
        [DataMember(Name="documents", EmitDefaultValue=false)]
        public List<DocumentOnCard> Documents { get; set; }

        /// <summary>
        /// Gets or Sets MarketingConsent
        /// </summary>
        [DataMember(Name="marketingConsent", EmitDefaultValue=false)]
        public bool? MarketingConsent { get; set; }

        /// <summary>
        /// Gets or Sets ShortName
        /// </summary>
        [DataMember(Name="shortName", EmitDefaultValue=false)]
        public string ShortName { get; set; }

        /// <summary>
        /// Gets or Sets TradingNameTrustName
        /// </summary>
        [DataMember(Name="tradingNameTrustName", EmitDefaultValue=false)]
        public string TradingNameTrustName { get; set; }

        /// <summary>
        /// Gets or Sets TradingTitle
        /// </summary>
        [DataMember(Name="tradingTitle", EmitDefaultValue=false)]
        public string TradingTitle { get; set; }

        /// <summary>
        /// Gets or Sets Acn
        /// </summary>
        [DataMember(Name="acn", EmitDefaultValue=false)]
        public string Acn { get; set; }

        /// <summary>
        /// Gets or Sets AcnArbnEtc
        /// </summary>
        [DataMember(Name="acnArbnEtc", EmitDefaultValue=false)]
        public string AcnArbnEtc { get; set; }

        /// <summary>
        /// Gets or Sets BusinessType
        /// </summary>
        [DataMember(Name="businessType", EmitDefaultValue=false)]
        public string BusinessType { get; set; }

        /// <summary>
        /// Gets or Sets CompanyTitle
        /// </summary>
        [DataMember(Name="companyTitle", EmitDefaultValue=false)]
        public string CompanyTitle { get; set; }

        /// <summary>
        /// Gets or Sets CompanyOwnerName
        /// </summary>
        [DataMember(Name="companyOwnerName", EmitDefaultValue=false)]
        public string CompanyOwnerName { get; set; }

        /// <summary>
        /// Gets or Sets Comments
        /// </summary>
        [DataMember(Name="comments", EmitDefaultValue=false)]
        public string Comments { get; set; }

        /// <summary>
        /// Gets or Sets DateOfTrust
        /// </summary>
        [DataMember(Name="dateOfTrust", EmitDefaultValue=false)]
        public string DateOfTrust { get; set; }

        /// <summary>
        /// Gets or Sets Title
        /// </summary>
        [DataMember(Name="title", EmitDefaultValue=false)]
        public string Title { get; set; }

        /// <summary>
        /// Gets or Sets UseDefaultTitle
        /// </summary>
        [DataMember(Name="useDefaultTitle", EmitDefaultValue=false)]
        public string UseDefaultTitle { get; set; }

        /// <summary>
        /// Gets or Sets Dear
        /// </summary>
        [DataMember(Name="dear", EmitDefaultValue=false)]
        public string Dear { get; set; }

        /// <summary>
        /// Gets or Sets UseDefaultDear
        /// </summary>
        [DataMember(Name="useDefaultDear", EmitDefaultValue=false)]
        public string UseDefaultDear { get; set; }

        /// <summary>
        /// Gets or Sets SoleDirectorCompany
        /// </summary>
        [DataMember(Name="soleDirectorCompany", EmitDefaultValue=false)]
        public string SoleDirectorCompany { get; set; }

        /// <summary>
        /// Gets or Sets TrustStatus
        /// </summary>
        [DataMember(Name="trustStatus", EmitDefaultValue=false)]
        public string TrustStatus { get; set; }

        /// <summary>
        /// Gets or Sets Abn
        /// </summary>
        [DataMember(Name="abn", EmitDefaultValue=false)]
        public string Abn { get; set; }

        /// <summary>
        /// Gets or Sets AsicKey
        /// </summary>
        [DataMember(Name="asicKey", EmitDefaultValue=false)]
        public string AsicKey { get; set; }

        /// <summary>
        /// Gets or Sets RegOffice
        /// </summary>
        [DataMember(Name="regOffice", EmitDefaultValue=false)]
        public RegisteredOfficeJson RegOffice { get; set; }

        /// <summary>
        /// Gets or Sets UseFriendlyDear
        /// </summary>
        [DataMember(Name="useFriendlyDear", EmitDefaultValue=false)]
        public string UseFriendlyDear { get; set; }

        /// <summary>
        /// This one is used by UI
        /// </summary>
        /// <value>This one is used by UI</value>
        [DataMember(Name="__className", EmitDefaultValue=false)]
        public string ClassName { get; set; }

        /// <summary>
        /// Gets or Sets Id
        /// </summary>
        [DataMember(Name="__id", EmitDefaultValue=false)]
        public string Id { get; set; }
    
    }  

}
