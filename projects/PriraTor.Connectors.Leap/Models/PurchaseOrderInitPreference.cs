/*
 * Holds the GST tax code id taken from preferences during purchase order initialisation.
 */
using Newtonsoft.Json;
using System;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class PurchaseOrderInitPreference
    {
        [DataMember(Name = "GSTTaxCodeGUID", EmitDefaultValue = false)]
        public Guid? GSTTaxCodeGUID { get; set; }
    }
}
