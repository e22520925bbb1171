// Stands in for Box.V2.Managers.BoxFoldersManager of the Box .NET SDK: folder information, items and creation.
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Box.V2.Models;

namespace Box.V2.Managers
{
    public class BoxFoldersManager
    {
        readonly BoxClient _client;

        internal BoxFoldersManager(BoxClient client)
        {
            _client = client;
        }

        /// <summary>
        /// This takes only the id, unlike the SDK method, which also takes an optional list of
        /// fields to return.
        /// </summary>
        public async Task<BoxFolder> GetInformationAsync(string id)
        {
            return await _client.JsonAsync<BoxFolder>(HttpMethod.Get, _client.Api("folders/" + System.Uri.EscapeDataString(id))).ConfigureAwait(false);
        }

        /// <summary>A page of the folder's items from offset; with autoPaginate, all the items from offset on.</summary>
        public async Task<BoxCollection<BoxItem>> GetFolderItemsAsync(string id, int limit, int offset = 0, bool autoPaginate = false)
        {
            var items = new BoxCollection<BoxItem> { Entries = new List<BoxItem>() };
            do
            {
                var page = await _client.JsonAsync<BoxCollection<BoxItem>>(HttpMethod.Get, _client.Api($"folders/{System.Uri.EscapeDataString(id)}/items?limit={limit}&offset={offset + items.Entries.Count}")).ConfigureAwait(false);
                var entries = page.Entries.Select(x => x.Typed()).ToList();
                items.TotalCount = page.TotalCount;
                items.Entries.AddRange(entries);
                if (entries.Count == 0)
                {
                    break;
                }
            }
            while (autoPaginate && offset + items.Entries.Count < items.TotalCount);
            return items;
        }

        public async Task<BoxFolder> CreateAsync(BoxFolderRequest folderRequest)
        {
            return await _client.JsonAsync<BoxFolder>(HttpMethod.Post, _client.Api("folders"), folderRequest).ConfigureAwait(false);
        }
    }
}
