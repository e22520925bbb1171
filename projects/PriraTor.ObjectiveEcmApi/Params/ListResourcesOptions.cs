/*
 * Options for listing resources under a parent, with a sort key, a direction and whether
 * containers come first.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Params
{
    public class ListResourcesOptions
    {
        public string ParentId { get; set; }
        /// <summary>
        /// Not nullable, so false unless set.
        /// </summary>
        public bool ContainersFirst { get; set; }
        public string SortBy { get; set; }
        public string SortDirection { get; set; }
    }
}
