// Stands in for the Xero .NET SDK's model type: a list of Contact as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Contacts
    {
        [DataMember(Name = "Contacts", EmitDefaultValue = false)]
        public List<Contact> _Contacts { get; set; }
    }
}
