// Stands in for the Xero .NET SDK's model type: a list of Currency as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Currencies
    {
        [DataMember(Name = "Currencies", EmitDefaultValue = false)]
        public List<Currency> _Currencies { get; set; }
    }
}
