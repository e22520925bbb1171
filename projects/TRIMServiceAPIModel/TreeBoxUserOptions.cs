/*
 * Declares POST /UserOptions/TreeBox with an empty request body, typed to return
 * UserOptionsResponse.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    [Api("Update TreeBox", BodyParameter = 0)]
    [Route("/UserOptions/TreeBox", "POST")]
    public class TreeBoxUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

    }
}
