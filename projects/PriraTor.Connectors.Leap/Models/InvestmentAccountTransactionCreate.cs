using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InvestmentAccountTransactionCreate at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InvestmentAccountTransactionCreate
    {
        /// <summary> 
        /// InvestTransGuid of the property   
        /// </summary> 
        [DataMember(Name = "InvestTransGUID", EmitDefaultValue = false)]
        public Guid? InvestTransGUID { get; set; }


        /// <summary> 
        /// Amount of the property   
        /// </summary> 
        [DataMember(Name = "Amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }


        /// <summary> 
        /// Payee of the property   
        /// </summary> 
        [DataMember(Name = "Payee", EmitDefaultValue = false)]
        public string Payee { get; set; }


        /// <summary> 
        /// Reason of the property   
        /// </summary> 
        [DataMember(Name = "Reason", EmitDefaultValue = false)]
        public string Reason { get; set; }


        /// <summary> 
        /// PaymentTypeName of the property   
        /// </summary> 
        [DataMember(Name = "PaymentTypeName", EmitDefaultValue = false)]
        public string PaymentTypeName { get; set; }


        /// <summary> 
        /// PaymentTypeGuid of the property   
        /// </summary> 
        [DataMember(Name = "PaymentTypeGUID", EmitDefaultValue = false)]
        public Guid? PaymentTypeGUID { get; set; }


        /// <summary> 
        /// PaymentTypeId of the property   
        /// </summary> 
        [DataMember(Name = "PaymentTypeID", EmitDefaultValue = false)]
        public int? PaymentTypeID { get; set; }


        /// <summary> 
        /// ExternalJson of the property   
        /// </summary> 
        [DataMember(Name = "ExternalJSON", EmitDefaultValue = false)]
        public string ExternalJSON { get; set; }


        /// <summary> 
        /// ExternalUrl of the property   
        /// </summary> 
        [DataMember(Name = "ExternalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }


        /// <summary> 
        /// RapidpayCreatedByStaffId of the property   
        /// </summary> 
        [DataMember(Name = "RapidpayCreatedByStaffId", EmitDefaultValue = false)]
        public Guid? RapidpayCreatedByStaffId { get; set; }


        /// <summary> 
        /// RapidpayAuthorizedByStaffId of the property   
        /// </summary> 
        [DataMember(Name = "RapidpayAuthorizedByStaffId", EmitDefaultValue = false)]
        public Guid? RapidpayAuthorizedByStaffId { get; set; }

        /// <summary> 
        /// FunctionGroupId of the property   
        /// </summary> 
        [DataMember(Name = "FunctionGroupId", EmitDefaultValue = false)]
        public Guid? FunctionGroupId { get; set; }

    }
}
