/*
 * Adds the parent container's reference to the id, name and type that every returned object
 * carries.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.ObjectiveEcmApi.Models.Responses
{
    /// <summary>An object with a parent container.</summary>
    public class ResponseHierarchyObject : ResponseRef
    {
        public ResponseRef Parent { get; set; }
    }
}
