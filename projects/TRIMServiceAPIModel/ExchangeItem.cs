/*
 * Request DTO for GET /ExchangeItem that names an Exchange item and, optionally, one attachment of
 * it. It declares no IReturn type, so its response type is not fixed here.
 */
using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    [Route("/ExchangeItem", Verbs = "GET")]
    [DataContract]
    public class ExchangeItem
    {
        [DataMember]
        [ApiMember(Name = "ItemId", ParameterType = "path", DataType = "string", IsRequired = true, Verb = "GET", Description = "The Exchange itemId")]
        public string ItemId { get; set; }

        [DataMember]
        [ApiMember(Name = "AttachmentName", ParameterType = "path", DataType = "string", IsRequired = false, Verb = "GET", Description = "Name of the attachment being fetched.")]
        public string AttachmentName { get; set; }
    }
}
