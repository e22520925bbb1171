/*
 * Defines the download action: GetContentStreamAsync takes the connection settings, the user's
 * sign-in, the download settings and a node id, and returns a file name, length and content
 * stream.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service.Actions.Download;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Sdk.Service.Actions;

/// <summary>Downloads the content of a node.</summary>
public interface IDownload : IActionProvider
{
    Task<GetContentStreamResult> GetContentStreamAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings download_settings, string node_id, CancellationToken cancellation_token);
}
