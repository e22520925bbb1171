using System;
using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the invoice layout attributes from the Leap database
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceLayout
    {
        [DataMember(Name = "InvoiceLayoutId", EmitDefaultValue = false)]
        public Guid? InvoiceLayoutId { get; set; }

        [DataMember(Name = "NameFileAs", EmitDefaultValue = false)]
        public string NameFileAs { get; set; }

        /// <summary>
        /// IsDefault is nullable, so absent and false differ. Nothing here stops several layouts
        /// from being marked as the default.
        /// </summary>
        [DataMember(Name = "IsDefault", EmitDefaultValue = false)]
        public bool? IsDefault { get; set; }
    }
}
