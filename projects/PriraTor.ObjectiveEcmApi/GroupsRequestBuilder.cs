/*
 * Indexing by a group id escapes the id and builds a new GroupRequestBuilder for "groups/{id}";
 * each index access makes a fresh builder.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi
{
    public class GroupsRequestBuilder
    {
        private readonly EcmHttpClient _client;

        internal GroupsRequestBuilder(EcmHttpClient client) { _client = client; }

        public GroupRequestBuilder this[string id] => new GroupRequestBuilder(_client, "groups/" + Uri.EscapeDataString(id));
    }
}
