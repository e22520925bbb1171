/*
 * Offers the enterprise's Box metadata templates as lookup values, each showing the template's
 * display name and keyed by its template key. It builds a client from the connection settings and
 * authorisation, then fetches the templates. Sign-in failures, fetch failures and thrown
 * exceptions all come back as a result with a status and messages rather than propagating.
 */
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using Microsoft.Extensions.Logging;

namespace PriraTor.Connectors.Box.Service.Actions;

internal class LookupMetadataType : ILookup
{
    private readonly Connector _connector;

    public LookupMetadataType(Connector connector)
    {
        _connector = connector;
    }

    /// <summary>
    /// Accepts any lookup settings, since none are checked.
    /// </summary>
    public bool SettingDefinitions(IContext context, ISettings lookup_settings)
    {
        return true;
    }

    public async Task<LookupValuesResult> LookupValuesAsync(IContext context,
        ISettings connection_settings,
        ClientAuthorisation client_authorisation, ISettings lookup_settings,
        CancellationToken cancellation_token)
    {
        try
        {
            var status = _connector.CreateClient(context, connection_settings, client_authorisation, out var client);
            // On a failed sign-in the client is not used, and the messages start with a fixed note
            // followed by the status errors.
            if (status.Status != StatusCodes.Success)
            {
                context.Logger.LogWarning("Error logging on");
                return new LookupValuesResult(status.Status, new []
                {
                    "Error logging on"
                }.Concat(status.Errors));

            }

            var result = await client.GetEnterpriseMetadataTemplatesAsync().ConfigureAwait(false);
            if (!result.Success)
            {
                context.Logger.LogWarning(result.ErrorMessage);
                return new LookupValuesResult(StatusCodes.Error, result.ErrorMessage);
            }

            // Values are sorted by template key, and a null template list yields an empty success
            // rather than an error.
            var vals = result.Value?
                .OrderBy(x => x.TemplateKey)
                .Select(x => new LookupValue()
                {
                    Name = x.DisplayName, 
                    Value = x.TemplateKey
                });

            return new LookupValuesResult(StatusCodes.Success, vals ?? Enumerable.Empty<LookupValue>());
        }
        catch (Exception e)
        {
            context.Logger.LogWarning(e, e.ToString());
            return new LookupValuesResult(StatusCodes.Error, e.Message);
        }
    }
}
