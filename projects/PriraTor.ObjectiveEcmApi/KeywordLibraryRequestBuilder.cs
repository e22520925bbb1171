/*
 * Reads one keyword library as an item and exposes its root keywords as a paged collection at the
 * library's path plus "/root".
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi
{
    public class KeywordLibraryRequestBuilder : ItemRequestBuilder<ResponseKeywordLibrary>
    {
        internal KeywordLibraryRequestBuilder(EcmHttpClient client, string path) : base(client, path)
        {
            Root = new CollectionRequestBuilder<ResponseKeyword>(client, path + "/root");
        }

        public CollectionRequestBuilder<ResponseKeyword> Root { get; }
    }
}
