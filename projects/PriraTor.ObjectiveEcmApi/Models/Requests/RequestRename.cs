/*
 * Request body carrying the new name for an object.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestRename
    {
        public string Name { get; set; }
    }
}
