/*
 * Builds a UserInfo from a ClaimsPrincipal: the username is the identity name, or an empty string
 * when absent, and roles are the values of every role-typed claim in claim order, duplicates kept.
 */
using System.Security.Claims;
using PriraTor.Server.Api.Contracts.Models;

namespace PriraTor.Server.Web;

public static class ClaimsPrincipalToUserInfoConverter
{
    public static UserInfo Convert(ClaimsPrincipal user)
    {
        return new UserInfo
        {
            Username = user.Identity?.Name ?? string.Empty,
            Roles = GetUserRoles(user),
        };
    }

    private static List<string> GetUserRoles(ClaimsPrincipal user)
    {
        return user.Claims
            .Where(c => c.Type == ClaimTypes.Role)
            .Select(c => c.Value)
            .ToList();
    }
}
