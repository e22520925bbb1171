/*
 * Reports a re-key outcome as a count of changed attributes and a list of changed container
 * strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class ReKeyResponse
    {

        /// <summary>
        /// Nullable, so a count of 0 is still serialized and only null is dropped.
        /// </summary>
        [DataMember(Name="AttributesChanged", EmitDefaultValue=false)]
        public int? AttributesChanged{ get; set; }

        [DataMember(Name="ContainersChanged", EmitDefaultValue=false)]
        public List<string> ContainersChanged{ get; set; }


    }
}
