/*
 * Reads one resource with a GET on "api/" plus its path, adding an escaped, comma-joined expand
 * query when an expand list is set. Expand returns a new builder rather than changing this one, so
 * a builder that is already shared keeps its own expansion.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi
{
    /// <summary>One resource, read with the related objects it expands.</summary>
    public class ItemRequestBuilder<T>
    {
        private readonly EcmHttpClient _client;
        private readonly string _path;
        private readonly string[] _expand;

        internal ItemRequestBuilder(EcmHttpClient client, string path, string[] expand = null)
        {
            _client = client;
            _path = path;
            _expand = expand;
        }

        public ItemRequestBuilder<T> Expand(params string[] expand) => new ItemRequestBuilder<T>(_client, _path, expand);

        public Task<T> GetAsync() => _client.Get<T>("api/" + _path + (_expand == null ? "" : "?expand=" + Uri.EscapeDataString(string.Join(",", _expand))));
    }
}
