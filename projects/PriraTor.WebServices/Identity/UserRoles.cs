/*
 * Local role names; Admin is an alias of Administrators, so both equal "Administrator".
 */
namespace PriraTor.WebServices.Identity
{
    public static class UserRoles
    {
        public const string Administrators = "Administrator";
        public const string Admin = Administrators;
        public const string Users = "User";
    }
}
