/*
 * Pairs a field reference with its values, a list since one field can hold several;
 * FindFieldValueByName matches on Field.Name.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>An object's values of one field.</summary>
    public class ResponseFieldValue
    {
        public ResponseRef Field { get; set; }
        public List<ResponseValue> Values { get; set; }
    }
}
