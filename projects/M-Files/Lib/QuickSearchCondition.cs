using System;

namespace PriraTor.Connectors.MFiles.Lib
{
    /// <summary>
    /// Условия поиска объектов
    /// </summary>
    internal class QuickSearchCondition
    {
        public QuickSearchCondition(SearchOperator @operator, string value)
        {
            Operator = @operator;
            Value = value;
        }

        /// <summary>
        /// Логический оператор для условия поиска
        /// </summary>
        public SearchOperator Operator { get; }

        /// <summary>
        /// Текст для сравнения в поисковом запросе
        /// </summary>
        public string Value { get; }

        /// <summary>
        /// Параметры запроса URL для REST API.
        /// </summary>
        public string ToQueryParameter()
        {
            // The value is percent-escaped before use, so callers pass plain text; a null Value
            // makes the escape call throw.
            var value = Uri.EscapeDataString(Value);
            switch (Operator)
            {
                case SearchOperator.Contains:
                    // The operator is encoded in the parameter name: "q*" for contains, "q" for
                    // equals and "q^" for starts-with.
                    return "q*=" + value;

                case SearchOperator.Equals:
                    return "q=" + value;

                case SearchOperator.StartsWith:
                    return "q^=" + value;

                default:
                    // EndsWith and any other operator are not supported for quick search and throw
                    // here.
                    throw new ArgumentException($"Search operator '{Operator}' is not supported", nameof(Operator));
            }
        }
    }
}
