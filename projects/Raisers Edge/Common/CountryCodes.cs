/*
 * Three country codes as enum members: AU, NZ and US.
 */
using System.Reflection;

namespace PriraTor.Connectors.RaisersEdge.Common
{
    [Obfuscation(Exclude = true)]
    internal enum CountryCodes
    {
        AU,
        NZ,
        US
    }
}
