// Namespaces 034's CMIS connector imports that hold no type, and the COM interop namespace 129's CMIS document and
// search panel import (their LUILib types are in namespace LUILib); an empty declaration lets the usings resolve.
namespace PriraTor.Connectors.VelviNix.Ecm.Common.AddNote { }

namespace PriraTor.Connectors.VelviNix.Ecm.Common.Profiles { }

namespace Interop.LUILib { }
