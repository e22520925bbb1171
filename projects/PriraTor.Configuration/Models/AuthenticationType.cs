/*
 * Authentication choice: None is the default 0, and Secure is 1.
 */
namespace PriraTor.Configuration.Models;

public enum AuthenticationType
{
    None,
    Secure
}
