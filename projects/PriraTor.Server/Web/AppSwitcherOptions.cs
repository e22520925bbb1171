/*
 * App switcher settings; Endpoint trims trailing slashes and appends /api/apps, so "base/" gives
 * "base/api/apps", or null when BaseAddress is empty.
 */
namespace PriraTor.Server.Web;

public record AppSwitcherOptions
{
    public required bool Enabled { get; init; }
    public required string BaseAddress { get; init; }

    public string? Endpoint => string.IsNullOrEmpty(BaseAddress) ? null : BaseAddress.TrimEnd('/') + "/api/apps";
}
