/*
 * Holds only AsyncRequestId, a nullable GUID; when it is null, the object serializes as {}.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class XPathParserResponse
    {
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }
    }
}
