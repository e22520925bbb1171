/*
 * Top-level service settings: authentication options, document queue configuration, web content
 * folder and host path base. The two path strings remain settable after construction, unlike the
 * init-only options.
 */
using PriraTor.Server.DocumentQueues;
using PriraTor.WebServices;

namespace PriraTor.Server.Web;

public class ServiceConfiguration
{
    public required AuthenticationOptions AuthenticationOptions { get; init; }
    public required DocumentQueuesConfiguration DocumentQueues { get; init; }
    public required string WebContentFolder { get; set; }
    public required string HostPathBase { get; set; }
}
