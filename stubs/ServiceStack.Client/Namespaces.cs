// Stands in for ServiceStack namespaces that 099 and 067 import but take no type from;
// a namespace exists only through a type, so each holds one empty marker.
namespace ServiceStack.Caching { internal static class NamespaceMarker { } }
namespace ServiceStack.Configuration { internal static class NamespaceMarker { } }
namespace ServiceStack.Cors { internal static class NamespaceMarker { } }
namespace ServiceStack.Model { internal static class NamespaceMarker { } }
namespace ServiceStack.ServiceHost { internal static class NamespaceMarker { } }
namespace ServiceStack.ServiceModel { internal static class NamespaceMarker { } }
