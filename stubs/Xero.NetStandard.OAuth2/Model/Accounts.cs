// Stands in for the Xero .NET SDK's model type: a list of Account as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Accounts
    {
        [DataMember(Name = "Accounts", EmitDefaultValue = false)]
        public List<Account> _Accounts { get; set; }
    }
}
