/*
 * Serves catalogue values read from the current user's record. The user is fetched with its fields
 * expanded on the first query and reused for later ones. Every public query awaits
 * EnsureLoadedAsync first. The two field lookups go through GetCatalogueValueById, so a missing
 * catalogue throws before any field is searched. A lookup that finds nothing throws rather than
 * returning null.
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
    /// Loads the logged in user for catalogue data. User is loaded on first request and can be called multiple times
    /// </summary>
    class CurrentUserCatalogueValuesProvider : ICatalogueValuesProvider
    {
        private readonly ILogger _logger;
        private readonly EcmHttpClient _objectiveClient;
        /// <summary>
        /// Assigned only by LoadUserAsync, and stays null until a fetch returns a user.
        /// </summary>
        private ResponseUser _currentUser;
        /// <summary>
        /// Set in LoadUserAsync's finally block, so once a fetch completes, whether it returned or
        /// threw, EnsureLoadedAsync no longer starts another one.
        /// </summary>
        private bool _isLoaded;

        public CurrentUserCatalogueValuesProvider(ILogger logger, EcmHttpClient objective_client)
        {
            _logger = logger;
            this._objectiveClient = objective_client;
        }

        /// <summary>
        /// Returns the cached user's Fields property directly, with no filtering.
        /// </summary>
        public async Task<IList<ResponseCatalogueValue>> GetCatalogueValues()
        {
            await EnsureLoadedAsync().ConfigureAwait(false);

            return _currentUser.Fields;
        }

        public async Task<ResponseCatalogueValue> GetCatalogueValueById(string catalogue_id)
        {
            await EnsureLoadedAsync().ConfigureAwait(false);

            // Catalogue ids are compared with ordinal equality, so 'C1' does not match 'c1'; the
            // field id and name lookups below ignore case.
            return _currentUser.Fields.FirstOrDefault(c => c.Catalogue.Id == catalogue_id)
                ?? throw new Exception($"Could not find catalogue {catalogue_id} on user {_currentUser.Id}");
        }

        public async Task<ResponseFieldValue> GetCatalogueFieldValueById(string catalogue_id, string field_id)
        {
            var catalogue = await GetCatalogueValueById(catalogue_id).ConfigureAwait(false);

            // Field ids are matched ignoring case under the current culture, so a request for
            // 'title' finds a field with id 'Title'. The first match wins.
            return catalogue.FieldValues.FirstOrDefault(f => string.Equals(f.Field.Id, field_id, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception($"Could not find field by id {field_id} on user {_currentUser.Id}. CatalogueId={catalogue_id}");
        }

        public async Task<ResponseFieldValue> GetCatalogueFieldValueByName(string catalogue_id, string field_name)
        {
            var catalogue = await GetCatalogueValueById(catalogue_id).ConfigureAwait(false);

            // Names come from the GetName extension on each field and are compared with the same
            // case-insensitive rule.
            return catalogue.FieldValues.FirstOrDefault(f => string.Equals(f.Field.GetName(), field_name, StringComparison.CurrentCultureIgnoreCase))
                ?? throw new Exception($"Could not find field by name '{field_name}' on user {_currentUser.Id}. CatalogueId={catalogue_id}");
        }

        #region Loader

        /// <summary>
        /// Task that ensures the user is loaded
        /// </summary>
        /// <returns></returns>
        private Task EnsureLoadedAsync()
        {
            // Hands back the load task itself rather than awaiting it here, so the caller awaits
            // the fetch directly.
            if (!_isLoaded)
            {
                return LoadUserAsync();
            }

            return Task.CompletedTask;
        }

        private async Task LoadUserAsync()
        {
            try
            {
                _logger.LogInformation("Getting catalogue values for current user");

                // Asks for the user with 'fields' expanded, since every query reads catalogue
                // values from the user's Fields.
                var user = await _objectiveClient.GetCurrentUserAsync(new() { Expand = ["fields"] })
                    .ConfigureAwait(false);

                _currentUser = user;
            }
            finally
            {
                // ensure we're flag as loaded to prevent re-requesting the the values
                _isLoaded = true;
            }
        }

        #endregion
    }
}
