using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Library.Wrappers
{
    [Obfuscation(Exclude = true)]
    internal enum ConstituentTypes
    {
        Individual,
        Organisation
    }
}
