/*
 * Identifies a search field by id and by name for use in conditions.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    public class ExpressionField
    {
        public string Id { get; set; }
        public string Name { get; set; }
    }
}
