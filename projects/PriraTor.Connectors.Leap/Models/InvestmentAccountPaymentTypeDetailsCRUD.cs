using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InvestmentAccountPaymentTypeDetailsCRUD at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InvestmentAccountPaymentTypeDetailsCRUD
    {
        /// <summary> 
        /// PaymentTypeDetailsGuid of the property   
        /// </summary> 
        [DataMember(Name = "PaymentTypeDetailsGUID", EmitDefaultValue = false)]
        public Guid? PaymentTypeDetailsGUID { get; set; }


        /// <summary> 
        /// Addressee of the property   
        /// </summary> 
        [DataMember(Name = "Addressee", EmitDefaultValue = false)]
        public string Addressee { get; set; }


        /// <summary> 
        /// BSB of the property   
        /// </summary> 
        [DataMember(Name = "BSB", EmitDefaultValue = false)]
        public string BSB { get; set; }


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
        /// Drawer of the property   
        /// </summary> 
        [DataMember(Name = "Drawer", EmitDefaultValue = false)]
        public string Drawer { get; set; }


        /// <summary> 
        /// ChequeNumber of the property   
        /// </summary> 
        [DataMember(Name = "ChequeNumber", EmitDefaultValue = false)]
        public string ChequeNumber { get; set; }


        /// <summary> 
        /// AuthorisationNumber of the property   
        /// </summary> 
        [DataMember(Name = "AuthorisationNumber", EmitDefaultValue = false)]
        public string AuthorisationNumber { get; set; }


        /// <summary> 
        /// ExpiryDate of the property   
        /// </summary> 
        [DataMember(Name = "ExpiryDate", EmitDefaultValue = false)]
        public DateTime? ExpiryDate { get; set; }


        /// <summary> 
        /// Notes of the property   
        /// </summary> 
        [DataMember(Name = "Notes", EmitDefaultValue = false)]
        public double? Notes { get; set; }


        /// <summary> 
        /// Coins of the property   
        /// </summary> 
        [DataMember(Name = "Coins", EmitDefaultValue = false)]
        public double? Coins { get; set; }


        /// <summary> 
        /// Memo of the property   
        /// </summary> 
        [DataMember(Name = "Memo", EmitDefaultValue = false)]
        public string Memo { get; set; }


        /// <summary> 
        /// BillerCode of the property   
        /// </summary> 
        [DataMember(Name = "BillerCode", EmitDefaultValue = false)]
        public string BillerCode { get; set; }


        /// <summary> 
        /// BillerReference of the property   
        /// </summary> 
        [DataMember(Name = "BillerReference", EmitDefaultValue = false)]
        public string BillerReference { get; set; }

    }
}
