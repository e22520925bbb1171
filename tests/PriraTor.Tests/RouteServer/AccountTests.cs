/*
 * Checks the route server's form sign-in for a browser. The login form is fetched for its
 * anti-forgery token and posted with the Admin name and a password, and app/info reports whether
 * the session is signed in. Signing out redirects to a page that confirms it.
 */
namespace PriraTor.Tests.RouteServer
{
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Text.RegularExpressions;
    using Xunit;

    public class AccountTests
    {
        [Fact]
        public void ABrowserSignsInWithTheAdministratorPasswordButNotAWrongOneAndSignsOut()
        {
            using var run = new RouteServerRun();
            // Without the API key header the requests are anonymous, so only the form sign-in can
            // authenticate them.
            run.Client.DefaultRequestHeaders.Remove("X-Api-Key");

            HttpResponseMessage SignIn(string password)
            {
                var form = run.Client.GetStringAsync("Account/LoginForms").Result;
                // Each sign-in fetches a new form and posts back the hidden
                // __RequestVerificationToken it carries.
                var token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
                return run.Send(HttpMethod.Post, "Account/LoginForms", new FormUrlEncodedContent(new Dictionary<string, string>
                {
                    ["Username"] = "Admin", ["Password"] = password, ["__RequestVerificationToken"] = token
                }));
            }

            Assert.Equal("/Account/LoginForms", run.Send(HttpMethod.Get, "Account/Login").Headers.Location.OriginalString);
            Assert.Contains("Invalid user name or password.", SignIn("admin-2").Content.ReadAsStringAsync().Result);
            Assert.False((bool)run.Json(HttpMethod.Get, "app/info")["isAuthenticated"]);
            // A redirect to / marks a sign-in that succeeded; the wrong password above instead got
            // the form back with the error text.
            Assert.Equal("/", SignIn("admin-1").Headers.Location.OriginalString);
            Assert.Equal("Admin", (string)run.Json(HttpMethod.Get, "app/info")["currentUser"]["username"]);
            Assert.Equal("/Account/LoggedOut", run.Send(HttpMethod.Get, "Account/Logout").Headers.Location.OriginalString);
            Assert.Contains("You have signed out.", run.Client.GetStringAsync("Account/LoggedOut").Result);
            Assert.False((bool)run.Json(HttpMethod.Get, "app/info")["isAuthenticated"]);
        }
    }
}
