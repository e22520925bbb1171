/*
 * Starts WebServiceHost on a free loopback port with a test Startup that wires up cookie schemes,
 * API key authentication and the AuthorisationPolicyProvider, then calls it with an HttpClient.
 * One test checks that Stop ends serving. The other checks that /admin, under the Administrator
 * policy, turns away requests without the right X-Api-Key and answers the service key with the
 * user name Service.
 */
namespace PriraTor.Tests.WebServices
{
    using System;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;
    using Microsoft.AspNetCore.Authorization;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;
    using Microsoft.Extensions.DependencyInjection;
    using Microsoft.Extensions.Logging.Abstractions;
    using PriraTor.WebServices;
    using PriraTor.WebServices.Authentication;
    using PriraTor.WebServices.Authentication.ApiKey;
    using PriraTor.WebServices.Authorisation;
    using PriraTor.WebServices.Hosting;
    using Xunit;

    public class WebServiceHostTests
    {
        /// <summary>
        /// Signs in as the route server and integration services do: cookies, API key, policy provider.
        /// </summary>
        private class Startup
        {
            /// <summary>
            /// ServiceApiKey feeds both the API key handler and the policy provider, so "key-1" is
            /// the only key the Administrator check accepts here.
            /// </summary>
            private readonly AuthenticationOptions _options = new AuthenticationOptions { AdminPassword = "pw", ServiceApiKey = "key-1" };

            public void ConfigureServices(IServiceCollection services)
            {
                services.AddRouting();
                // Cookie schemes are the defaults for authenticate, challenge and sign-in; the API
                // key scheme added below is registered alongside them.
                services.AddAuthentication(options =>
                    {
                        options.DefaultAuthenticateScheme = "Identity.Application";
                        options.DefaultChallengeScheme = "Identity.Application";
                        options.DefaultSignInScheme = "Identity.External";
                    })
                    .AddApplicationCookie("Test")
                    .AddExternalCookie()
                    .AddApiKey(_options.ServiceApiKey);
                // Registered as a singleton so the "Administrator" policy name used on /admin is
                // resolved by this provider.
                services.AddSingleton<IAuthorizationPolicyProvider>(_ => new AuthorisationPolicyProvider(_options));
                services.AddAuthorization();
            }

            public void Configure(IApplicationBuilder app)
            {
                // Routing runs before authentication and authorization, so the endpoint's
                // RequireAuthorization metadata is known when the policy is checked.
                app.UseRouting();
                app.UseAuthentication();
                app.UseAuthorization();
                app.UseEndpoints(endpoints =>
                {
                    endpoints.MapGet("/ping", () => "pong");
                    // Answers with the signed-in identity's name, which shows which scheme and
                    // user the policy let through.
                    endpoints.MapGet("/admin", (HttpContext context) => context.User.Identity.Name).RequireAuthorization("Administrator");
                });
            }
        }

        private static int FreePort()
        {
            // Port 0 makes the operating system choose a free port; the listener is stopped at
            // once so the host can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static HttpResponseMessage Get(HttpClient client, string path, string api_key = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, path);
            if (api_key != null)
            {
                // The header is added only when a key is given, so a call without one reaches the
                // server with no API key at all.
                request.Headers.Add("X-Api-Key", api_key);
            }
            return client.SendAsync(request).GetAwaiter().GetResult();
        }

        [Fact]
        public void StartServesStartupOnLoopbackAndStopEndsIt()
        {
            var base_address = $"http://127.0.0.1:{FreePort()}";
            var startup = new Startup();
            var host = new WebServiceHost(NullLoggerFactory.Instance);
            // Auto-redirect is off, so each response's own status code is seen rather than one
            // from a followed redirect.
            using var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri(base_address) };

            host.Start(new StartOptions { BaseAddress = base_address, SslCertificateFile = null, SslCertificatePassword = null }, startup.ConfigureServices, startup.Configure);
            try
            {
                Assert.Equal("pong", client.GetStringAsync("/ping").GetAwaiter().GetResult());
            }
            finally
            {
                // Stop runs in finally, so the host releases its port even when the assertion
                // fails.
                host.Stop();
            }

            // After Stop nothing listens on the port, so the same request now fails with
            // HttpRequestException.
            Assert.Throws<HttpRequestException>(() => client.GetStringAsync("/ping").GetAwaiter().GetResult());
        }

        [Fact]
        public void OnlyTheServiceApiKeyPassesTheAdministratorPolicy()
        {
            var base_address = $"http://127.0.0.1:{FreePort()}";
            var startup = new Startup();
            using var host = new WebServiceHost(NullLoggerFactory.Instance);
            using var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false }) { BaseAddress = new Uri(base_address) };
            host.Start(new StartOptions { BaseAddress = base_address, SslCertificateFile = null, SslCertificatePassword = null }, startup.ConfigureServices, startup.Configure);

            // A missing key and a wrong key both get 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Get(client, "/admin").StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Get(client, "/admin", "wrong").StatusCode);

            var response = Get(client, "/admin", "key-1");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            // The service key signs the caller in as "Service", which /admin writes back as the
            // response body.
            Assert.Equal("Service", response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
        }
    }
}
