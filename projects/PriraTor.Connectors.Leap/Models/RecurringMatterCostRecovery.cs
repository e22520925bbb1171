/*
 * Carries one cost recovery entry of a recurring matter between C# and camelCase JSON, with each
 * JSON key fixed by the Name in its DataMember attribute. Every property is nullable and uses
 * EmitDefaultValue = false. A property left null is dropped from the output rather than written as
 * null. A set value such as 0 or an empty string is still written. The class computes, validates
 * and links nothing, so values leave exactly as they were set.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class RecurringMatterCostRecovery
    {
        #region "Core members"
        [DataMember(Name = "costRecoveryGuid", EmitDefaultValue = false)]
        public Guid? CostRecoveryGuid { get; set; }

        [DataMember(Name = "matterGuid", EmitDefaultValue = false)]
        public Guid? MatterGuid { get; set; }

        [DataMember(Name = "taxCodeGuid", EmitDefaultValue = false)]
        public Guid? TaxCodeGuid { get; set; }

        [DataMember(Name = "taskCodeGuid", EmitDefaultValue = false)]
        public Guid? TaskCodeGuid { get; set; }

        [DataMember(Name = "purchaseSupplierCardGUID", EmitDefaultValue = false)]
        public Guid? PurchaseSupplierCardGUID { get; set; }

        /// <summary>
        /// Mode and flag values are plain nullable ints with no enum mapping, so the class gives
        /// the numbers no meaning and accepts any value. Because the default of int? is null, a
        /// value of 0 is still emitted.
        /// </summary>
        [DataMember(Name = "purchaseMode", EmitDefaultValue = false)]
        public int? PurchaseMode { get; set; }

        [DataMember(Name = "transactionDate", EmitDefaultValue = false)]
        public DateTime? TransactionDate { get; set; }

        [DataMember(Name = "quantity", EmitDefaultValue = false)]
        public int? Quantity { get; set; }

        [DataMember(Name = "amountEach", EmitDefaultValue = false)]
        public double? AmountEach { get; set; }

        /// <summary>
        /// The three totals are stored independently, and this class never checks that TotalExTax
        /// plus TotalTax equals TotalIncTax. As doubles, sums such as 0.1 + 0.2 are not exact in
        /// binary.
        /// </summary>
        [DataMember(Name = "totalIncTax", EmitDefaultValue = false)]
        public double? TotalIncTax { get; set; }

        [DataMember(Name = "totalExTax", EmitDefaultValue = false)]
        public double? TotalExTax { get; set; }

        [DataMember(Name = "totalTax", EmitDefaultValue = false)]
        public double? TotalTax { get; set; }

        [DataMember(Name = "laActivityTypeCode", EmitDefaultValue = false)]
        public string LaActivityTypeCode { get; set; }

        [DataMember(Name = "laBillingStage", EmitDefaultValue = false)]
        public int? LaBillingStage { get; set; }

        [DataMember(Name = "matterBillingMode", EmitDefaultValue = false)]
        public int? MatterBillingMode { get; set; }

        [DataMember(Name = "billingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }

        [DataMember(Name = "billingMode", EmitDefaultValue = false)]
        public int? BillingMode { get; set; }

        [DataMember(Name = "incTax", EmitDefaultValue = false)]
        public int? IncTax { get; set; }

        [DataMember(Name = "laActivityDescription", EmitDefaultValue = false)]
        public string LaActivityDescription { get; set; }

        [DataMember(Name = "laADisplayDescription", EmitDefaultValue = false)]
        public string LaADisplayDescription { get; set; }

        /// <summary>
        /// EmitDefaultValue applies only to the list reference. A null list is left out, an empty
        /// list is written as [], and null entries inside it are written as null.
        /// </summary>
        [DataMember(Name = "warningAcknowledgments", EmitDefaultValue = false)]
        public List<int?> WarningAcknowledgments { get; set; }

        [DataMember(Name = "externalURL", EmitDefaultValue = false)]
        public string ExternalURL { get; set; }

        /// <summary>
        /// ExternalJson is a string, so any JSON it holds is written as one escaped string value,
        /// not as a nested object.
        /// </summary>
        [DataMember(Name = "externalJson", EmitDefaultValue = false)]
        public string ExternalJson { get; set; }

        [DataMember(Name = "appId", EmitDefaultValue = false)]
        public int? AppId { get; set; }
        #endregion
    }
}
