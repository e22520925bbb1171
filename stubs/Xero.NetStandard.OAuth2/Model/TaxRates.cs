// Stands in for the Xero .NET SDK's model type: a list of TaxRate as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class TaxRates
    {
        [DataMember(Name = "TaxRates", EmitDefaultValue = false)]
        public List<TaxRate> _TaxRates { get; set; }
    }
}
