// Stands in for the Xero .NET SDK's model type: a list of CreditNote as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class CreditNotes
    {
        [DataMember(Name = "CreditNotes", EmitDefaultValue = false)]
        public List<CreditNote> _CreditNotes { get; set; }
    }
}
