using PriraTor.WebServices.Identity;

namespace PriraTor.WebServices.Authorisation
{
    public static class RoleNameMapper
    {
        /// <summary>
        /// Maps an identity provider's role claim to a local role: "Administrator", "Administrators"
        /// or "Admin" in any case give the administrators' role, anything else (or none) the users'.
        /// </summary>
        public static string Map(string external_role)
        {
            switch (external_role?.ToLowerInvariant())
            {
                case "admin":
                case "administrator":
                case "administrators":
                    return UserRoles.Administrators;

                default:
                    return UserRoles.Users;
            }
        }
    }
}
