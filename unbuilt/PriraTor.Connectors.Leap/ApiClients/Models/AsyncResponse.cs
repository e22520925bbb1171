/*
 * Wraps a single nullable Guid under the key "id". The key is omitted from output when the Guid is
 * null.
 */
using System;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.ApiClients.Models
{
    [DataContract]
    public class AsyncResponse 
    {
        [DataMember(Name="id", EmitDefaultValue=false)]
        public Guid? Id { get; set; }
    }
}
