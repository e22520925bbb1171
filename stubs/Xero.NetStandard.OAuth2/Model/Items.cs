// Stands in for the Xero .NET SDK's model type: a list of Item as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Items
    {
        [DataMember(Name = "Items", EmitDefaultValue = false)]
        public List<Item> _Items { get; set; }
    }
}
