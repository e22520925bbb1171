/*
 * Turns document type lookups from the cached repository into validated results. Single-item
 * lookups must find an enabled type the user can see, or they throw. GetViewable filters a batch
 * of ids down to the usable ones and only logs the rest. ClearCache passes through to the
 * repository's cache reset.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories;

#nullable enable

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services
{
    internal class DocumentTypeService
    {
        private readonly ILogger _logger;
        private readonly CachedDocumentTypeRepository _repository;

        public DocumentTypeService(
            ILogger logger,
            CachedDocumentTypeRepository repository)
        {
            _logger = logger;
            _repository = repository;
        }

        /// <summary>
        /// Any exception from the repository propagates, and a found type still has to pass
        /// EnsureValid, which may throw.
        /// </summary>
        public async Task<DocumentType> GetById(string id)
        {
            var document_type = await _repository
                .GetById(id)
                .ConfigureAwait(false);

            return EnsureValid(document_type);
        }

        public async Task<DocumentType> FindByName(string name)
        {
            var result_set = await _repository
                .FindByName(name)
                .ConfigureAwait(false);

            // Exactly one match is required. No matches throws DocumentTypeNotFoundException, one
            // match is validated and returned, and two or more throw
            // AmbiguousDocumentTypesFoundException with the searched name.
            return result_set.Count switch
            {
                0 => throw new DocumentTypeNotFoundException(name),
                1 => EnsureValid(result_set.First()),
                _ => throw new AmbiguousDocumentTypesFoundException(name),
            };
        }

        /// <summary>
        /// Returns the types in the order of the given ids and skips disabled or hidden ones with a
        /// warning instead of throwing. An empty id sequence gives an empty list, and a duplicated
        /// id appears twice if it passes.
        /// </summary>
        public async Task<IReadOnlyList<DocumentType>> GetViewable(
            IEnumerable<string> document_type_ids)
        {
            var document_types = new List<DocumentType>();

            foreach (var document_type_id in document_type_ids)
            {
                var document_type = await _repository
                    .GetById(document_type_id)
                    .ConfigureAwait(false);

                if (document_type.IsDisabled)
                {
                    _logger.LogWarning(
                        "Document type is disabled. Id={Id}",
                        document_type_id);
                    continue;
                }

                if (document_type.CanUserSee == false)
                {
                    _logger.LogWarning(
                        "User has insuffient privileges to see document type. Id={Id}",
                        document_type_id);
                    continue;
                }

                document_types.Add(document_type);
            }

            return document_types;
        }

        /// <summary>
        /// Disabled is checked before visibility, so a type that is both disabled and hidden raises
        /// ObjectDisabledException.
        /// </summary>
        private DocumentType EnsureValid(DocumentType document_type)
        {
            if (document_type.IsDisabled)
            {
                _logger.LogWarning(
                    "Document type is disabled. Id={Id}",
                    document_type.Id);
                throw new ObjectDisabledException(document_type);
            }

            if (document_type.CanUserSee == false)
            {
                _logger.LogWarning(
                    "User has insufficient privileges to see document type. Id={Id}",
                    document_type.Id);
                throw new InsufficientSeePermissionsException(document_type);
            }

            return document_type;
        }

        public void ClearCache()
        {
            _repository.ClearCache();
        }
    }
}
