/*
 * Static helpers around type definitions: one gathers every page of a listing into one list, the
 * others fetch a single definition by name or the root document type.
 */
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>Type definition look-ups over all pages.</summary>
    internal static class TypeDefinitions
    {
        /// <summary>The id of the root document type.</summary>
        public const string ROOT_DOCUMENT_TYPE_ID = "dotdA9";

        public static async Task<List<ResponseObjectType>> GetObjectTypeDefinitions(EcmHttpClient client, ListTypeDefinitionsOptions options, int pageSize)
        {
            var result = new List<ResponseObjectType>();
            // Pages are appended in the order the server returns them; no pages gives an empty
            // list.
            await foreach (var page in client.ListTypeDefinitions(options, pageSize).ConfigureAwait(false))
                result.AddRange(page.Content);
            return result;
        }

        /// <summary>
        /// A new repository per call, so nothing is shared between calls.
        /// </summary>
        public static Task<ResponseObjectType> GetTypeDefinitionByName(EcmHttpClient client, string name) => new TypeDefinitionRepository(client).GetDefinitionByName(name);

    public static Task<ResponseObjectType> GetRootDocumentTypeDefinition(EcmHttpClient client) => client.GetTypeDefinition(ROOT_DOCUMENT_TYPE_ID);
    }
}
