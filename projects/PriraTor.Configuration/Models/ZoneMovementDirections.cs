/*
 * Declares no named values; stored directions are unnamed integers only.
 */
namespace PriraTor.Configuration.Models;

public enum ZoneMovementDirections
{
}
