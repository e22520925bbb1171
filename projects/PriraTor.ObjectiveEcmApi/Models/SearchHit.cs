using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi.Models
{
    public class SearchHit
    {
        /// <summary>
        /// Each hit carries only a reference to the found object, not its content.
        /// </summary>
        public ResponseRef Result { get; set; }
    }
}
