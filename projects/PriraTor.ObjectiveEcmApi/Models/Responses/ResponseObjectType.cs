using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>A type definition (document, folder, file... or a sub type).</summary>
    public class ResponseObjectType : ResponseRef
    {
        public bool CommonlySearched { get; set; }
        public ResponseRef SuperType { get; set; }
        /// <summary>The root type (document, electronic object...) the type derives from.</summary>
        public ResponseRef RootDefinition { get; set; }
        public ResponseRef TypeCatalogue { get; set; }
    }
}
