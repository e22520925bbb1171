/*
 * Describes a new document: its name, parent, type, classification, comment, publish choice,
 * catalogue values and a content stream.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.IO;
using Newtonsoft.Json;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    /// <summary>A new document and its content (sent as the request's file part).</summary>
    public class RequestDocument
    {
        public string Name { get; set; }
        public string ParentId { get; set; }
        public string DefinitionId { get; set; }
        public int Classification { get; set; }
        public string Comment { get; set; }
        /// <summary>
        /// Nullable, unlike Publish, so it can be left unset.
        /// </summary>
        public bool? CorporateValue { get; set; }
        public bool Publish { get; set; }
        public string FileName { get; set; }
        public IList<RequestCatalogue> Catalogues { get; set; }
        /// <summary>
        /// Kept out of the JSON body, so the stream has to travel separately from the serialized
        /// fields.
        /// </summary>
        [JsonIgnore]
        public Stream Content { get; set; }
    }
}
