namespace PriraTor.IntegrationServices;

/// <summary>
/// attach the link to an application switcher that enables the user to switch between applications, without reauthenticating
/// </summary>
/// <param name="BaseAddress">attach the base address of the team member gateway</param>
public record AppSwitcherOptions()
{
    public required bool Enabled { get; init; }
    public required string BaseAddress { get; init; }
    public string? Endpoint => string.IsNullOrEmpty(BaseAddress) ? null : BaseAddress.TrimEnd('/') + "/api/apps";
}
