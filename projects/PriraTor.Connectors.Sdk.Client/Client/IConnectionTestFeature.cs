using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Sdk.Client;

/// <summary>A connector that can test its connection settings.</summary>
public interface IConnectionTestFeature
{
    Task<(bool success, string message)> TestConnection(IContext context, ISettings connection_settings, CancellationToken cancellation_token);
}
