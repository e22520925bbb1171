using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>A main repository object (document, folder, file...).</summary>
    public class ResponseMainObject : ResponseCatalogueableObject
    {
    }
}
