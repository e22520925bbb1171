using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>A field definition; its definition is the field's type.</summary>
    public class ResponseFieldDefinition : ResponseRef
    {
        public ResponseRef Definition { get; set; }
        public ResponseFieldValidation Validation { get; set; }
    }
}
