using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for ElasticSearchMetadata options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/ElasticSearchMetadata", "POST")]
    [ApiAttribute("Update ElasticSearchMetadata", BodyParameter = 0)]
    public class ElasticSearchMetadataUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
      }
}
