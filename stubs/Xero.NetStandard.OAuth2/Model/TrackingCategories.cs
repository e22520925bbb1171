// Stands in for the Xero .NET SDK's model type: a list of TrackingCategory as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class TrackingCategories
    {
        [DataMember(Name = "TrackingCategories", EmitDefaultValue = false)]
        public List<TrackingCategory> _TrackingCategories { get; set; }
    }
}
