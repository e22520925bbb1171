/*
 * Serves catalogue values read from a single object, named by the id given at construction. The
 * object is fetched with its fields expanded on the first query and kept for later ones. Every
 * public query awaits EnsureLoadedAsync, and the field lookups reuse GetCatalogueValueById, so a
 * missing catalogue throws before any field is searched. The fetched object must be a
 * ResponseCatalogueableObject. Any other result, including null, makes the load throw and leaves
 * the provider unloaded, so the next query fetches again. Each failed lookup throws an exception
 * that names the object id.
 */
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus
{
    /// <summary>
    /// Loads the given object for catalogue data. Object is loaded on first request and can be called multiple times
    /// </summary>
    class ObjectCatalogueValuesProvider : ICatalogueValuesProvider
    {
        private readonly ILogger _logger;
        private readonly EcmHttpClient _objectiveClient;
        /// <summary>
        /// Fixed at construction, so each instance serves exactly one object.
        /// </summary>
        private readonly string _objectId;
        /// <summary>
        /// Non-null only after a fetch that returned a catalogueable object, and _isLoaded is
        /// derived from it.
        /// </summary>
        private ResponseCatalogueableObject _catalogueableObject;
        /// <summary>
        /// Becomes true only when _catalogueableObject is held, so it never reports loaded while
        /// the object is null.
        /// </summary>
        private bool _isLoaded;

        public ObjectCatalogueValuesProvider(ILogger logger, EcmHttpClient objective_client, string object_id)
        {
            _logger = logger;
            this._objectiveClient = objective_client;
            this._objectId = object_id;
        }

        /// <summary>
        /// Returns the cached object's Fields property directly, with no filtering.
        /// </summary>
        public async Task<IList<ResponseCatalogueValue>> GetCatalogueValues()
        {
            await EnsureLoadedAsync().ConfigureAwait(false);

            return _catalogueableObject.Fields;
        }

        public async Task<ResponseCatalogueValue> GetCatalogueValueById(string catalogue_id)
        {
            await EnsureLoadedAsync().ConfigureAwait(false);

            // Catalogue ids use ordinal equality here, so 'C1' does not match 'c1'.
            return _catalogueableObject.Fields.FirstOrDefault(c => c.Catalogue.Id == catalogue_id)
                ?? throw new Exception($"Could not find catalogue {catalogue_id} on object {_objectId}");
        }

        public async Task<ResponseFieldValue> GetCatalogueFieldValueById(string catalogue_id, string field_id)
        {
            var catalogue = await GetCatalogueValueById(catalogue_id).ConfigureAwait(false);

            // Field ids are matched ignoring case under the current culture, so 'title' finds
            // 'Title'. The first match is returned.
            return catalogue.FieldValues.FirstOrDefault(f => string.Equals(f.Field.Id, field_id, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception($"Could not find field by id {field_id} on object {_objectId}. CatalogueId={catalogue_id}");
        }

        public async Task<ResponseFieldValue> GetCatalogueFieldValueByName(string catalogue_id, string field_name)
        {
            var catalogue = await GetCatalogueValueById(catalogue_id).ConfigureAwait(false);

            // Uses the GetName extension on each field, compared with the same case-insensitive
            // rule as ids.
            return catalogue.FieldValues.FirstOrDefault(f => string.Equals(f.Field.GetName(), field_name, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception($"Could not find field by name '{field_name}' on object {_objectId}. CatalogueId={catalogue_id}");
        }

        #region Loader

        /// <summary>
        /// Task that ensures the object is loaded
        /// </summary>
        /// <returns></returns>
        private Task EnsureLoadedAsync()
        {
            // Returns the pending load task unawaited, so the caller awaits the fetch itself and
            // sees any exception it throws.
            if (!_isLoaded)
            {
                return LoadObjectAsync();
            }

            return Task.CompletedTask;
        }

        private async Task LoadObjectAsync()
        {
            try
            {
                _logger.LogInformation("Getting catalogue values for object {ObjectId}", _objectId);

                // The 'as' cast gives null when the response is some other object type, and that
                // null drives the else branch below.
                var catalogueable_object = await _objectiveClient.GetObjectByIdAsync(_objectId, new()
                {
                    Expand = ["fields"]
                }).ConfigureAwait(false) as ResponseCatalogueableObject;

                if (catalogueable_object != null)
                {
                    _catalogueableObject = catalogueable_object;
                }
                else
                {
                    // Thrown inside the try; the finally leaves the provider unloaded, so a
                    // later call fetches again.
                    throw new Exception($"Object {_objectId} does not support catalogue data");
                }
            }
            finally
            {
                // only flag as loaded once the object is held, so a failed load is retried
                _isLoaded = _catalogueableObject != null;
            }
        }

        #endregion
    }
}
