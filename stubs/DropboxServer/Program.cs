// Stand-in for the Dropbox API v2 and the Dropbox OAuth 2 endpoints on 127.0.0.1, as the Dropbox connector calls them
// through Dropbox.Api (stubs/Dropbox.Api) and the connector SDK's sign-in:
//   GET  /oauth2/authorize   signs the one account in at once and redirects to redirect_uri with a code
//                            (response_type=code) or, in the fragment, an access token (response_type=token);
//   POST /oauth2/token       grant_type authorization_code (the code once, with its client_id and redirect_uri) or
//                            refresh_token; any client id and secret are accepted;
//   POST /2/files/...        get_metadata, list_folder(/continue), search_v2, create_folder_v2, delete_v2, move_v2,
//                            upload and download, with an access token it issued (Authorization: Bearer).
// Files, folders and issued tokens are kept in the data folder (store.json and one content file per file).
// Usage: DropboxServer <port> <data folder>   (the connector finds it by DROPBOX_SERVER_URL=http://127.0.0.1:<port>/)
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace DropboxServer
{
    /// <summary>
    /// Serves one request at a time: Main blocks on GetContext and passes each request to Answer.
    /// Any exception becomes the answer: an ApiError with its own status and body, and anything
    /// else as a plain-text 500 after it is written to the error output. Answer handles the OAuth
    /// paths first; authorize must be a GET, and every other path must be a POST or it gets a 405.
    /// The bearer token is checked before any /2/ route. Upload and download read their argument
    /// from the Dropbox-API-Arg header, and the other routes from a JSON body, where a body that is
    /// null or not an object counts as empty. Authorization codes are kept only in the in-memory
    /// Codes table, so a restart loses them.
    /// </summary>
    static class Program
    {
        static readonly Dictionary<string, (string ClientId, string RedirectUri)> Codes = new();
        static Store _store;

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: DropboxServer <port> <data folder>");
                return 2;
            }
            _store = new Store(Path.GetFullPath(args[1]));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"DropboxServer listening on http://127.0.0.1:{port}/ (data {Path.GetFullPath(args[1])})");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(context.Request, context.Response);
                }
                catch (Exception ex)
                {
                    var error = ex as ApiError ?? ApiError.BadInput(500, ex.Message);
                    if (!(ex is ApiError))
                    {
                        Console.Error.WriteLine(ex);
                    }
                    try
                    {
                        Send(context.Response, error.Status, error.ContentType, Encoding.UTF8.GetBytes(error.Message));
                    }
                    catch (Exception)
                    {
                        // The answer could not be sent: the request was already answered or the client has gone.
                    }
                }
            }
        }

        static void Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string route = request.Url.AbsolutePath.TrimEnd('/');
            if (route == "/oauth2/authorize" && request.HttpMethod == "GET")
            {
                Authorize(request, response);
                return;
            }
            if (request.HttpMethod != "POST")
            {
                throw ApiError.BadInput(405, "Use POST");
            }
            if (route == "/oauth2/token")
            {
                Json(response, 200, Token(ReadForm(request)));
                return;
            }
            _store.CheckAccessToken(request.Headers["Authorization"]);
            switch (route)
            {
                case "/2/files/upload":
                    var upload = Arg(request);
                    // Only path and autorename are read from the argument. Unlike the Dropbox API,
                    // which takes a mode of add, overwrite or update, this ignores any mode that
                    // is sent.
                    Json(response, 200, _store.Upload((string)upload["path"], (bool?)upload["autorename"] == true, request.InputStream));
                    return;
                case "/2/files/download":
                    var (metadata, content) = _store.Download((string)Arg(request)["path"]);
                    response.AddHeader("Dropbox-API-Result", Ascii(metadata.ToJsonString()));
                    Send(response, 200, "application/octet-stream", content);
                    return;
            }
            var arg = JsonNode.Parse(new StreamReader(request.InputStream).ReadToEnd()) as JsonObject ?? new JsonObject();
            Json(response, 200, route switch
            {
                "/2/files/get_metadata" => _store.GetMetadata((string)arg["path"]),
                "/2/files/list_folder" => _store.ListFolder((string)arg["path"], 0, (int?)arg["limit"]),
                "/2/files/list_folder/continue" => _store.ListFolderContinue((string)arg["cursor"]),
                "/2/files/search_v2" => _store.Search((string)arg["query"], (string)arg["options"]?["path"], (int?)arg["options"]?["max_results"] ?? 100),
                "/2/files/create_folder_v2" => new JsonObject { ["metadata"] = _store.CreateFolder((string)arg["path"]) },
                "/2/files/delete_v2" => new JsonObject { ["metadata"] = _store.Delete((string)arg["path"]) },
                "/2/files/move_v2" => new JsonObject { ["metadata"] = _store.Move((string)arg["from_path"], (string)arg["to_path"]) },
                _ => throw ApiError.BadInput(404, "Unknown API function: " + route)
            });
        }

        /// <summary>The one account consents at once: the answer goes back to redirect_uri.</summary>
        static void Authorize(HttpListenerRequest request, HttpListenerResponse response)
        {
            var query = request.QueryString;
            string redirect_uri = query["redirect_uri"];
            if (string.IsNullOrEmpty(redirect_uri))
            {
                throw ApiError.BadInput(400, "redirect_uri is required");
            }
            string state = query["state"] == null ? "" : "&state=" + Uri.EscapeDataString(query["state"]);
            string location;
            switch (query["response_type"])
            {
                case "code":
                    string code = Guid.NewGuid().ToString("N");
                    Codes[code] = (query["client_id"], redirect_uri);
                    location = redirect_uri + (redirect_uri.Contains('?') ? "&" : "?") + "code=" + code + state;
                    break;
                case "token":
                    var token = _store.IssueToken(false);
                    location = redirect_uri + "#access_token=" + token["access_token"] + "&token_type=bearer&expires_in=" + token["expires_in"] +
                               "&account_id=" + Store.AccountId + "&uid=" + Store.Uid + state;
                    break;
                default:
                    throw ApiError.BadInput(400, "response_type must be code or token");
            }
            response.Redirect(location);
            response.Close();
        }

        static JsonObject Token(Dictionary<string, string> form)
        {
            switch (form.GetValueOrDefault("grant_type"))
            {
                case "authorization_code":
                    string code = form.GetValueOrDefault("code") ?? "";
                    // Codes.Remove runs first, so a code is used up even when the client id or
                    // redirect URI then fails to match. A client_id or redirect_uri left out of
                    // the request defaults to the issued value and passes, while OAuth 2 requires
                    // redirect_uri here whenever the authorize request carried one.
                    if (!Codes.Remove(code, out var issued) || !Same(issued.ClientId, form.GetValueOrDefault("client_id", issued.ClientId)) ||
                        !Same(issued.RedirectUri, form.GetValueOrDefault("redirect_uri", issued.RedirectUri)))
                    {
                        throw ApiError.OAuth("invalid_grant", "code doesn't exist or has expired");
                    }
                    return _store.IssueToken(true);
                case "refresh_token":
                    return _store.Refresh(form.GetValueOrDefault("refresh_token"));
                default:
                    throw ApiError.OAuth("unsupported_grant_type", "grant_type must be authorization_code or refresh_token");
            }
        }

        /// <summary>An empty value and none are the same (a client id of "" may be left out of a request).</summary>
        static bool Same(string a, string b) => (a ?? "") == (b ?? "");

        static Dictionary<string, string> ReadForm(HttpListenerRequest request)
        {
            var form = new StreamReader(request.InputStream).ReadToEnd().Split('&', StringSplitOptions.RemoveEmptyEntries)
                .Select(pair => pair.Split('=', 2))
                .ToDictionary(pair => Uri.UnescapeDataString(pair[0].Replace('+', ' ')), pair => pair.Length > 1 ? Uri.UnescapeDataString(pair[1].Replace('+', ' ')) : "");
            // Client credentials may come as HTTP basic authentication instead.
            string basic = request.Headers["Authorization"];
            if (basic != null && basic.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                string id = Encoding.UTF8.GetString(Convert.FromBase64String(basic.Substring(6))).Split(':')[0];
                form.TryAdd("client_id", Uri.UnescapeDataString(id));
            }
            return form;
        }

        static JsonObject Arg(HttpListenerRequest request)
        {
            return JsonNode.Parse(request.Headers["Dropbox-API-Arg"] ?? throw ApiError.BadInput(400, "Missing Dropbox-API-Arg header")) as JsonObject;
        }

        static string Ascii(string json)
        {
            return string.Concat(json.Select(c => c < 128 ? c.ToString() : $"\\u{(int)c:x4}"));
        }

        static void Json(HttpListenerResponse response, int status, JsonNode body)
        {
            Send(response, status, "application/json", Encoding.UTF8.GetBytes(body.ToJsonString()));
        }

        static void Send(HttpListenerResponse response, int status, string content_type, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = content_type;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body);
            response.Close();
        }
    }

    /// <summary>An error answer: the API's JSON error ({error_summary, error}), OAuth's ({error, error_description}) or plain text.</summary>
    sealed class ApiError : Exception
    {
        ApiError(int status, string content_type, string text) : base(text)
        {
            Status = status;
            ContentType = content_type;
        }

        public int Status { get; }

        public string ContentType { get; }

        /// <summary>A route error (409); summary is its tags, e.g. "path/not_found".</summary>
        public static ApiError Route(string summary)
        {
            JsonNode error = null;
            foreach (var tag in summary.Split('/').Reverse())
            {
                error = error == null ? new JsonObject { [".tag"] = tag } : new JsonObject { [".tag"] = tag, [tag] = error };
            }
            return Json(409, new JsonObject { ["error_summary"] = summary + "/..", ["error"] = error });
        }

        public static ApiError Auth(string tag) => Json(401, new JsonObject { ["error_summary"] = tag + "/..", ["error"] = new JsonObject { [".tag"] = tag } });

        public static ApiError OAuth(string error, string description) => Json(400, new JsonObject { ["error"] = error, ["error_description"] = description });

        public static ApiError BadInput(int status, string message) => new(status, "text/plain", message);

        static ApiError Json(int status, JsonObject body) => new(status, "application/json", body.ToJsonString());
    }
}
