using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InvestmentAccountCreate at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InvestmentAccountCreate
    {
        /// <summary> 
        /// BankAccountGuid of the property   
        /// </summary> 
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Guid? BankAccountGUID { get; set; }


        /// <summary> 
        /// MatterGuid of the property   
        /// </summary> 
        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }


        /// <summary> 
        /// DateOpened of the property   
        /// </summary> 
        [DataMember(Name = "DateOpened", EmitDefaultValue = false)]
        public DateTime? DateOpened { get; set; }


        /// <summary> 
        /// DateReceived of the property   
        /// </summary> 
        [DataMember(Name = "DateReceived", EmitDefaultValue = false)]
        public DateTime? DateReceived { get; set; }


        /// <summary> 
        /// AccountUsage of the property   
        /// </summary> 
        [DataMember(Name = "AccountUsage", EmitDefaultValue = false)]
        public int? AccountUsage { get; set; }


        /// <summary> 
        /// BSB of the property   
        /// </summary> 
        [DataMember(Name = "BSB", EmitDefaultValue = false)]
        public string BSB { get; set; }


        /// <summary> 
        /// StateCode of the property   
        /// </summary> 
        [DataMember(Name = "StateCode", EmitDefaultValue = false)]
        public string StateCode { get; set; }


        /// <summary> 
        /// InstituteName of the property   
        /// </summary> 
        [DataMember(Name = "InstituteName", EmitDefaultValue = false)]
        public string InstituteName { get; set; }


        /// <summary> 
        /// AccountNumber of the property   
        /// </summary> 
        [DataMember(Name = "AccountNumber", EmitDefaultValue = false)]
        public string AccountNumber { get; set; }


        /// <summary> 
        /// AccountName of the property   
        /// </summary> 
        [DataMember(Name = "AccountName", EmitDefaultValue = false)]
        public string AccountName { get; set; }


        /// <summary> 
        /// InvestmentTransaction of the property   
        /// </summary> 
        [DataMember(Name = "InvestmentTransaction", EmitDefaultValue = false)]
        public InvestmentAccountTransactionCreate InvestmentTransaction { get; set; }


        /// <summary> 
        /// PaymentTypeDetails of the property   
        /// </summary> 
        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public InvestmentAccountPaymentTypeDetailsCRUD PaymentTypeDetails { get; set; }


        /// <summary> 
        /// Beneficiary1Guid of the property   
        /// </summary> 
        [DataMember(Name = "Beneficiary1GUID", EmitDefaultValue = false)]
        public Guid? Beneficiary1GUID { get; set; }


        /// <summary> 
        /// Beneficiary2Guid of the property   
        /// </summary> 
        [DataMember(Name = "Beneficiary2GUID", EmitDefaultValue = false)]
        public Guid? Beneficiary2GUID { get; set; }


        /// <summary> 
        /// ExternalUrl of the property   
        /// </summary> 
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }


        /// <summary> 
        /// ExternalJson of the property   
        /// </summary> 
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }

        /// <summary> 
        /// WarningAcknowledgments of the property   
        /// </summary> 
        [DataMember(Name = "WarningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }

        /// <summary> 
        /// FunctionGroupId of the property   
        /// </summary> 
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }

    }
}
