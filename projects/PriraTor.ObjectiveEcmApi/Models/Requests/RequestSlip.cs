/*
 * Request body to start a workflow slip: the slip's name and comment, plus the case object, the
 * owner and the workflow, each given by id.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    /// <summary>Starts a workflow slip on a case object.</summary>
    public class RequestSlip
    {
        public string Name { get; set; }
        public string Comment { get; set; }
        public string CaseObjectId { get; set; }
        public string OwnerId { get; set; }
        public string WorkflowId { get; set; }
    }
}
