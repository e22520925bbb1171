using System.Security.Claims;

namespace PriraTor.WebServices.Identity
{
    public interface IUserManager
    {
        /// <summary>
        /// Null when the principal carries no user name.
        /// </summary>
        string GetUserName(ClaimsPrincipal principal);

        /// <summary>
        /// The user of that name when the password is theirs; null otherwise.
        /// </summary>
        User FindUser(string username, string password);
    }
}
