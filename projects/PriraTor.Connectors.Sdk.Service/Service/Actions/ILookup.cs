/*
 * Defines the lookup action: LookupValuesAsync takes the connection settings, the user's sign-in
 * and the lookup settings, and returns name/value pairs in a LookupValuesResult.
 */
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Sdk.Service.Actions;

/// <summary>Returns a list of name/value pairs.</summary>
public interface ILookup : IActionProvider
{
    Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_token);
}
