/*
 * Type of GridOutputColumnConfiguration.AggregateMethod; unset columns hold the value zero.
 */
namespace PriraTor.Configuration.Models;

public enum GridAggregateMethods
{
}
