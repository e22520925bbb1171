using System.Security.Claims;

namespace PriraTor.WebServices.Identity
{
    public interface IUserManager
    {
        /// <summary>
        /// Null when the principal carries no user name.
        /// </summary>
        string GetUserName(ClaimsPrincipal principal);
    }
}
