/*
 * Declares the POST /UserOptions/PrintMergeConfig request, which has no members, so its body
 * carries no options.
 */
using System.Runtime.Serialization;
using ServiceStack;


namespace IXVEVO.GARROLOR.ServiceModel
{
    [DataContract]
    [Route("/UserOptions/PrintMergeConfig", "POST")]
    [Api("Update PrintMergeConfig", BodyParameter = 0)]
    public class PrintMergeConfigUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {

    }
}
