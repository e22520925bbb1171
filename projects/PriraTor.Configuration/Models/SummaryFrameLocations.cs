/*
 * One named location, FotterOrSidebar, which is therefore the zero default.
 */
namespace PriraTor.Configuration.Models;

public enum SummaryFrameLocations
{
    FotterOrSidebar
}
