/*
 * No events are named; values of this type are plain numbers.
 */
namespace PriraTor.Configuration.Models;

public enum ResetDefaultKfiEvents
{
}
