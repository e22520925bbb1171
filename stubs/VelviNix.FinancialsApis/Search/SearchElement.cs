// Stands in for the VelviNix.FinancialsApis search element: criteria added field by field; a blank value is no criterion.
using System.Collections.Generic;

namespace VelviNix.FinancialsApis.Search
{
    public class SearchElement<T> : ISearchElement<T>
    {
        private readonly Dictionary<T, string> _values = new Dictionary<T, string>();

        public SearchElement(string filter_expression = null)
        {
            FilterExpression = string.IsNullOrWhiteSpace(filter_expression) ? null : filter_expression;
        }

        public IReadOnlyDictionary<T, string> Values => _values;

        public string FilterExpression { get; }

        public SearchElement<T> Add(T field, string value)
        {
            if (!string.IsNullOrEmpty(value))
                _values[field] = value;
            return this;
        }
    }
}
