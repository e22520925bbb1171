// Stand-in for the VelviNix Financials REST API on 127.0.0.1, answering from the records it holds:
//   GET  /Api/RaaS/v1/<list>?<Field>=<value>&..&limit=n&filter=<Field> = <value> [and ..]
//        the records of that list (e.g. Supplier_List, APInvoice_List) whose fields equal every value given (numbers by
//        value, text ignoring case), as {"Items":[..],"TotalCount":n}; with Basic <user>:<password> or a Bearer token
//        this server issued, else 401;
//   POST /oauth2/token   grant_type refresh_token with <refresh token>: a new access token {"access_token",..}.
// Usage: VelviNixFinancialsServer <port> <records.json> <user> <password> <refresh token>
//   (records.json: {"<list>": [ {record}, .. ], ..}; sample: stubs/VelviNixFinancialsServer/sample-records.json)
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Web;

namespace VelviNixFinancialsServer
{
    static class Program
    {
        static readonly ConcurrentDictionary<string, bool> Tokens = new();

        static int Main(string[] args)
        {
            if (args.Length < 5)
            {
                Console.Error.WriteLine("Usage: VelviNixFinancialsServer <port> <records.json> <user> <password> <refresh token>");
                return 2;
            }
            var records = JsonNode.Parse(File.ReadAllText(args[1])).AsObject();
            var basic = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes($"{args[2]}:{args[3]}"));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{args[0]}/");
            listener.Start();
            Console.WriteLine($"Listening on http://127.0.0.1:{args[0]}/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context, records, basic, args[4]);
                }
                catch (Exception ex)
                {
                    Send(context.Response, 500, new JsonObject { ["message"] = ex.Message });
                }
            }
        }

        static void Answer(HttpListenerContext context, JsonObject records, string basic, string refresh_token)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.TrimEnd('/');
            Console.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery}");
            if (request.HttpMethod == "POST" && path == "/oauth2/token")
            {
                var form = HttpUtility.ParseQueryString(new StreamReader(request.InputStream).ReadToEnd());
                if (form["grant_type"] != "refresh_token" || form["refresh_token"] != refresh_token)
                {
                    Send(context.Response, 400, new JsonObject { ["error"] = "invalid_grant" });
                    return;
                }
                var token = Guid.NewGuid().ToString("N");
                Tokens[token] = true;
                Send(context.Response, 200, new JsonObject { ["access_token"] = token, ["token_type"] = "Bearer", ["expires_in"] = 3600, ["refresh_token"] = refresh_token });
                return;
            }
            var authorization = request.Headers["Authorization"] ?? "";
            if (authorization != basic && !(authorization.StartsWith("Bearer ") && Tokens.ContainsKey(authorization.Substring(7))))
            {
                Send(context.Response, 401, new JsonObject { ["message"] = "Unauthorised" });
                return;
            }
            const string prefix = "/Api/RaaS/v1/";
            if (request.HttpMethod != "GET" || !path.StartsWith(prefix) || records[path.Substring(prefix.Length)] is not JsonArray list)
            {
                Send(context.Response, 404, new JsonObject { ["message"] = $"No list at {path}" });
                return;
            }
            var criteria = new List<(string Field, string Value)>();
            var limit = int.MaxValue;
            foreach (var key in request.QueryString.AllKeys.Where(k => k != null))
            {
                var value = request.QueryString[key];
                if (key == "limit")
                    limit = int.Parse(value, CultureInfo.InvariantCulture);
                else if (key == "filter")
                    criteria.AddRange(value.Split(" and ").Select(c => c.Split('=', 2)).Select(p => (p[0].Trim(), p.Length == 2 ? p[1].Trim().Trim('\'') : throw new FormatException($"Filter '{value}' is not <Field> = <value> [and ..]"))));
                else
                    criteria.Add((key, value));
            }
            var found = list.OfType<JsonObject>().Where(r => criteria.All(c => Matches(r[c.Field], c.Value))).ToList();
            Send(context.Response, 200, new JsonObject
            {
                ["Items"] = new JsonArray(found.Take(limit).Select(r => r.DeepClone()).ToArray()),
                ["TotalCount"] = found.Count
            });
        }

        static bool Matches(JsonNode field, string value)
        {
            if (field == null)
                return false;
            var text = field.GetValueKind() == JsonValueKind.String ? field.GetValue<string>() : field.ToJsonString();
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out var a) && decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out var b)
                ? a == b
                : string.Equals(text, value, StringComparison.OrdinalIgnoreCase);
        }

        static void Send(HttpListenerResponse response, int status, JsonNode body)
        {
            var bytes = Encoding.UTF8.GetBytes(body.ToJsonString());
            response.StatusCode = status;
            response.ContentType = "application/json";
            response.OutputStream.Write(bytes);
            response.Close();
        }
    }
}
