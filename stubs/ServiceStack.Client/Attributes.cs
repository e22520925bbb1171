// Stands in for ServiceStack.Interfaces' route and API-description attributes (not served).
// RouteAttribute is read by UrlExtensions to build request URLs; the Api* ones only describe the API.
using System;

namespace ServiceStack
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public class RouteAttribute : Attribute
    {
        public RouteAttribute(string path) : this(path, null) { }
        public RouteAttribute(string path, string verbs) { Path = path; Verbs = verbs; }
        public string Path { get; set; }
        public string Verbs { get; set; }
    }

    public enum GenerateBodyParameter { Always, IfNotDisabled, Never }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = true)]
    public class ApiAttribute : Attribute
    {
        public ApiAttribute() { }
        /// <summary>
        /// The description constructor leaves BodyParameter at Always, the enum's zero value, in
        /// this stub; ServiceStack's ApiAttribute constructors set IfNotDisabled.
        /// </summary>
        public ApiAttribute(string description) { Description = description; }
        public string Description { get; set; }
        public GenerateBodyParameter BodyParameter { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = true)]
    public class ApiMemberAttribute : Attribute
    {
        public string Name { get; set; }
        public string DataType { get; set; }
        public string Description { get; set; }
        public bool IsRequired { get; set; }
        public string Verb { get; set; }
        public string ParameterType { get; set; }
        public bool AllowMultiple { get; set; }
        public bool ExcludeInSchema { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = true)]
    public class ApiAllowableValuesAttribute : Attribute
    {
        public ApiAllowableValuesAttribute() { }
        public ApiAllowableValuesAttribute(string name, Type enumType) { Name = name; Values = Enum.GetNames(enumType); }
        public ApiAllowableValuesAttribute(string name, params string[] values) { Name = name; Values = values; }
        public string Name { get; set; }
        public string[] Values { get; set; }
    }

    [Flags]
    public enum Feature { None = 0, Metadata = 1 }

    /// <summary>Keeps a DTO out of the listed features (the metadata pages).</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property, Inherited = true)]
    public class ExcludeAttribute : Attribute
    {
        public ExcludeAttribute(Feature feature) { Feature = feature; }
        public Feature Feature { get; set; }
    }
}
