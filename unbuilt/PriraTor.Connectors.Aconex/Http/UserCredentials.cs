/*
 * Holds a username and password and renders them as the Base64 token that follows 'Basic ' in the
 * Authorization header.
 */
using System;
using System.Text;

namespace PriraTor.Connectors.Aconex.Http
{
   internal class UserCredentials
   {
      private readonly string _username;
      private readonly string _password;

      public UserCredentials(string username, string password)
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
      /// Joins the two as username:password, UTF-8 encodes the result and Base64-encodes the bytes;
      /// e.g. user a with password b gives a:b and then YTpi.
      /// </summary>
      public string ToBase64String()
      {
         var userpass = string.Format("{0}:{1}", _username, _password);

         return Convert.ToBase64String(Encoding.UTF8.GetBytes(userpass));
      }
   }
}
