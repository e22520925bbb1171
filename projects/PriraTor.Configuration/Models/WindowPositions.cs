/*
 * Declares no named values, so any stored position is an unnamed integer.
 */
namespace PriraTor.Configuration.Models;

public enum WindowPositions
{
}
