/*
 * Options for listing fields, narrowed by the single type they apply to.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Options
{
    public class GetFieldsOptions
    {
        public string ApplicableTo { get; set; }
    }
}
