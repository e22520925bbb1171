using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>A catalogue and the fields it shows.</summary>
    public class ResponseCatalogue : ResponseRef
    {
        public List<ResponseFieldView> FieldViews { get; set; }
    }
}
