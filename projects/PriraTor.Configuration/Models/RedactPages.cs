/*
 * Two page scopes; All is first, so an unset Pages value is All.
 */
namespace PriraTor.Configuration.Models;

public enum RedactPages
{
    All,
    Current
}
