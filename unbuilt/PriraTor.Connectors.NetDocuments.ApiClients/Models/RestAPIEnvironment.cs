/*
 * Wraps one optional 64-bit threshold, omitted from serialized output when null.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class RestAPIEnvironment
    {

        [DataMember(Name="RestAPIThreshold", EmitDefaultValue=false)]
        public long? RestAPIThreshold{ get; set; }


    }
}
