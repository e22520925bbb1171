/*
 * Talks to the practice-management server over HTTP for one session. Connect fixes the base
 * address and stores the token the server answers, and every later call goes through Send, which
 * adds that token as a header and turns the response into a ClientResult. Connect must run before
 * any other call, since only it sets the address the paths are resolved against. Calls block until
 * the server answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Common;

namespace PriraTor.Connectors.LorroTraSolutions.PracticeManagement.Library
{
    /// <summary>
    /// The practice-management server's HTTP interface: POST sessions (database, username, password) gives a session
    /// token, sent as "Authorization: Session token"; GET sessions/current checks it; GET tags lists the folder tags,
    /// one a line; POST documents (multipart: uprn, a tag part for each tag, file) stores a document. A failure
    /// answers with the server's message as text.
    /// </summary>
    internal class LorroTraClient : ILorroTraClient
    {
        private readonly HttpClient _http;
        private readonly LogAdapter _log;
        private Uri _server;
        private string _session;

        public LorroTraClient(HttpClient http, LogAdapter log)
        {
            _http = http;
            _log = log;
        }

        public ClientResult Connect(ConnectionParams connection_params)
        {
            _server = new Uri(connection_params.ServerUrl.TrimEnd('/') + "/");
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["database"] = connection_params.Database,
                ["username"] = connection_params.Username,
                ["password"] = connection_params.Password ?? string.Empty
            });
            var result = Send(HttpMethod.Post, "sessions", form);
            if (result.Success)
            {
                // The whole response body is the token; a failed sign-in leaves any earlier token
                // in place.
                _session = result.Value;
                _log.Info($"Signed in to {connection_params.Database} as {connection_params.Username}");
            }
            return result;
        }

        public ClientResult TestConnectionSettings()
        {
            return Send(HttpMethod.Get, "sessions/current");
        }

        public ClientResult<IEnumerable<string>> GetFolderTags()
        {
            var result = Send(HttpMethod.Get, "tags");
            // A body of "a\r\nb\n\n" splits into "a\r" and "b" once empty lines are dropped, then
            // gives "a" and "b" after the carriage returns are trimmed.
            return new ClientResult<IEnumerable<string>>
            {
                Success = result.Success,
                ErrorMessage = result.ErrorMessage,
                Value = result.Success ? result.Value.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(t => t.Trim('\r')).ToList() : null
            };
        }

        public ClientResult Upload(string path, string uprn, List<string> tags)
        {
            // The file stays open until the request has been sent, because the stream part reads
            // from it; a missing file throws rather than giving a failed result.
            using (var file = File.OpenRead(path))
            {
                var content = new MultipartFormDataContent { { new StringContent(uprn ?? string.Empty), "uprn" } };
                foreach (var tag in tags ?? new List<string>())
                    content.Add(new StringContent(tag), "tag");
                content.Add(new StreamContent(file), "file", Path.GetFileName(path));
                var result = Send(HttpMethod.Post, "documents", content);
                if (result.Success)
                    _log.Info($"Uploaded {Path.GetFileName(path)} to UPRN {uprn}");
                return result;
            }
        }

        private ClientResult<string> Send(HttpMethod method, string path, HttpContent content = null)
        {
            var request = new HttpRequestMessage(method, new Uri(_server, path)) { Content = content };
            // Before a sign-in succeeds there is no token, so the first Connect goes out without
            // the header.
            if (_session != null)
                request.Headers.TryAddWithoutValidation("Authorization", "Session " + _session);
            using (var response = _http.SendAsync(request).GetAwaiter().GetResult())
            {
                // The body is read either way: it is the value on success and the message on
                // failure. For example, a 401 with body "Invalid session" gives Success false and
                // that text.
                var text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    _log.Warning($"{method} {path}: {(int)response.StatusCode} {text}");
                return response.IsSuccessStatusCode
                    ? new ClientResult<string> { Success = true, Value = text }
                    : new ClientResult<string> { Success = false, ErrorMessage = text };
            }
        }
    }
}
