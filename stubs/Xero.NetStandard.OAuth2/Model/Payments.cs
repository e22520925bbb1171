// Stands in for the Xero .NET SDK's model type: a list of Payment as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Payments
    {
        [DataMember(Name = "Payments", EmitDefaultValue = false)]
        public List<Payment> _Payments { get; set; }
    }
}
