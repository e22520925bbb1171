/*
 * Enumeration type in the models namespace; an unset field holds zero.
 */
namespace PriraTor.Configuration.Models;

public enum ExceptionReasonStates
{
}
