/*
 * One field by id with a list of values, so a field can hold several values.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Requests
{
    public class RequestField
    {
        public string Id { get; set; }
        public IList<RequestFieldValue> Values { get; set; }
    }
}
