using System;
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;

using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.Leap.Models
{ 
    /// <summary>
    /// Request body pairing an invoice layout id with its XML items. Either member is left out of
    /// the JSON when it is null.
    /// </summary>
    [DataContract]
    public class ConversionInvoiceInit
    {
        /// <summary>
        /// Gets or Sets InvoiceLayoutId
        /// </summary>
        [DataMember(Name="InvoiceLayoutId", EmitDefaultValue=false)]
        public Guid? InvoiceLayoutId { get; set; }

        /// <summary>
        /// Gets or Sets InvoiceXmlItems
        /// </summary>
        [DataMember(Name="InvoiceXmlItems", EmitDefaultValue=false)]
        public InvoiceXMLItems InvoiceXmlItems { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConversionInvoiceInit" /> class.
        /// </summary>
        public ConversionInvoiceInit() { }
    }
}
