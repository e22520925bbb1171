using System.Runtime.Serialization;
using ServiceStack;

namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Container for FileTypes options
    /// </summary>
    [DataContract]
    [Route("/UserOptions/FileTypes", "POST")]
    [ApiAttribute("Update FileTypes", BodyParameter = 0)]
    public class FileTypesUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
      }
}
