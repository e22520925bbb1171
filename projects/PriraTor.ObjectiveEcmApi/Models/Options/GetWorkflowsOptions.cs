/*
 * Options for listing workflows, by case object type and by published state.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Options
{
    public class GetWorkflowsOptions
    {
        public string CaseObjectType { get; set; }
        /// <summary>
        /// Nullable so the published choice can be left unset.
        /// </summary>
        public bool? HasPublished { get; set; }
    }
}
