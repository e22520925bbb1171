/*
 * Sends one optional AtDate value. A null date drops the key, which leaves an empty object {}.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class AtDateRequest {
        [DataMember(Name="AtDate", EmitDefaultValue=false)]
        public DateTime? AtDate { get; set; }
    }
}
