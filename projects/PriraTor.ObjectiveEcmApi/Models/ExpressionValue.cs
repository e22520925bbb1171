/*
 * Carries one string value; a plain data holder with no logic of its own.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models
{
    public class ExpressionValue
    {
        public string Value { get; set; }
    }
}
