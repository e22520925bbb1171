using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>A child listed in a folder.</summary>
    public class ResponseFolderItem : ResponseRef
    {
        public ResponseRef Definition { get; set; }
    }
}
