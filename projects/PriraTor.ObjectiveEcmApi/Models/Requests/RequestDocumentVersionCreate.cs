/*
 * Request body for a new version of the document given by id, with a reason.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestDocumentVersionCreate
    {
        public string DocumentId { get; set; }
        public string Reason { get; set; }
    }
}
