// Stands in for Box.V2.BoxClient of the Box .NET SDK: a user's client of the Box Content API 2.0, signed in through
// its auth repository. The managers send their calls to the config's hosts; when the API refuses the access token,
// the repository is asked once for a new session and the call is sent again. JSON is read and written with the
// framework's DataContractJsonSerializer, so the stand-in needs no package wherever the connector is loaded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using Box.V2.Auth;
using Box.V2.Config;
using Box.V2.Exceptions;
using Box.V2.Managers;

namespace Box.V2
{
    public class BoxClient
    {
        static readonly HttpClient Http = new HttpClient();

        public BoxClient(BoxConfig boxConfig, IAuthRepository authRepository)
        {
            Config = boxConfig;
            Auth = authRepository;
            FoldersManager = new BoxFoldersManager(this);
            FilesManager = new BoxFilesManager(this);
            MetadataManager = new BoxMetadataManager(this);
        }

        public BoxConfig Config { get; }

        public IAuthRepository Auth { get; }

        public BoxFoldersManager FoldersManager { get; }

        public BoxFilesManager FilesManager { get; }

        public BoxMetadataManager MetadataManager { get; }

        internal Uri Api(string path) => new Uri(Config.BoxApiUri, path);

        /// <summary>The answer to the request make_request makes (a new one for the retry); an API error is thrown.</summary>
        internal async Task<HttpResponseMessage> SendAsync(Func<HttpRequestMessage> make_request)
        {
            var access_token = Auth.Session?.AccessToken;
            for (var retried = false; ; retried = true)
            {
                var request = make_request();
                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", access_token);
                var response = await Http.SendAsync(request, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
                if (response.IsSuccessStatusCode)
                {
                    return response;
                }
                var text = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                response.Dispose();
                if (response.StatusCode == HttpStatusCode.Unauthorized && !retried)
                {
                    access_token = (await Auth.RefreshAccessTokenAsync(access_token).ConfigureAwait(false)).AccessToken;
                    continue;
                }
                string message = text;
                try
                {
                    message = Read<Error>(text).Message ?? text;
                }
                catch (SerializationException)
                {
                    // Not an API error body: the text is the message.
                }
                throw new BoxException(message, response.StatusCode);
            }
        }

        /// <summary>A call whose body, if any, and answer are JSON.</summary>
        internal async Task<T> JsonAsync<T>(HttpMethod method, Uri uri, object body = null)
        {
            using (var response = await SendAsync(() => new HttpRequestMessage(method, uri)
                   {
                       Content = body == null ? null : new StringContent(Write(body), Encoding.UTF8, "application/json")
                   }).ConfigureAwait(false))
            {
                return Read<T>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            }
        }

        static DataContractJsonSerializer Serializer(Type type) => new DataContractJsonSerializer(type,
            new DataContractJsonSerializerSettings { UseSimpleDictionaryFormat = true, KnownTypes = new[] { typeof(List<string>) } });

        internal static T Read<T>(string json)
        {
            using (var stream = new MemoryStream(Encoding.UTF8.GetBytes(json)))
            {
                return (T)Serializer(typeof(T)).ReadObject(stream);
            }
        }

        internal static string Write(object value)
        {
            using (var stream = new MemoryStream())
            {
                Serializer(value.GetType()).WriteObject(stream, value);
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }

        /// <summary>The API's error answer.</summary>
        [DataContract]
        class Error
        {
            [DataMember(Name = "message")]
            public string Message { get; set; }
        }
    }
}
