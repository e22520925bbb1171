// Stands in for the Xero .NET SDK's model type: an inventory or service item.
using System;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Item
    {
        [DataMember(Name = "ItemID", EmitDefaultValue = false)]
        public Guid? ItemID { get; set; }

        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public string Code { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
