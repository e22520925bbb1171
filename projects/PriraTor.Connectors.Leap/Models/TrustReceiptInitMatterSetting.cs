/*
 * Wraps a single nullable GUID under the key DefaultTrustAccountGUID; when it is null, the
 * serialized object is empty, {}.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class TrustReceiptInitMatterSetting
    {
        [DataMember(Name = "DefaultTrustAccountGUID", EmitDefaultValue = false)]
        public Guid? DefaultTrustAccountGUID { get; set; }
    }
}
