/*
 * Base for browse fields that pick one entry from a server list. A subclass supplies (name, id)
 * pairs through GetItems, and ShowBrowseDialog creates the client, fetches the pairs, shows the
 * names in a choose-from-list form and writes the chosen name and id back. Items adapts a client
 * list call into those pairs. Failures are logged for the user and returned as an ActionResult
 * instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;
using PriraTor.Connectors.VelviNix.Ecm.Library;

namespace PriraTor.Connectors.VelviNix.Ecm.Client.Actions
{
    /// <summary>
    /// A browse that lets the user pick one item of a list the client gives: the item's name becomes the display
    /// value and its id the hidden value.
    /// </summary>
    internal abstract class ListBrowseProvider : IKfiBrowse
    {
        /// <summary>
        /// Used to create a fresh client on each dialog.
        /// </summary>
        private readonly IClientConnector _connector;
        /// <summary>
        /// Serves as both the form title and the log text.
        /// </summary>
        private readonly string _caption;

        protected ListBrowseProvider(IClientConnector connector, string caption)
        {
            _connector = connector;
            _caption = caption;
        }

        /// <summary>The items to choose from, as (name, id).</summary>
        protected abstract EcmClientResult<IList<(string Name, string Id)>> GetItems(IContext context, ISettings connection_settings, IEcmClient client);

        /// <summary>
        /// No extra field settings are defined; the field works from the connection settings alone.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            return true;
        }

        /// <summary>
        /// Always hidden data, because the id is stored alongside the displayed name.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = true;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Text;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // A false result returns GeneralError with no message added here.
                if (!_connector.CreateClient(context, connection_settings, out var client))
                    return ActionResult.GeneralError;

                var items = GetItems(context, connection_settings, client);
                if (!items.Success)
                {
                    context.LogUserErrorMessage(items.ErrorMessage);
                    return ActionResult.GeneralError;
                }

                context.Logger.LogInformation($"Showing {_caption}");
                // The field's current display value, if any, is offered as the preselected entry;
                // any result other than Success from the form becomes Cancelled.
                if (context.GetService<IFormTools>().ShowChooseFromListForm(_caption, "", items.Value.Select(i => i.Name), display_values.FirstOrDefault(), out string selected, owner_handle: context.OwnerWindowHandle) != ActionResult.Success)
                    return ActionResult.Cancelled;

                // Matches by name, so when two items share a name the first one's id is kept.
                var item = items.Value.First(i => i.Name == selected);
                // Both lists are replaced rather than appended to, so each holds exactly one value
                // afterwards.
                display_values.Clear();
                display_values.Add(item.Name);
                hidden_values.Clear();
                hidden_values.Add(item.Id);
                return ActionResult.Success;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage($"ShowBrowseDialog Ex: {ex.Message}");
                return ActionResult.GeneralError;
            }
        }

        /// <summary>The list of a client call, or its error.</summary>
        protected static EcmClientResult<IList<(string Name, string Id)>> Items<T>(EcmClientResult<IList<T>> result, Func<T, string> name, Func<T, int> id)
        {
            // A successful call with a null list yields an empty list; ids become strings, e.g. 42
            // becomes "42".
            return result.Success
                ? EcmClientResult<IList<(string Name, string Id)>>.Ok((result.Value ?? new List<T>()).Select(i => (name(i), id(i).ToString())).ToList())
                : EcmClientResult<IList<(string Name, string Id)>>.Error(result.ErrorMessage);
        }
    }
}
