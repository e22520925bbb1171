// Stands in for the Xero .NET SDK's model type: a tracking category and its options.
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class TrackingCategory
    {
        [DataMember(Name = "TrackingCategoryID", EmitDefaultValue = false)]
        public Guid? TrackingCategoryID { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Options", EmitDefaultValue = false)]
        public List<TrackingOption> Options { get; set; }
    }
}
