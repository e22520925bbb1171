/*
 * Holds a username and password and produces the encoded token used in an HTTP Basic Authorization
 * header.
 */
using System;
using System.Text;

namespace PriraTor.Connectors.Aconex.Http
{
    internal class UserCredentials
    {
        private readonly string _username;
        private readonly string _password;

        public UserCredentials( string username, string password )
        {
            _username = username;
            _password = password;
        }

        public string Username
        {
            get { return _username; }
        }

        public string Password
        {
            get { return _password; }
        }

        /// <summary>
        /// Joins the two with a colon, encodes the text as UTF-8 and Base64-encodes the bytes: user
        /// and pw become user:pw and then dXNlcjpwdw==.
        /// </summary>
        public string ToBase64String()
        {
            var text = string.Format( "{0}:{1}", _username, _password );
            var data = Encoding.UTF8.GetBytes( text );

            return Convert.ToBase64String( data );
        }
    }
}
