using System.Collections.Generic;

namespace PriraTor.IntegrationServices.Contracts.Internal
{
    /// <summary>The signed-in user's name and roles.</summary>
    public class UserInfo
    {
        public string Username { get; set; }

        public List<string> Roles { get; set; }
    }
}
