/*
 * Lists each SearchType an integration offers, with its fields and their operators, plus
 * StatusCode and Errors describing the outcome.
 */
using System.Collections.Generic;
using PriraTor.IntegrationServices.Contracts.V1.Models;

namespace PriraTor.IntegrationServices.Contracts.V1.Response
{
    /// <summary>The search types an integration offers.</summary>
    public class GetSearchTypesResponse
    {
        public StatusCode StatusCode { get; set; }

        public IEnumerable<string> Errors { get; set; }

        public IEnumerable<SearchType> SearchTypes { get; set; }
    }
}
