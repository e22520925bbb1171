/*
 * Active is 0, so an unset connection type means Active; Passive 1.
 */
namespace PriraTor.Configuration.Models;

public enum FtpConnectionTypes
{
    Active,
    Passive
}
