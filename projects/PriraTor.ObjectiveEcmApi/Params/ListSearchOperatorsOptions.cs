/*
 * Options for listing search operators for one type id, with a sort key.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Params
{
    public class ListSearchOperatorsOptions
    {
        public string TypeId { get; set; }
        public string SortBy { get; set; }
    }
}
