/*
 * Lists the names of the related objects that a get request asks to expand.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Options
{
    /// <summary>The related objects a get request expands.</summary>
    public class ExpandOptions
    {
        /// <summary>
        /// Stores the params array itself, so Expand stays fixed-size until it is replaced.
        /// </summary>
        public ExpandOptions(params string[] expand) { Expand = expand; }
        public IList<string> Expand { get; set; }
    }
}
