using System;
using System.Collections.Generic;
using System.Linq;

namespace PriraTor.Connectors.IxmeVex.Common
{
    public static class CommonFunctions
    {
        /// <summary>
        /// The names of the public properties of type, in name order when sorted is true.
        /// </summary>
        public static List<string> GetClassProperties(Type type, bool sorted)
        {
            var names = type.GetProperties().Select(property => property.Name);
            return (sorted ? names.OrderBy(name => name, StringComparer.Ordinal) : names).ToList();
        }
    }
}
