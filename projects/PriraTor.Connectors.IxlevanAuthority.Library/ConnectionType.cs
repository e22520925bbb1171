/*
 * Names the two kinds of connection a client can use.
 */
namespace PriraTor.Connectors.IxlevanAuthority.Library
{
    public enum ConnectionType
    {
        ActiveX_605,
        DotNet_610,
    }
}
