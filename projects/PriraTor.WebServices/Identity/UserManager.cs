using System.Security.Claims;

namespace PriraTor.WebServices.Identity
{
    /// <summary>
    /// The server's local users, each with a role and a password.
    /// </summary>
    public class UserManager : IUserManager
    {
        private readonly Dictionary<string, (string Role, string Password)> _users = new Dictionary<string, (string Role, string Password)>(StringComparer.OrdinalIgnoreCase);

        public void AddUser(string username, string role, string password)
        {
            _users[username] = (role, password);
        }

        public string GetUserName(ClaimsPrincipal principal)
        {
            // Identity providers may send the name as "preferred_username" only.
            return principal.Identity?.Name ?? principal.FindFirst("preferred_username")?.Value;
        }

        public User FindUser(string username, string password)
        {
            if (username is null || !_users.TryGetValue(username, out var user) || user.Password != password)
            {
                return null;
            }

            return new User { Username = username, Role = user.Role };
        }
    }
}
