/*
 * Seven security kinds, values 0 to 6; None is 0, so it is the default.
 */
namespace PriraTor.Configuration.Models;

public enum EmailSecurityTypes
{
    None,
    Explicit,
    ExplicitSsl,
    ExplicitTLS,
    Implicit,
    ImplicitSsl,
    ImplicitTLS
}
