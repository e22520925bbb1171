using ServiceStack;
using ServiceStack.DataAnnotations;
using System.Runtime.Serialization;


namespace IXVEVO.GARROLOR.ServiceModel
{
    /// <summary>
    /// Access Remote GARROLOR's command shortcuts settings
    /// </summary>
    [DataContract]
    [Route("/UserOptions/CommandShortcuts", "POST")]
    [Api("Update CommandShortcuts", BodyParameter = 0)]
    public class CommandShortcutsUserOptions : IUserOptions, IReturn<UserOptionsResponse>
    {
    }
}
