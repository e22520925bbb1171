/*
 * One document version, adding revision, label, extension, size and state to the catalogueable
 * fields; the converter builds it for type documentVersion.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>One version of a document.</summary>
    public class ResponseDocumentVersion : ResponseCatalogueableObject
    {
        public int Revision { get; set; }
        public string VersionLabel { get; set; }
        public string Extension { get; set; }
        public long FileSize { get; set; }
        public string State { get; set; }
    }
}
