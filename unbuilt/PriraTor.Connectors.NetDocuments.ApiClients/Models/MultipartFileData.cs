/*
 * Exposes a header list and a local file name that outside code can only read.
 */
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Runtime;
using System.Runtime.Serialization;
namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    [DataContract]
    public class MultipartFileData 
    {
        /// <summary>
        /// With a private setter, code outside the class cannot assign this; DataMember lets
        /// serializers still set it.
        /// </summary>
        [DataMember(Name="Headers", EmitDefaultValue=false)]
        public List<KeyValuePairStringIEnumerableString> Headers { get; private set; }
        [DataMember(Name="LocalFileName", EmitDefaultValue=false)]
        public string LocalFileName { get; private set; }
    }
}
