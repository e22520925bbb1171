/*
 * Type of DbSearchColumnConfiguration.State, which a new column holds as 0.
 */
namespace PriraTor.Configuration.Models;

public enum DbColumnStates
{
}
