/*
 * An electronic document with its current and last published version numbers, extension and
 * version references; the converter builds it for type document.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>An electronic document.</summary>
    public class ResponseEDocument : ResponseMainObject
    {
        public int CurrentVersionNumber { get; set; }
        public int LastPublishedVersionNumber { get; set; }
        public string Extension { get; set; }
        public ResponseRef LatestOpenableVersion { get; set; }
        public List<ResponseRef> Versions { get; set; }
    }
}
