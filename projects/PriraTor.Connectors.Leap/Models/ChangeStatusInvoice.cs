using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// One invoice row in a status change response. Code and ErrorReason carry the per-invoice
    /// outcome. RowVersion comes back from the server and is kept as a nullable long, so an absent
    /// value reads as null rather than zero. Because EmitDefaultValue is false, null members are
    /// never written when this type is serialised. Keys such as InvoiceGUID and MatterGUID must
    /// match their exact casing.
    /// </summary>
    [DataContract]
    public class ChangeStatusInvoice
    {
        /// <summary>
        /// Gets or Sets InvoiceGUID
        /// </summary>
        [DataMember(Name="InvoiceGUID", EmitDefaultValue=false)]
        public Guid? InvoiceGUID { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceNumber
        /// </summary>
        [DataMember(Name="InvoiceNumber", EmitDefaultValue=false)]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets or Sets MatterGUID
        /// </summary>
        [DataMember(Name="MatterGUID", EmitDefaultValue=false)]
        public Guid? MatterGUID { get; set; }

        /// <summary>
        /// Gets or Sets MatterNumber
        /// </summary>
        [DataMember(Name="MatterNumber", EmitDefaultValue=false)]
        public string MatterNumber { get; set; }

        /// <summary>
        /// Gets or Sets Code
        /// </summary>
        [DataMember(Name="Code", EmitDefaultValue=false)]
        public int? Code { get; set; }

        /// <summary>
        /// Gets or Sets ErrorReason
        /// </summary>
        [DataMember(Name="ErrorReason", EmitDefaultValue=false)]
        public string ErrorReason { get; set; }

        /// <summary>
        /// Gets or Sets RowVersion
        /// </summary>
        [DataMember(Name="RowVersion", EmitDefaultValue=false)]
        public long? RowVersion { get; set; }

        /// <summary>
        /// Gets or Sets StatusId
        /// </summary>
        [DataMember(Name="StatusId", EmitDefaultValue=false)]
        public int? StatusId { get; set; }

        /// <summary>
        /// Gets or Sets Status
        /// </summary>
        [DataMember(Name="Status", EmitDefaultValue=false)]
        public string Status { get; set; }

        /// <summary>
        /// Gets or Sets LayoutGUID
        /// </summary>
        [DataMember(Name="LayoutGUID", EmitDefaultValue=false)]
        public Guid? LayoutGUID { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeStatusInvoice" /> class.
        /// </summary>
        public ChangeStatusInvoice() { }
    }
}
