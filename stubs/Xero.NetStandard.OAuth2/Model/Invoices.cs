// Stands in for the Xero .NET SDK's model type: a list of Invoice as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Invoices
    {
        [DataMember(Name = "Invoices", EmitDefaultValue = false)]
        public List<Invoice> _Invoices { get; set; }
    }
}
