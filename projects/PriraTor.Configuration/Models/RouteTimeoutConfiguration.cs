namespace PriraTor.Configuration.Models;

/// <summary>
/// When a route counts as stalled and who is told.
/// </summary>
public class RouteTimeoutConfiguration
{
    public string EmailAddresses { get; set; } = string.Empty;
    public bool EmailNotification { get; set; }
    public int LimitMinutes { get; set; }
}
