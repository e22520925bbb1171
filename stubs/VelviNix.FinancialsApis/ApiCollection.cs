// Stands in for the VelviNix.FinancialsApis collection behind IApiCollection<T>: GETs a page of a list endpoint,
// {"Items":[...],"TotalCount":n}, read into TRecord.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Threading;
using System.Threading.Tasks;

namespace VelviNix.FinancialsApis
{
    internal sealed class ApiCollection<T, TRecord> : IApiCollection<T> where TRecord : T
    {
        private readonly HttpClient _http;
        private readonly string _query;
        private readonly CancellationToken _cancellationToken;

        public ApiCollection(HttpClient http, string query, CancellationToken cancellation_token)
        {
            _http = http;
            _query = query;
            _cancellationToken = cancellation_token;
        }

        public IReadOnlyList<T> Items { get; private set; }

        public int TotalCount { get; private set; }

        public async Task GetFirstPageAsync()
        {
            using (var response = await _http.GetAsync(_query, _cancellationToken).ConfigureAwait(false))
            {
                var body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"{(int)response.StatusCode} {response.ReasonPhrase}: {body}");
                using (var stream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(body)))
                {
                    var page = (Page)new DataContractJsonSerializer(typeof(Page)).ReadObject(stream);
                    Items = page.Items?.Cast<T>().ToList() ?? new List<T>();
                    TotalCount = page.TotalCount;
                }
            }
        }

        public ValueTask DisposeAsync() => default;

        [DataContract]
        private sealed class Page
        {
            [DataMember] public List<TRecord> Items { get; set; }
            [DataMember] public int TotalCount { get; set; }
        }
    }
}
