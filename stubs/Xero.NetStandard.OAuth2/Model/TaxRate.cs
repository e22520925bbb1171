// Stands in for the Xero .NET SDK's model type: a tax rate.
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class TaxRate
    {
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "TaxType", EmitDefaultValue = false)]
        public string TaxType { get; set; }
    }
}
