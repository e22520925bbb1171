namespace PriraTor.Server.Api.Contracts.Models;

public class ConnectionProfileSummaryDto
{
    public string Uid { get; set; }
    public string Name { get; set; }
    public ConnectionTypes Type { get; set; }

    /// <summary>
    /// The profile this one stands for; null when it is no alias.
    /// </summary>
    public ConnectionProfileReferenceDto AliasOf { get; set; }

    public string TargetId { get; set; }
    public string TargetName { get; set; }
}
