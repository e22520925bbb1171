// Stands in for the Xero .NET SDK's model type: an option of a tracking category.
using System;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class TrackingOption
    {
        [DataMember(Name = "TrackingOptionID", EmitDefaultValue = false)]
        public Guid? TrackingOptionID { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
