// Stands in for the Xero .NET SDK's model type: an account of the chart of accounts.
using System;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Account
    {
        [DataMember(Name = "AccountID", EmitDefaultValue = false)]
        public Guid? AccountID { get; set; }

        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public string Code { get; set; }

        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Type", EmitDefaultValue = false)]
        public AccountType? Type { get; set; }

        [DataMember(Name = "EnablePaymentsToAccount", EmitDefaultValue = false)]
        public bool? EnablePaymentsToAccount { get; set; }
    }
}
