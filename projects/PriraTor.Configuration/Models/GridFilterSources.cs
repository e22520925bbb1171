/*
 * Enumeration type in the models namespace; unset fields of it hold zero.
 */
namespace PriraTor.Configuration.Models;

public enum GridFilterSources
{
}
