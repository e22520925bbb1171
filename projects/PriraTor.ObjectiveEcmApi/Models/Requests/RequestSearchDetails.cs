/*
 * Collects every input of an advanced search in one body: the types searched, a Filter expression
 * tree, free Search text, and flags for what that text is matched against.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    /// <summary>An advanced search: the types searched, a metadata filter and/or content text.</summary>
    public class RequestSearchDetails
    {
        public string Conjunction { get; set; }
        public List<ObjectDefinition> Definitions { get; set; }
        public IList<string> Expand { get; set; }
        public IExpression Filter { get; set; }
        public bool IncludeUnpublished { get; set; }
        /// <summary>
        /// Nullable, so no result limit need be given.
        /// </summary>
        public int? MaxResults { get; set; }
        public string Search { get; set; }
        /// <summary>
        /// Like SearchMetadata and IncludeUnpublished, this is false unless set.
        /// </summary>
        public bool SearchContent { get; set; }
        public bool SearchMetadata { get; set; }
    }
}
