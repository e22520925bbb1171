// Stands in for DotCMIS.Client.Impl.OperationContext (not served). Its server answers every version in one page with
// all properties, so nothing of the context is sent.
using System.Collections.Generic;
using DotCMIS.Enums;

namespace DotCMIS.Client.Impl
{
    public class OperationContext : IOperationContext
    {
        public OperationContext(HashSet<string> filter, bool includeAcls, bool includeAllowableActions, bool includePolicies,
            IncludeRelationshipsFlag includeRelationships, HashSet<string> renditionFilter, bool includePathSegments, string orderBy,
            bool cacheEnabled, int maxItemsPerPage)
        {
        }
    }
}
