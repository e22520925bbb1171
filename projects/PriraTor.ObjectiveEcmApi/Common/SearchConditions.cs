/*
 * Collects conditions in the order added and joins each one's quoted query text with " and ". And
 * returns the same instance so calls chain. With no conditions the query is an empty string.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace PriraTor.ObjectiveEcmApi.Common
{
    /// <summary>Conditions joined with "and" into one metadata query.</summary>
    public class SearchConditions
    {
        private readonly List<SearchCondition> _conditions = new List<SearchCondition>();

        public SearchConditions And(SearchCondition condition)
        {
            _conditions.Add(condition);
            return this;
        }

        public string GetQueryString() => string.Join(" and ", _conditions.Select(x => x.GetQueryString()));
    }
}
