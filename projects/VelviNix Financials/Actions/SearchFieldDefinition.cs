using System;
using System.Collections.Generic;
using PriraTor.Connectors.Sdk.Service.Actions.Search;

namespace PriraTor.Connectors.VelviNix.Financials.Actions
{
    /// <summary>
    /// A search field offered to the capture tool and the list field its value searches; the formatter, if any,
    /// turns the value entered into the form the list holds.
    /// </summary>
    internal class SearchFieldDefinition<T>
    {
        public SearchFieldDefinition(string id, string display_name, IEnumerable<FilterOperators> operators, T field, string default_value, Func<string, string> formatter = null)
        {
            Id = id;
            DisplayName = display_name;
            Operators = operators;
            Field = field;
            DefaultValue = default_value;
            Formatter = formatter;
        }

        public string Id { get; }
        public string DisplayName { get; }
        public IEnumerable<FilterOperators> Operators { get; }
        public T Field { get; }
        public string DefaultValue { get; }
        public Func<string, string> Formatter { get; }
    }
}
