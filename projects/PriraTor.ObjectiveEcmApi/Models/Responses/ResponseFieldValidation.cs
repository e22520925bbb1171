/*
 * Holds the list of values a field accepts, each as a string.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>The values a field accepts.</summary>
    public class ResponseFieldValidation
    {
        public IList<string> ListValues { get; set; }
    }
}
