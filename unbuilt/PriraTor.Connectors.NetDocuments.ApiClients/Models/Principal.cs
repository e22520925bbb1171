/*
 * Pairs an identifier string with a name string, both as opt-in data contract members.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{ 
    /// <summary>
    /// Discriminator: null
    /// </summary>
    [DataContract]
    public class Principal
    {
        /// <summary>
        /// This property is a string, not System.Guid, so any text is accepted.
        /// </summary>
        [DataMember(Name = "Guid", EmitDefaultValue = false)]
        public string Guid { get; set; }
        /// <summary>
        /// Omitted from output when null.
        /// </summary>
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
