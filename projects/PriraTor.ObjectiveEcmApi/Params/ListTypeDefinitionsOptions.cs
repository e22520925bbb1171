/*
 * Options for listing type definitions by root type; each flag is nullable, so any of them can be
 * left unset.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Params
{
    public class ListTypeDefinitionsOptions
    {
        public string RootType { get; set; }
        public bool? RootTypesOnly { get; set; }
        public bool? Searchable { get; set; }
        public bool? SubTypesAllowed { get; set; }
    }
}
