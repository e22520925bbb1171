/*
 * A name and value pair with display forms, which Clone copies.
 */
using System;

namespace PriraTor.IntegrationServices.Contracts.V1.Models
{
    /// <summary>A reference to an uploaded item.</summary>
    public class DocumentReference : ICloneable
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string DisplayName { get; set; }

        public string DisplayValue { get; set; }

        /// <summary>
        /// Shallow copy: the four strings are shared, but since strings are immutable the copy
        /// changes independently.
        /// </summary>
        public object Clone() => MemberwiseClone();
    }
}
