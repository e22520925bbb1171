/*
 * Request body for an alias, naming the object aliased and the parent it goes under.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestAlias
    {
        public string OriginalId { get; set; }
        public string ParentId { get; set; }
    }
}
