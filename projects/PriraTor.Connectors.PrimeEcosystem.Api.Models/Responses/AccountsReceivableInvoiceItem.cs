/*
 * Describes one line of an accounts-receivable invoice as the API returns it. Each property is
 * bound to a camelCase wire name through DataMember. Because EmitDefaultValue is false on every
 * member, any member that is null is left out when the object is serialized.
 */
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    [DataContract]
    public class AccountsReceivableInvoiceItem
    {
        [DataMember(Name = "id", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "includeTax", EmitDefaultValue = false)]
        public bool? IncludeTax { get; set; }

        [DataMember(Name = "itemCode", EmitDefaultValue = false)]
        public string ItemCode { get; set; }

        /// <summary>
        /// Quantity and Rate arrive as strings, while the money amounts below are decimal?, so
        /// arithmetic on them needs parsing first. A missing value stays null rather than becoming
        /// zero.
        /// </summary>
        [DataMember(Name = "quantity", EmitDefaultValue = false)]
        public string Quantity { get; set; }

        [DataMember(Name = "rate", EmitDefaultValue = false)]
        public string Rate { get; set; }

        [DataMember(Name = "subtotal", EmitDefaultValue = false)]
        public decimal? Subtotal { get; set; }

        [DataMember(Name = "tax", EmitDefaultValue = false)]
        public decimal? Tax { get; set; }

        [DataMember(Name = "taxTotal", EmitDefaultValue = false)]
        public decimal? TaxTotal { get; set; }

        [DataMember(Name = "total", EmitDefaultValue = false)]
        public decimal? Total { get; set; }

        [DataMember(Name = "unit", EmitDefaultValue = false)]
        public string Unit { get; set; }

        [DataMember(Name = "version", EmitDefaultValue = false)]
        public int? Version { get; set; }
    }
}
