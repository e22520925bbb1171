/*
 * Reads one group as an item under its escaped "groups/{id}" path. Its members are a paged
 * collection at that path plus "/members", using the same client.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>A group and its members (groups and users).</summary>
    public class GroupRequestBuilder : ItemRequestBuilder<ResponseGroup>
    {
        internal GroupRequestBuilder(EcmHttpClient client, string path) : base(client, path)
        {
            Members = new CollectionRequestBuilder<ResponseRef>(client, path + "/members");
        }

        public CollectionRequestBuilder<ResponseRef> Members { get; }
    }
}
