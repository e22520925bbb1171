// Namespaces that 115's files import but take no type from; a namespace exists only
// through a type, so each holds one empty marker.
namespace PriraTor.Connectors.QuabeVex.ContentManager.Client.Properties { internal static class NamespaceMarker { } }
