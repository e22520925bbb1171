// The part's files import these namespaces but use nothing from them; each empty internal type below only lets
// those usings resolve.

namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Common.Models { internal static class Imported { } }
namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Data.Models { internal static class Imported { } }
namespace PriraTor.Connectors.RaisersEdgeNxt.SkyApi.FundraisingBatch { internal static class Imported { } }
