// The part's files import these namespaces but use nothing from them; each empty internal type below only lets
// those usings resolve.

namespace PriraTor.Connectors.RaisersEdge.Client.Common { internal static class Imported { } }
namespace PriraTor.Connectors.RaisersEdge.Common.Converters { internal static class Imported { } }
