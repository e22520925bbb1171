/*
 * A user's name and role, both required when the object is created.
 */
namespace PriraTor.WebServices.Identity
{
    public class User
    {
        public required string Username { get; init; }
        public required string Role { get; init; }
    }
}
