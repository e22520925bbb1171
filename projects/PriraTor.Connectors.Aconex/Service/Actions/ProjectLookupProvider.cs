/*
 * Supplies the list of projects as lookup values. LookupValuesAsync gets an HTTP client from the
 * shared Connector, fetches the projects, sorts them by short name and returns each one with its
 * short name as Name and its project ID as Value. Any exception is logged and returned as an Error
 * result.
 */
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.Aconex.Service.Actions
{
    class ProjectLookupProvider : ILookup
    {
        private readonly Connector _connector;
        public ProjectLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Define the lookup settings needed for this connector
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            // No settings are declared, because LookupValuesAsync reads only the connection
            // settings.
            return true;
        }

        public async Task<LookupValuesResult> LookupValuesAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings lookup_settings,
            CancellationToken cancellation_task)
        {
            try
            {
                var status =
                    _connector.CreateHttpClient(context, connection_settings, out var httpClient, out var message);
                if (status != StatusCodes.Success)
                {
                    return new LookupValuesResult(status, message);
                }

                var registerSearch = httpClient.GetProjects();
                // OrderBy is stable, so projects with equal short names keep their returned order;
                // a null SearchResults throws here and is reported through the catch as an Error.
                var result = registerSearch.SearchResults.OrderBy(project => project.ProjectShortName);
                return new LookupValuesResult(StatusCodes.Success, result.Select(project => new LookupValue
                {
                    Name = project.ProjectShortName,
                    Value = project.ProjectId
                }));
            }
            catch (System.Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                return new LookupValuesResult(StatusCodes.Error, $"LookupValuesAsync Ex: {ex.Message}");
            }
        }
    }
}
