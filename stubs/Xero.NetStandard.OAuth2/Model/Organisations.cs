// Stands in for the Xero .NET SDK's model type: a list of Organisation as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Organisations
    {
        [DataMember(Name = "Organisations", EmitDefaultValue = false)]
        public List<Organisation> _Organisations { get; set; }
    }
}
