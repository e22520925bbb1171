/*
 * Defines the browse action: GetNodeAsync returns one node and GetChildrenAsync returns children,
 * each given the connection settings, the user's sign-in, the browse settings and a node id.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service.Actions.Browse;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Sdk.Service.Actions;

/// <summary>Browses a tree of nodes; a null or empty node_id is the root.</summary>
public interface IBrowse : IActionProvider
{
    Task<GetNodeResult> GetNodeAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token);

    /// <summary>
    /// Its result pairs the children with the columns that their Properties are keyed by.
    /// </summary>
    Task<GetChildrenResult> GetChildrenAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings browse_settings, string node_id, CancellationToken cancellation_token);
}
