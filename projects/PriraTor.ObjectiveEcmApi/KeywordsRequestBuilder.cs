/*
 * Indexing by a keyword id escapes the id into "keywords/{id}" and returns a new
 * KeywordRequestBuilder over that path, sharing this client.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>A keyword's narrower keywords by its id.</summary>
    public class KeywordsRequestBuilder
    {
        private readonly EcmHttpClient _client;

        internal KeywordsRequestBuilder(EcmHttpClient client) { _client = client; }

        public KeywordRequestBuilder this[string id] => new KeywordRequestBuilder(_client, "keywords/" + Uri.EscapeDataString(id));
    }
}
