// Stands in for ServiceStack.Interfaces' DataAnnotations.IgnoreAttribute (not served).
using System;

namespace ServiceStack.DataAnnotations
{
    /// <summary>Marks a property that is not stored.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class IgnoreAttribute : Attribute { }
}
