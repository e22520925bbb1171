using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary> 
    /// Represents storage for the InvestmentTransactionCreate at the server, in terms of properites (and optionally indexes) and constructors(set of property delegates.    <br/> 
    /// 
    /// </summary>
    [DataContract]
    public class InvestmentTransactionCreate
    {
        /// <summary> 
        /// MatterGuid of the property   
        /// </summary> 
        [DataMember(Name = "MatterGUID", EmitDefaultValue = false)]
        public Guid? MatterGUID { get; set; }


        /// <summary> 
        /// InvestTransGuid of the property   
        /// </summary> 
        [DataMember(Name = "InvestTransGUID", EmitDefaultValue = false)]
        public Guid? InvestTransGUID { get; set; }


        /// <summary> 
        /// BankAccountGuid of the property   
        /// </summary> 
        [DataMember(Name = "BankAccountGUID", EmitDefaultValue = false)]
        public Guid? BankAccountGUID { get; set; }


        /// <summary> 
        /// EntryDate of the property   
        /// </summary> 
        [DataMember(Name = "EntryDate", EmitDefaultValue = false)]
        public DateTime? EntryDate { get; set; }


        /// <summary> 
        /// TransactionDate of the property   
        /// </summary> 
        [DataMember(Name = "TransactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }


        /// <summary> 
        /// TransactionNumber of the property   
        /// </summary> 
        [DataMember(Name = "TransactionNumber", EmitDefaultValue = false)]
        public string TransactionNumber { get; set; }


        /// <summary> 
        /// TransactionNumberAuto of the property   
        /// </summary> 
        [DataMember(Name = "TransactionNumberAuto", EmitDefaultValue = false)]
        public bool? TransactionNumberAuto { get; set; }


        /// <summary> 
        /// TransactionTypeId of the property   
        /// </summary> 
        [DataMember(Name = "TransactionTypeID", EmitDefaultValue = false)]
        public int? TransactionTypeID { get; set; }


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
        /// Reconciled of the property   
        /// </summary> 
        [DataMember(Name = "Reconciled", EmitDefaultValue = false)]
        public int? Reconciled { get; set; }


        /// <summary> 
        /// StaffAuthorisedByGuid of the property   
        /// </summary> 
        [DataMember(Name = "StaffAuthorisedByGUID", EmitDefaultValue = false)]
        public Guid? StaffAuthorisedByGUID { get; set; }


        /// <summary> 
        /// CreatedByStaffGuid of the property   
        /// </summary> 
        [DataMember(Name = "CreatedByStaffGUID", EmitDefaultValue = false)]
        public Guid? CreatedByStaffGUID { get; set; }


        /// <summary> 
        /// PaymentTypeDetails of the property   
        /// </summary> 
        [DataMember(Name = "PaymentTypeDetails", EmitDefaultValue = false)]
        public InvestmentAccountPaymentTypeDetailsCRUD PaymentTypeDetails { get; set; }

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
        /// List of Acknowledged Warnings 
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
