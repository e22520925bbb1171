// Stands in for the Xero .NET SDK's model type: a tracking category option on a line.
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class LineItemTracking
    {
        [DataMember(Name = "Name", EmitDefaultValue = false)]
        public string Name { get; set; }

        [DataMember(Name = "Option", EmitDefaultValue = false)]
        public string Option { get; set; }
    }
}
