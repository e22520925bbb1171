using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Every member is nullable, so a field left unset is omitted from the payload. An explicit
    /// false or 0 is still sent, because the default of a nullable type is null, not false or 0.
    /// </summary>
    [DataContract]
    /// <summary>
    /// Task Code Cost Recovery
    /// </summary>
    public class TaskCodeCostRecovery
    {
        /// <summary>
        /// Receipt (1) or Bill (2)
        /// </summary>
        [DataMember(Name = "PurchaseMode", EmitDefaultValue = false)]
        public int? PurchaseMode { get; set; }
        /// <summary>
        /// Is the record deleted
        /// </summary>
        [DataMember(Name = "Deleted", EmitDefaultValue = false)]
        public bool? Deleted { get; set; }
        /// <summary>
        /// This is sent under the same name as the C# property. Renaming the property does not
        /// change the JSON key, but changing Name does.
        /// </summary>
        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }
        /// <summary>
        /// Description that will appear on invoices
        /// </summary>
        [DataMember(Name = "BillingDescription", EmitDefaultValue = false)]
        public string BillingDescription { get; set; }
        /// <summary>
        /// Is the amount inclusive of tax
        /// </summary>
        [DataMember(Name = "IncTax", EmitDefaultValue = false)]
        public bool? IncTax { get; set; }
        /// <summary>
        /// This is a double, so it is exposed to binary rounding. For example, 0.1 + 0.2 gives
        /// 0.30000000000000004, so round before comparing totals.
        /// </summary>
        [DataMember(Name = "AmountEach", EmitDefaultValue = false)]
        public double? AmountEach { get; set; }
        /// <summary>
        /// Group the fee on invoices
        /// </summary>
        [DataMember(Name = "GroupOnInvoice", EmitDefaultValue = false)]
        public bool? GroupOnInvoice { get; set; }
        /// <summary>
        /// The value read back from the service is kept here. It stays null when this object is
        /// built locally, and in that case it is omitted from the request.
        /// </summary>
        [DataMember(Name = "RowVersion", EmitDefaultValue = false)]
        public long? RowVersion { get; set; }
        /// <summary>
        /// A null Guid is omitted. Guid.Empty, being non-null, would be sent.
        /// </summary>
        [DataMember(Name = "TaskCodeId", EmitDefaultValue = false)]
        public Guid? TaskCodeId { get; set; }
        /// <summary>
        /// The supplier
        /// </summary>
        [DataMember(Name = "PurchaseSupplierCardId", EmitDefaultValue = false)]
        public Guid? PurchaseSupplierCardId { get; set; }
        /// <summary>
        /// This takes the same kind of id as TaxCode.TaxCodeId.
        /// </summary>
        [DataMember(Name = "TaxCodeId", EmitDefaultValue = false)]
        public Guid? TaxCodeId { get; set; }
    }
}
