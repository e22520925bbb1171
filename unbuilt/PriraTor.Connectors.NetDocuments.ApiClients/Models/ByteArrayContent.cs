/*
 * Holds a list of KeyValuePairStringIEnumerableString entries under the JSON key "Headers".
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization;

namespace PriraTor.Connectors.NetDocuments.ApiClients.Models
{
    /// <summary>
    /// Headers has a private setter, so other code can change the list but not replace it, while
    /// Newtonsoft can still set it because of DataMember.
    /// </summary>
    [DataContract]
    public class ByteArrayContent {
        
        /// <summary>
        /// Gets or Sets Headers
        /// </summary>
        [DataMember(Name="Headers", EmitDefaultValue=false)]
        public List<KeyValuePairStringIEnumerableString> Headers { get; private set; }
    }
}
