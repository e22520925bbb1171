// Stands in for the Xero .NET SDK's model type: a list of Attachment as the API answers it.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Xero.NetStandard.OAuth2.Model
{
    [DataContract]
    public class Attachments
    {
        [DataMember(Name = "Attachments", EmitDefaultValue = false)]
        public List<Attachment> _Attachments { get; set; }
    }
}
