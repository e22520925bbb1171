using System;
using PriraTor.Connectors.VelviNix.Ecm.Library.Models;

namespace PriraTor.Connectors.VelviNix.Ecm.Library
{
    /// <summary>
    /// Builds DAS URL queries: the view name, then "field/operator/value" parts joined by "and" or "or", for example
    /// "projects/code/eq/P-100/and/status/eq/Open". Values are escaped so a '/' in them is no separator.
    /// </summary>
    public static class QueryBuilder
    {
        public static string EscapeString(string value)
        {
            return Uri.EscapeDataString(value ?? "");
        }

        public static string UnescapeString(string value)
        {
            return Uri.UnescapeDataString(value);
        }

        public static string ToQueryString(SearchQuery search_query)
        {
            var query = search_query.ViewName;
            for (int i = 0; i < search_query.Conditions.Count; i++)
            {
                var condition = search_query.Conditions[i];
                query += (i == 0 ? "/" : condition.And ? "/and/" : "/or/") + condition.FieldName + "/" + condition.Operator + "/" + EscapeString(condition.Value);
            }
            return query;
        }
    }
}
