/*
 * Lists and looks up the child workgroups of a parent id through one metadata search against the
 * cached repository. GetChildren drops disabled or hidden children with a warning. FindChildByName
 * returns the first name match and throws if that match is disabled, hidden or absent. Both share
 * FindChildrenCore, so both see the same cached result set for a parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Repositories;

#nullable enable

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services
{
    internal class WorkgroupService
    {
        /// <summary>
        /// Folder id that the search query excludes through its "Work to be Allocated" clause.
        /// </summary>
        private const string TOP_LEVEL_FOLDER_ID = "fA00";
        private readonly ILogger _logger;
        private readonly CachedWorkgroupRepository _repository;

        public WorkgroupService(
            ILogger logger,
            CachedWorkgroupRepository repository)
        {
            _logger = logger;
            _repository = repository;
        }

        public async Task<IReadOnlyList<Workgroup>> GetChildren(string parent_id)
        {
            var children = await FindChildrenCore(parent_id)
                .ConfigureAwait(false);

            return children
                .Where(IsWorkgroupActiveAndVisible)
                .ToArray();
        }

        /// <summary>
        /// Names compare case-insensitively under the current culture. Only the first matching
        /// child is checked, so if it is disabled the method throws even when a later child with
        /// the same name would pass.
        /// </summary>
        public async Task<Workgroup> FindChildByName(string parent_id, string name)
        {
            var children = await FindChildrenCore(parent_id)
                .ConfigureAwait(false);

            foreach (var workgroup in children)
            {
                if (string.Equals(workgroup.Name, name, StringComparison.CurrentCultureIgnoreCase))
                {
                    if (workgroup.IsDisabled)
                    {
                        _logger.LogWarning(
                            "Workgroup is disabled. Id={Id}",
                            workgroup.Id);
                        throw new ObjectDisabledException(workgroup);
                    }

                    if (workgroup.CanUserSee == false)
                    {
                        _logger.LogWarning(
                            "User has insuffient privileges to see workgroup. Id={Id}",
                            workgroup.Id);
                        throw new InsufficientSeePermissionsException(workgroup);
                    }

                    return workgroup;
                }
            }

            // Also reached when the match lies beyond the 200 results the search returns.
            throw new WorkgroupNotFoundException(name);
        }

        private async Task<IReadOnlyList<Workgroup>> FindChildrenCore(string parent_id)
        {
            // The parent id is placed in the query inside quotes, and the "Is Disabled" is N
            // clause asks the search itself to leave out disabled workgroups. The cache key then
            // includes this full query and the limit.
            var metadata_query =
                $"\"ancestor group\" is \"{parent_id}\" and \"Work to be Allocated\" \"is not\" \"{TOP_LEVEL_FOLDER_ID}\" and \"Is Disabled\" is N";

            // Get 200 children at a time, this should be a high enough
            // limit so that we don't have potentially thousands of results
            // when browsed through a table.
            var children = await _repository.Search(
                metadata_query: metadata_query,
                max_results: 200);

            return children;
        }

        /// <summary>
        /// Used as a filter predicate that returns false rather than throwing, so GetChildren keeps
        /// only enabled workgroups the user can see.
        /// </summary>
        private bool IsWorkgroupActiveAndVisible(Workgroup workgroup)
        {
            if (workgroup.IsDisabled)
            {
                _logger.LogWarning(
                    "Workgroup is disabled. WorkgroupId={Id}",
                    workgroup.Id);
                return false;
            }

            if (workgroup.CanUserSee == false)
            {
                _logger.LogWarning(
                    "User has insuffient privileges to see workgroup. WorkgroupId={Id}",
                    workgroup.Id);
                return false;
            }

            return true;
        }

        public void ClearCache()
        {
            _repository.ClearCache();
        }
    }
}
