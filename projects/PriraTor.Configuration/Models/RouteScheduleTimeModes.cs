/*
 * Declares no modes; RouteScheduleMode starts at the unnamed value 0.
 */
namespace PriraTor.Configuration.Models;

public enum RouteScheduleTimeModes
{
}
