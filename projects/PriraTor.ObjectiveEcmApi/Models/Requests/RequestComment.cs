/*
 * Request body carrying one comment string and nothing else.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestComment
    {
        public string Comment { get; set; }
    }
}
