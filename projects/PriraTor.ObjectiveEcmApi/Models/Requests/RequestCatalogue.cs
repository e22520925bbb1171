/*
 * Groups field values under one catalogue id; several request types carry lists of these to set
 * metadata.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    /// <summary>Values to set in one catalogue.</summary>
    public class RequestCatalogue
    {
        public string Id { get; set; }
        public IList<RequestField> Fields { get; set; }
    }
}
