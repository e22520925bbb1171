/*
 * Five security kinds with values 0 to 4; None is the default.
 */
namespace PriraTor.Configuration.Models;

public enum FtpSecurityTypes
{
    None,
    Explicit,
    Implicit,
    SslTlsExplicit,
    SslTlsImplicit
}
