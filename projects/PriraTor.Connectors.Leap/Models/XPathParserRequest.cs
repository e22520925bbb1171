/*
 * Sends a list of nullable GUIDs together with one XPath expression string. A null element in
 * IdsListing is written as null inside the array, while a null list drops the key entirely.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class XPathParserRequest
    {
        [DataMember(Name = "IdsListing", EmitDefaultValue = false)]
        public List<Guid?> IdsListing { get; set; }

        [DataMember(Name = "XPathExpression", EmitDefaultValue = false)]
        public string XPathExpression { get; set; }
    }
}
