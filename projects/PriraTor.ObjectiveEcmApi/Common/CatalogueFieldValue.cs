using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Common
{
    /// <summary>A value for a catalogue's field, by the catalogue's id and the field's name.</summary>
    public class CatalogueFieldValue
    {
        public string CatalogueId { get; set; }
        public string FieldName { get; set; }
        public string FieldValue { get; set; }
    }
}
