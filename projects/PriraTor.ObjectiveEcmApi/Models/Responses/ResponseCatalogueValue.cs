/*
 * Lets callers find one of a catalogue's field values by the field's name.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>An object's values of one catalogue.</summary>
    public class ResponseCatalogueValue
    {
        public string Id { get; set; }
        public ResponseRef Catalogue { get; set; }
        public List<ResponseFieldValue> FieldValues { get; set; }

        /// <summary>
        /// Compares Field.Name ignoring case in the current culture; the first match wins, and a
        /// null FieldValues or no match gives null.
        /// </summary>
        public ResponseFieldValue FindFieldValueByName(string field_name) =>
            FieldValues?.FirstOrDefault(x => string.Equals(x.Field?.Name, field_name, StringComparison.CurrentCultureIgnoreCase));
    }
}
