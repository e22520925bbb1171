// Stands in for DotCMIS's StandardAuthenticationProvider (not served): HTTP basic authentication with the session's
// user and password.
using System;
using System.Net;
using System.Text;

namespace DotCMIS.Binding
{
    public class StandardAuthenticationProvider : IAuthenticationProvider
    {
        private readonly string _user;
        private readonly string _password;

        public StandardAuthenticationProvider(string user, string password)
        {
            _user = user;
            _password = password;
        }

        public void Authenticate(object connection)
        {
            if (_user != null && connection is HttpWebRequest request)
            {
                request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(_user + ":" + _password));
            }
        }
    }
}
