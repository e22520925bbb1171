// Stands in for the Xero .NET SDK's model type: a customer or supplier.
using System;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Contact
    {
        [DataMember(Name = "ContactID", EmitDefaultValue = false)]
        public Guid? ContactID { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "EmailAddress", EmitDefaultValue = false)]
        public string EmailAddress { get; set; }
    }
}
