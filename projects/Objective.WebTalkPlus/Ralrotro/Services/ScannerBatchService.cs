/*
 * Resolves scanner batches through the cached repository and rejects any that are disabled or not
 * visible to the user by logging a warning and throwing. Name lookups must yield exactly one
 * batch. ClearCache resets the repository's cache so later lookups are not served from earlier
 * results.
 */
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories;

#nullable enable

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services
{
    internal class ScannerBatchService
    {
        private readonly ILogger _logger;
        private readonly CachedScannerBatchRepository _repository;

        public ScannerBatchService(
            ILogger logger,
            CachedScannerBatchRepository repository)
        {
            _logger = logger;
            _repository = repository;
        }

        public async Task<ScannerBatch> GetById(string id)
        {
            var using_batch = await _repository
                .GetById(id)
                .ConfigureAwait(false);

            return EnsureValid(using_batch);
        }

        public async Task<ScannerBatch> FindByName(string name)
        {
            var result_set = await _repository
                .FindByName(name)
                .ConfigureAwait(false);

            // For example, two batches sharing the name throw
            // AmbiguousScannerBatchesFoundException, zero throw ScannerBatchNotFoundException, and
            // a single one goes through EnsureValid.
            return result_set.Count switch
            {
                0 => throw new ScannerBatchNotFoundException(name),
                1 => EnsureValid(result_set.First()),
                _ => throw new AmbiguousScannerBatchesFoundException(name),
            };
        }

        /// <summary>
        /// Checks run disabled first, then visibility. Each failing check logs the batch id before
        /// throwing, and a passing batch is returned unchanged.
        /// </summary>
        private ScannerBatch EnsureValid(ScannerBatch scanner_batch)
        {
            if (scanner_batch.IsDisabled)
            {
                _logger.LogWarning(
                    "Scanner batch is disabled. Id={Id}",
                    scanner_batch.Id);
                throw new ObjectDisabledException(scanner_batch);
            }

            if (scanner_batch.CanUserSee == false)
            {
                _logger.LogWarning(
                    "User has insufficient privileges to see scanner batch. Id={Id}",
                    scanner_batch.Id);
                throw new InsufficientSeePermissionsException(scanner_batch);
            }

            return scanner_batch;
        }

        public void ClearCache()
        {
            _repository.ClearCache();
        }
    }
}
