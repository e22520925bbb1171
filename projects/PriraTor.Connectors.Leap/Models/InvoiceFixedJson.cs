using System.Runtime.Serialization;
using PriraTor.Connectors.Leap.Models;

/// <summary>
/// This class define all the InvoiceFixedJson attributes from the Leap Database.
/// </summary>
namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class InvoiceFixedJson
    {
        /// <summary>
        /// Keys here are camelCase, unlike Invoice, so each Name must keep this exact casing.
        /// </summary>
        [DataMember(Name = "fixed", EmitDefaultValue = false)]
        public bool? Fixed { get; set; }

        [DataMember(Name = "fixedAmount", EmitDefaultValue = false)]
        public double? FixedAmount { get; set; }
    }
}
