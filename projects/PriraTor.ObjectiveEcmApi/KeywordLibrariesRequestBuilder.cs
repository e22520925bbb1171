/*
 * Pages through the keyword libraries at the path passed in by the client. Its indexer escapes a
 * library id into "keywordlibraries/{id}" to build a KeywordLibraryRequestBuilder. It keeps its
 * own copy of the client because the base class's field is private.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>The keyword libraries; one library's root keywords by its id.</summary>
    public class KeywordLibrariesRequestBuilder : CollectionRequestBuilder<ResponseKeywordLibrary>
    {
        private readonly EcmHttpClient _client;

        internal KeywordLibrariesRequestBuilder(EcmHttpClient client, string path) : base(client, path) { _client = client; }

        public KeywordLibraryRequestBuilder this[string id] => new KeywordLibraryRequestBuilder(_client, "keywordlibraries/" + Uri.EscapeDataString(id));
    }
}
