using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>A field as a catalogue shows it.</summary>
    public class ResponseFieldView
    {
        public string Name { get; set; }
        public ResponseRef Field { get; set; }
        public bool ReadOnly { get; set; }
        public bool Multivalue { get; set; }
        public List<string> ListValues { get; set; }
        /// <summary>The type of object an object field refers to.</summary>
        public string BaseObjectType { get; set; }
    }
}
