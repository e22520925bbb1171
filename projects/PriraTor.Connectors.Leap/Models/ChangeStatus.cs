using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Request body for a batch invoice status change. JSON keys are PascalCase, unlike the card
    /// models' camelCase, so renaming a property is safe only while its DataMember name stays
    /// fixed. Unset members are left out of the JSON.
    /// </summary>
    [DataContract]
    public class ChangeStatus
    {
        /// <summary>
        /// Gets or Sets StatusID
        /// </summary>
        [DataMember(Name="StatusID", EmitDefaultValue=false)]
        public int? StatusID { get; set; }

        /// <summary>
        /// Gets or Sets BatchMemo
        /// </summary>
        [DataMember(Name="BatchMemo", EmitDefaultValue=false)]
        public string BatchMemo { get; set; }

        /// <summary>
        /// Gets or Sets Invoices
        /// </summary>
        [DataMember(Name="Invoices", EmitDefaultValue=false)]
        public List<InvoiceStatus> Invoices { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ChangeStatus" /> class.
        /// </summary>
        public ChangeStatus() { }
    }
}
