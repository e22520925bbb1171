/*
 * Data contracts for a credential pair, search orders, and the fee and file records nested inside
 * an order. PelvanixSearchOrder is the aggregate: next to its order metadata it holds three
 * PelvanixFee blocks and a list of PelvanixFileInfo entries. Every member has EmitDefaultValue
 * off, so nulls are dropped on output. Numeric, date and flag values are nullable, so an absent
 * key reads back as null rather than zero or false. The credential contract uses PascalCase keys,
 * while the order-related ones use camelCase.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    /// <summary>
    /// Both wire keys match the property names exactly, unlike the camelCase keys of the order
    /// types below.
    /// </summary>
    [DataContract]
    public class PelvaNixCredential
    {
        /// <summary>
        /// Gets or Sets UserName
        /// </summary>
        [DataMember(Name = "UserName", EmitDefaultValue = false)]
        public string UserName { get; set; }

        /// <summary>
        /// Gets or Sets Password
        /// </summary>
        [DataMember(Name = "Password", EmitDefaultValue = false)]
        public string Password { get; set; }
    }

    /// <summary>
    /// Amount, Gst and Total are kept as separate doubles; nothing here derives Total from the
    /// other two, so each holds whatever the source supplied.
    /// </summary>
    [DataContract]
    public class PelvanixFee
    {
        [DataMember(Name = "amount", EmitDefaultValue = false)]
        public double? Amount { get; set; }

        [DataMember(Name = "gst", EmitDefaultValue = false)]
        public double? Gst { get; set; }

        [DataMember(Name = "total", EmitDefaultValue = false)]
        public double? Total { get; set; }
    }

    [DataContract]
    public class PelvanixFileInfo
    {
        /// <summary>
        /// Url and UncPath are independent strings, and either or both may be null.
        /// </summary>
        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        [DataMember(Name = "uncPath", EmitDefaultValue = false)]
        public string UncPath { get; set; }
    }

    [DataContract]
    public class PelvanixSearchOrder
    {
        [DataMember(Name = "sequenceNumber", EmitDefaultValue = false)]
        public string SequenceNumber { get; set; }

        [DataMember(Name = "url", EmitDefaultValue = false)]
        public string Url { get; set; }

        [DataMember(Name = "statusMessage", EmitDefaultValue = false)]
        public string StatusMessage { get; set; }

        [DataMember(Name = "status", EmitDefaultValue = false)]
        public string Status { get; set; }

        [DataMember(Name = "serviceName", EmitDefaultValue = false)]
        public string ServiceName { get; set; }

        [DataMember(Name = "retailerReference", EmitDefaultValue = false)]
        public string RetailerReference { get; set; }

        [DataMember(Name = "reference", EmitDefaultValue = false)]
        public string Reference { get; set; }

        /// <summary>
        /// A null ParentOrderId is omitted when written rather than sent as 0.
        /// </summary>
        [DataMember(Name = "parentOrderId", EmitDefaultValue = false)]
        public int? ParentOrderId { get; set; }

        [DataMember(Name = "orderedBy", EmitDefaultValue = false)]
        public string OrderedBy { get; set; }

        [DataMember(Name = "orderId", EmitDefaultValue = false)]
        public int? OrderId { get; set; }

        [DataMember(Name = "description", EmitDefaultValue = false)]
        public string Description { get; set; }

        [DataMember(Name = "dateCompleted", EmitDefaultValue = false)]
        public DateTime? DateCompleted { get; set; }

        [DataMember(Name = "dateOrdered", EmitDefaultValue = false)]
        public DateTime? DateOrdered { get; set; }

        [DataMember(Name = "comments", EmitDefaultValue = false)]
        public string Comments { get; set; }

        [DataMember(Name = "clientReference", EmitDefaultValue = false)]
        public string ClientReference { get; set; }

        [DataMember(Name = "billingTypeName", EmitDefaultValue = false)]
        public string BillingTypeName { get; set; }

        /// <summary>
        /// Null, true and false stay three distinct states here, and only null is dropped on
        /// output.
        /// </summary>
        [DataMember(Name = "availableOnline", EmitDefaultValue = false)]
        public bool? AvailableOnline { get; set; }

        /// <summary>
        /// The three fee blocks share the PelvanixFee shape, and each may be absent on its own.
        /// </summary>
        [DataMember(Name = "totalFee", EmitDefaultValue = false)]
        public PelvanixFee TotalFee { get; set; }

        [DataMember(Name = "supplierFee", EmitDefaultValue = false)]
        public PelvanixFee SupplierFee { get; set; }

        [DataMember(Name = "retailerFee", EmitDefaultValue = false)]
        public PelvanixFee RetailerFee { get; set; }

        /// <summary>
        /// Files stays null when the key is absent, since nothing initialises the list; an empty
        /// array in the input yields an empty list instead.
        /// </summary>
        [DataMember(Name = "files", EmitDefaultValue = false)]
        public List<PelvanixFileInfo> Files { get; set; }
    }
}
