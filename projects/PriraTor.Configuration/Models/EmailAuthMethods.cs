/*
 * Five methods; Auto is 0, so an unset auth method reads as Auto.
 */
namespace PriraTor.Configuration.Models;

public enum EmailAuthMethods
{
    Auto,
    CramMD5,
    Login,
    NTLM,
    Plain
}
