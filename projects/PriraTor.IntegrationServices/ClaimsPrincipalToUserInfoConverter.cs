/*
 * Turns a ClaimsPrincipal into a UserInfo; a missing identity or name becomes an empty username.
 */
using System.Security.Claims;
using PriraTor.IntegrationServices.Contracts.Internal;

namespace PriraTor.IntegrationServices;

public static class ClaimsPrincipalToUserInfoConverter
{
    public static UserInfo Convert(ClaimsPrincipal user)
    {
        return new UserInfo
        {
            Username = user.Identity?.Name ?? string.Empty,
            Roles = GetUserRoles(user)
        };
    }

    private static List<string> GetUserRoles(ClaimsPrincipal user)
    {
        // Only claims of type ClaimTypes.Role count; duplicate roles are kept, and a principal
        // with none gives an empty list.
        return user.Claims
            .Where(c => c.Type == ClaimTypes.Role)
            .Select(c => c.Value)
            .ToList();
    }
}
