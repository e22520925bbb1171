/*
 * Readers over ResponseRef that accept null. A null ref has a null name, a parent exists only on
 * ResponseHierarchyObject instances, and a ref counts as a folder only when its runtime type is
 * ResponseFolder.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using PriraTor.ObjectiveEcmApi.Models.Responses;

namespace PriraTor.ObjectiveEcmApi.Extensions
{
    /// <summary>Reading helpers over the API's response objects.</summary>
    public static class ResponseExtensions
    {
        public static string GetName(this ResponseRef value) => value?.Name;

        public static ResponseRef GetParent(this ResponseRef value) => (value as ResponseHierarchyObject)?.Parent;

        public static bool IsFolder(this ResponseRef value) => value is ResponseFolder;
    }
}
