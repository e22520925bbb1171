/*
 * Pairs an AsyncRequestId, the same key name used by XPathParserResponse, with a Result string
 * carried as plain text.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class XPathParserResult
    {
        [DataMember(Name = "AsyncRequestId", EmitDefaultValue = false)]
        public Guid? AsyncRequestId { get; set; }

        [DataMember(Name = "Result", EmitDefaultValue = false)]
        public string Result { get; set; }
    }
}
