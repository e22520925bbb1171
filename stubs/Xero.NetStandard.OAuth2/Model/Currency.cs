// Stands in for the Xero .NET SDK's model type: a currency the organisation uses.
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Currency
    {
        [DataMember(Name = "Code", EmitDefaultValue = false)]
        public CurrencyCode? Code { get; set; }

        [DataMember(Name = "Description", EmitDefaultValue = false)]
        public string Description { get; set; }
    }
}
