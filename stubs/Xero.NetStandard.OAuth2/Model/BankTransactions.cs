// Stands in for the Xero .NET SDK's model type: a list of BankTransaction as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class BankTransactions
    {
        [DataMember(Name = "BankTransactions", EmitDefaultValue = false)]
        public List<BankTransaction> _BankTransactions { get; set; }
    }
}
