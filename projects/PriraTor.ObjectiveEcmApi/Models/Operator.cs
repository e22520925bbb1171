using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi.Models
{
    /// <summary>A search operator; its field type is the type of field it applies to.</summary>
    public class Operator
    {
        public string Id { get; set; }
        public string Label { get; set; }
        public ResponseRef FieldType { get; set; }
    }
}
