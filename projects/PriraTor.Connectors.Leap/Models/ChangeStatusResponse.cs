using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Response to a batch status change. BatchNo and BatchId identify the batch, and Invoices
    /// holds one ChangeStatusInvoice per invoice. Any of these may be null when the server omits
    /// the key, so check before use.
    /// </summary>
    [DataContract]
    public class ChangeStatusResponse
    {
        /// <summary>
        /// Gets or Sets BatchNo
        /// </summary>
        [DataMember(Name="BatchNo", EmitDefaultValue=false)]
        public int? BatchNo { get; set; }

        /// <summary>
        /// Gets or Sets BatchId
        /// </summary>
        [DataMember(Name="BatchId", EmitDefaultValue=false)]
        public Guid? BatchId { get; set; }

        /// <summary>
        /// Gets or Sets Invoices
        /// </summary>
        [DataMember(Name="Invoices", EmitDefaultValue=false)]
        public List<ChangeStatusInvoice> Invoices { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeStatusResponse" /> class.
        /// </summary>
        public ChangeStatusResponse() { }
    }
}
