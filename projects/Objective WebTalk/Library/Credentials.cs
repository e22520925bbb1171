/*
 * Holds a domain, user name and password, each set once by the constructor and exposed as a
 * read-only property.
 */
namespace PriraTor.Connectors.ObjectiveWebTalk.Library
{
    class Credentials
    {
        public Credentials(string domain, string username, string password)
        {
            Domain = domain;
            UserName = username;
            Password = password;
        }

        public string Domain { get; }
        public string UserName { get; }
        public string Password { get; }
    }
}
