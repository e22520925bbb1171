using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>One page of search hits and the number of hits in all.</summary>
    public class ResponseAdvancedSearch
    {
        public int HitCount { get; set; }
        public List<SearchHit> Hits { get; set; }
    }
}
