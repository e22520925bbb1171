/*
 * Options for listing field definitions: the types they apply to, a name, a searchable flag and a
 * sort key, on top of ExpandOptions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Options;

namespace PriraTor.ObjectiveEcmApi.Params
{
    public class ListFieldDefinitionsOptions : ExpandOptions
    {
        public IList<string> ApplicableTo { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Nullable so it can be left unset.
        /// </summary>
        public bool? Searchable { get; set; }
        public string SortBy { get; set; }
    }
}
