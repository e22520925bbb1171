/*
 * One search condition: the field named by FieldId is compared with the string Value using
 * Operator, such as Contains.
 */
using PriraTor.IntegrationServices.Contracts.V1.Models.Types;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>One condition of a search query.</summary>
    public class SearchFilter
    {
        public string FieldId { get; set; }

        public FilterOperators Operator { get; set; }

        public string Value { get; set; }
    }
}
