/*
 * Serializes itself to indented JSON with Json.NET, which, given DataContract, writes only
 * DataMember-marked members.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace PriraTor.Connectors.Leap.Models
{
    [DataContract]
    public class MultiFeeCreateModel
    {
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, Formatting.Indented);
        }
    }
}
