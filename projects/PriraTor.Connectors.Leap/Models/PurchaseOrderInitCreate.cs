/*
 * Holds the default reference number offered when a purchase order is initialised.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PurchaseOrderInitCreate
    {
        [DataMember(Name = "DefaultReferenceNo", EmitDefaultValue = false)]
        public string DefaultReferenceNo { get; set; }
    }
}
