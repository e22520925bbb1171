/*
 * Holds the postal address parts returned by the API, each mapped to its wire name and omitted
 * from serialized output when null. The search mappers filter on these parts through nested paths
 * such as address.suburb.name instead.
 */
using System.Runtime.Serialization;

namespace PriraTor.Connectors.PrimeEcosystem.Api.Models.Responses
{
    [DataContract]
    public class Address
    {
        [DataMember(Name = "addressLine1", EmitDefaultValue = false)]
        public string AddressLine1 { get; set; }

        [DataMember(Name = "country", EmitDefaultValue = false)]
        public string Country { get; set; }

        [DataMember(Name = "postcode", EmitDefaultValue = false)]
        public string Postcode { get; set; }

        [DataMember(Name = "state", EmitDefaultValue = false)]
        public string State { get; set; }

        [DataMember(Name = "suburb", EmitDefaultValue = false)]
        public string Suburb { get; set; }
    }
}
