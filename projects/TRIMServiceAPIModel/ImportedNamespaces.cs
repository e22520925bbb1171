// Namespaces that 099's files import but take no type from; a namespace exists only
// through a type, so each holds one empty marker.
namespace IXVEVO.GARROLOR.SDK { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.Sdk { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.Service.Enums { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.ServiceModel.Adapters { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.ServiceModel.Adaptor { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.ServiceModel.Attributes { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.ServiceModel.Complex { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.ServiceModel.DataMemberGroups { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.ServiceModel.Messages { internal static class NamespaceMarker { } }
namespace IXVEVO.GARROLOR.ServiceModel.Types { internal static class NamespaceMarker { } }
namespace IXVEVO.TRIMWS.ServiceModel { internal static class NamespaceMarker { } }
namespace TrimDataSets { internal static class NamespaceMarker { } }
