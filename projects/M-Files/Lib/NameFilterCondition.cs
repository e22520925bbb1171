using System;

namespace PriraTor.Connectors.MFiles.Lib
{
    /// <summary>
    /// Условия фильтра по имени
    /// </summary>
    internal class NameFilterCondition
    {
        public NameFilterCondition(SearchOperator @operator, string value)
        {
            Operator = @operator;
            Value = value;
        }

        /// <summary>
        /// Логический оператор для условия фильтра
        /// </summary>
        public SearchOperator Operator { get; }

        /// <summary>
        /// Текст для сравнения в фильтре
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Параметры запроса URL для REST API.
        /// </summary>
        public string ToQueryParameter()
        {
            // The value is escaped first, and the "*" wildcards are added afterwards so that they
            // are never escaped themselves.
            var value = Uri.EscapeDataString(Value);
            switch (Operator)
            {
                case SearchOperator.Contains:
                    // Example: "abc" gives "filter=*abc*" for contains, "filter=abc*" for
                    // starts-with and "filter=*abc" for ends-with.
                    return "filter=*" + value + "*";

                case SearchOperator.Equals:
                    return "filter=" + value;

                case SearchOperator.StartsWith:
                    return "filter=" + value + "*";

                case SearchOperator.EndsWith:
                    return "filter=*" + value;

                default:
                    // Any operator apart from these four throws before the request is built.
                    throw new ArgumentException($"Search operator '{Operator}' is not supported", nameof(Operator));
            }
        }
    }
}
