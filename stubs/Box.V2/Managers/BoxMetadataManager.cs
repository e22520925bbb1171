// Stands in for Box.V2.Managers.BoxMetadataManager of the Box .NET SDK: the enterprise's metadata templates, and a
// template's values on a file.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Box.V2.Models;

namespace Box.V2.Managers
{
    public class BoxMetadataManager
    {
        readonly BoxClient _client;

        internal BoxMetadataManager(BoxClient client)
        {
            _client = client;
        }

        public async Task<BoxEnterpriseMetadataTemplateCollection<BoxMetadataTemplate>> GetEnterpriseMetadataAsync(string scope = "enterprise")
        {
            return await _client.JsonAsync<BoxEnterpriseMetadataTemplateCollection<BoxMetadataTemplate>>(HttpMethod.Get, _client.Api("metadata_templates/" + Uri.EscapeDataString(scope))).ConfigureAwait(false);
        }

        public async Task<BoxMetadataTemplate> GetMetadataTemplate(string scope, string template)
        {
            return await _client.JsonAsync<BoxMetadataTemplate>(HttpMethod.Get, _client.Api($"metadata_templates/{Uri.EscapeDataString(scope)}/{Uri.EscapeDataString(template)}/schema")).ConfigureAwait(false);
        }

        /// <summary>Applies the template to the file with these values; the instance the API made.</summary>
        public async Task<Dictionary<string, object>> CreateFileMetadataAsync(string fileId, Dictionary<string, object> metadata, string scope, string template)
        {
            return await _client.JsonAsync<Dictionary<string, object>>(HttpMethod.Post, _client.Api($"files/{Uri.EscapeDataString(fileId)}/metadata/{Uri.EscapeDataString(scope)}/{Uri.EscapeDataString(template)}"), metadata).ConfigureAwait(false);
        }
    }
}
