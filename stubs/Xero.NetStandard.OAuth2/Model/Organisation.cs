// Stands in for the Xero .NET SDK's model type: the organisation of a tenant.
using System;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Organisation
    {
        [DataMember(Name = "OrganisationID", EmitDefaultValue = false)]
        public Guid? OrganisationID { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }
    }
}
