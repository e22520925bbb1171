using System;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Lookup;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Aconex.Service.Actions
{
    /// <summary>
    /// Performs a lookup on the projects available to the user.
    /// </summary>
    [ActionDescriptor("Project", "Lookup Projects", Description = "Lookup projects list.")]
    internal class ProjectLookupProvider : ILookup
    {
        private readonly Connector _connector; //retain connector reference to share resources

        /// <summary>
        /// Implement the class constructor to allow connector level resources to be passed through.
        /// </summary>
        /// <param name="connector">The creator of this instance, shares resources etc.</param>
        public ProjectLookupProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Define the settings required to perform this lookup action.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <param name="lookup_settings"></param>
        /// <returns></returns>
        public bool SettingDefinitions(IContext context, ISettings lookup_settings)
        {
            // This lookup needs no settings of its own. It uses only the connection settings.
            return true;
        }

        #region ILookupProvider

        /// <summary>
        /// This function will be called when the user initiates this lookup action on a field.
        /// </summary>
        /// <param name="context">Provides centralised logging etc.</param>
        /// <param name="connection_settings">The connection (to provider) configuration properties.</param>
        /// <param name="client_authorisation">Supplies the access token to the provider.</param>
        /// <param name="lookup_settings"></param>
        /// <param name="cancellation_task">Supplies a means of determining if the task has been cancelled by the caller.</param>
        /// <returns></returns>
        public async Task<LookupValuesResult> LookupValuesAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings lookup_settings, CancellationToken cancellation_task)
        {
            try
            {
                // A new client is built from the connection settings on every call. A settings
                // failure is returned with its status and message.
                var status = _connector.CreateHttpClient(context, connection_settings, out var http_client, out var error_message);

                if (status != StatusCodes.S_OK)
                {
                    return new LookupValuesResult(status, error_message);
                }

                var projects = http_client.GetProjects();

                // Projects are sorted by short name using the default string comparer. Projects
                // with the same short name keep their server order. The short name is shown to the
                // user and the project id is stored.
                return new LookupValuesResult(StatusCodes.S_OK, projects.SearchResults.OrderBy(project => project.ProjectShortName).Select(project => new LookupValue() { Name = project.ProjectShortName, Value = project.ProjectId }));                  
            }
            catch (System.Exception ex)
            {
                // Any failure is logged and returned as E_FAIL with the exception message rather
                // than thrown.
                context.LogException(LogLevel.Error, ex, false);

                return new LookupValuesResult(StatusCodes.E_FAIL, "LookupValuesAsync Ex: " + ex.Message);
            }
        }

        #endregion
    }
}
