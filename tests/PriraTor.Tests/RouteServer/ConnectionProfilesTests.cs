/*
 * Exercises the route server's connection-profile API on profile-1 of the OAuthArchive connector:
 * listing and reading, saving and validating updates, refreshing without saving, and the OAuth 2
 * sign-in round trip. Each profile carries its settings as an array of objects with id, type,
 * value and validationError, and Setting picks one of them out by id. Saved state is read back
 * from the settings file through SavedSettings, where each value's key is the connector id,
 * Connection and the setting id.
 */
namespace PriraTor.Tests.RouteServer
{
    using System;
    using System.Linq;
    using System.Net;
    using System.Net.Http;
    using System.Text;
    using Newtonsoft.Json.Linq;
    using Xunit;

    public class ConnectionProfilesTests
    {
        /// <summary>
        /// Request bodies are JSON arrays of id and value pairs.
        /// </summary>
        private static StringContent Values(string json) => new StringContent(json, Encoding.UTF8, "application/json");

        /// <summary>
        /// Single throws if the id is missing or appears twice, which fails the test.
        /// </summary>
        private static JToken Setting(JToken profile, string id) => profile["settings"].Single(setting => (string)setting["id"] == id);

        [Fact]
        public void ProfilesAreListedAndReadWithTheirConnectorsSettingsAndNoPassword()
        {
            // The provider address given here comes back as the Provider setting's value.
            using var run = new RouteServerRun("http://127.0.0.1:8/");

            var list = run.Json(HttpMethod.Get, "api/connection-profiles");
            var profile = run.Json(HttpMethod.Get, "api/connection-profiles/profile-1");

            Assert.Equal(("profile-1", "Archive", "OAuth Archive"), ((string)list.Single()["uid"], (string)list.Single()["name"], (string)list.Single()["targetName"]));
            Assert.Equal(("TextBox", "http://127.0.0.1:8/"), ((string)Setting(profile, "Provider")["type"], (string)Setting(profile, "Provider")["value"]));
            // The secret setting is typed Password and comes back with a null value, although the
            // file holds s3cret.
            Assert.Equal(("Password", null), ((string)Setting(profile, "ClientSecret")["type"], (string)Setting(profile, "ClientSecret")["value"]));
            // The file has no PageSize, so 50 is the connector's default value.
            Assert.Equal("50", (string)Setting(profile, "PageSize")["value"]);
        }

        [Fact]
        public void AnUpdateIsSavedAndAnInvalidOneRefused()
        {
            using var run = new RouteServerRun();

            var updated = run.Json(HttpMethod.Post, "api/connection-profiles/profile-1", Values("[{\"id\":\"PageSize\",\"value\":\"20\"}]"));
            // -3 fails the PositiveInteger validation, so this post returns 400 and the 20 saved
            // just before stays.
            var invalid = run.Send(HttpMethod.Post, "api/connection-profiles/profile-1", Values("[{\"id\":\"PageSize\",\"value\":\"-3\"}]"));

            Assert.Equal("20", (string)Setting(updated, "PageSize")["value"]);
            Assert.Equal("20", run.SavedSettings().ConnectionProfiles.Single().ConnectorSettings["OAuthArchive.Connection.PageSize"]);
            // The secret is kept through an update that did not mention it.
            Assert.Equal("s3cret", run.SavedSettings().ConnectionProfiles.Single().ConnectorSettings["OAuthArchive.Connection.ClientSecret"]);
            Assert.Equal(HttpStatusCode.BadRequest, invalid.StatusCode);
            Assert.Equal("20", run.SavedSettings().ConnectionProfiles.Single().ConnectorSettings["OAuthArchive.Connection.PageSize"]);
        }

        [Fact]
        public void ARefreshValidatesTheGivenValuesAndSavesNothing()
        {
            using var run = new RouteServerRun();

            // The refresh sends back the invalid value with its validation error rather than
            // refusing the request.
            var refreshed = run.Json(HttpMethod.Post, "api/connection-profiles/profile-1/refresh", Values("[{\"id\":\"PageSize\",\"value\":\"many\"}]"));

            Assert.Equal(("many", "A valid positive integer is required"), ((string)Setting(refreshed, "PageSize")["value"], (string)Setting(refreshed, "PageSize")["validationError"]));
            // Nothing was written: the file still has no PageSize key.
            Assert.False(run.SavedSettings().ConnectionProfiles.Single().ConnectorSettings.ContainsKey("OAuthArchive.Connection.PageSize"));
        }

        [Fact]
        public void SignInRedirectsToTheProviderWhoseAnswerGivesTheProfileATokenWhichSignOutDrops()
        {
            using var provider = new OAuthProvider();
            using var run = new RouteServerRun(provider.Url);
            // Redirects are not followed, so each hop's Location can be read and then followed by
            // hand, as a browser would.
            using var browser = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });

            var sign_in = run.Send(HttpMethod.Get, "api/connection-profiles/profile-1/sign-in?return_url=/done");
            var authorize = sign_in.Headers.Location;
            // The provider redirects to the server's oAuthCallback; following that makes the
            // server finish the sign-in and redirect to the return_url given, /done.
            var callback = browser.GetAsync(authorize).Result.Headers.Location;
            var returned = browser.GetAsync(callback).Result;
            var info = run.Json(HttpMethod.Get, "api/connection-profiles/profile-1/authentication-info");
            var sign_out = run.Send(HttpMethod.Get, "api/connection-profiles/profile-1/sign-out?return_url=/x");

            Assert.Equal(HttpStatusCode.Redirect, sign_in.StatusCode);
            Assert.StartsWith(provider.Url + "authorize?response_type=code&client_id=route-server&redirect_uri=" + Uri.EscapeDataString(run.Client.BaseAddress + "api/integrations/oAuthCallback"), authorize.AbsoluteUri);
            Assert.Equal("/done", returned.Headers.Location.OriginalString);
            // In the order signInSupported, hasToken, hasExpired, hasError: a token is present and
            // neither expired nor in error.
            Assert.Equal((true, true, false, false), ((bool)info["signInSupported"], (bool)info["hasToken"], (bool)info["hasExpired"], (bool)info["hasError"]));
            Assert.Equal("/x", sign_out.Headers.Location.OriginalString);
            Assert.False((bool)run.Json(HttpMethod.Get, "api/connection-profiles/profile-1/authentication-info")["hasToken"]);
        }
    }
}
