/*
 * Declares POST /UserOptions/StoreMetadata with a request body that has no data members, returning
 * UserOptionsResponse.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    [Api("Update StoreMetadata", BodyParameter = 0)]
    [Route("/UserOptions/StoreMetadata", "POST")]
    public class StoreMetadataUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

    }
}
