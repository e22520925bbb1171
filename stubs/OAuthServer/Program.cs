// Stand-in for an OAuth 2 provider (RFC 6749, authorization code grant) on 127.0.0.1, with one registered client:
// /authorize signs its user in at once and returns to the client's redirect_uri with a code and the state;
// /token exchanges a code (or a refresh token) for a bearer token, the client authenticated by a Basic header or by
// client_id and client_secret in the form. Prints "listening" once it serves.
// Usage: OAuthServer <port> <client-id> <client-secret>
using System;
using System.Collections.Concurrent;
using System.Text;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace OAuthServer
{
    static class Program
    {
        static readonly ConcurrentDictionary<string, string> Codes = new ConcurrentDictionary<string, string>();
        static readonly ConcurrentDictionary<string, bool> RefreshTokens = new ConcurrentDictionary<string, bool>();

        static int Main(string[] args)
        {
            if (args.Length != 3 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: OAuthServer <port> <client-id> <client-secret>");
                return 2;
            }

            string client_id = args[1], client_secret = args[2];
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();

            app.MapGet("/authorize", (HttpContext http) =>
            {
                var query = http.Request.Query;
                if (query["client_id"] != client_id || query["response_type"] != "code" || string.IsNullOrEmpty(query["redirect_uri"]))
                    return Results.BadRequest(new { error = "invalid_request" });

                string code = Guid.NewGuid().ToString("N");
                Codes[code] = query["redirect_uri"];
                return Results.Redirect($"{query["redirect_uri"]}?code={code}&state={Uri.EscapeDataString(query["state"].ToString())}");
            });
            app.MapPost("/token", (HttpContext http) =>
            {
                var form = http.Request.ReadFormAsync().GetAwaiter().GetResult();
                string id = form["client_id"], secret = form["client_secret"];
                string basic = http.Request.Headers.Authorization.ToString();
                if (basic.StartsWith("Basic "))
                {
                    var pair = Encoding.UTF8.GetString(Convert.FromBase64String(basic.Substring(6))).Split(':', 2);
                    id = Uri.UnescapeDataString(pair[0]);
                    secret = Uri.UnescapeDataString(pair[1]);
                }
                if (id != client_id || secret != client_secret)
                    return Results.Json(new { error = "invalid_client" }, statusCode: 401);

                bool granted = form["grant_type"] == "authorization_code"
                    ? Codes.TryRemove(form["code"].ToString(), out string redirect_uri) && redirect_uri == form["redirect_uri"]
                    : form["grant_type"] == "refresh_token" && RefreshTokens.TryRemove(form["refresh_token"].ToString(), out _);
                if (!granted)
                    return Results.Json(new { error = "invalid_grant" }, statusCode: 400);

                string refresh_token = Guid.NewGuid().ToString("N");
                RefreshTokens[refresh_token] = true;
                return Results.Json(new { access_token = Guid.NewGuid().ToString("N"), token_type = "Bearer", expires_in = 3600, refresh_token });
            });

            app.Start();
            Console.WriteLine("listening");
            app.WaitForShutdown();
            return 0;
        }
    }
}
