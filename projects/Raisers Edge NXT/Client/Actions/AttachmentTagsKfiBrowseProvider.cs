/*
 * Lets a KFI field pick attachment tags, either from a drop-down list of the tags fetched through
 * the constituent API or from a search dialog that can allow several tags. SettingDefinitions
 * declares the settings that GetKfiFieldType and SelectTag read back by the same keys.
 * GetFieldValues and ShowBrowseDialog both build an API client factory and hand off to SelectTag.
 * Only display values are produced: several chosen tags are joined into one string, and hidden
 * values are left untouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using PriraTor.Connectors.RaisersEdgeNxt.Client.Windows;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Constituent;
using PriraTor.Connectors.RaisersEdgeNxt.SkyApi.Shared.Models;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.UI;

namespace PriraTor.Connectors.RaisersEdgeNxt.Client.Actions
{
    internal class AttachmentTagsKfiBrowseProvider : IKfiBrowse
    {
        #region Private members

        private const string DISPLAY_AS_LIST_PARAM_ID = "DisplayAsList";
        private const string SELECT_MULTIPLE_TAGS_PARAM_ID = "SelectMultipleTags";
        private const string SEARCH_WINDOW_POSITION = "SearchWindowPosition";

        /// <summary>
        /// Separator placed between tags when several are joined into one display value, for
        /// example "Donor || Gala".
        /// </summary>
        public const string MULTIPLE_TAG_DELIMITER = " || ";

        /// <summary>
        /// Connector given to each ApiClientFactory; it is the provider's only state.
        /// </summary>
        private readonly Connector _connector;

        public AttachmentTagsKfiBrowseProvider(Connector connector)
        {
            _connector = connector;
        }

        #endregion

        #region IActionProvider members

        public bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            kfi_field_settings.AddCheckBoxSetting(AttachmentTagsKfiBrowseProvider.DISPLAY_AS_LIST_PARAM_ID, "Display As List", "Check this option to display items in a drop down list when browsing for Attachment Tags");
            // Affects only the search dialog, because SelectTag reads it only in the non-list
            // branch; it has no effect when DisplayAsList is checked.
            kfi_field_settings.AddCheckBoxSetting(AttachmentTagsKfiBrowseProvider.SELECT_MULTIPLE_TAGS_PARAM_ID, "Select Multiple Tags", "Check this option to select multiple Attachment Tags");
            kfi_field_settings.AddTextSetting(AttachmentTagsKfiBrowseProvider.SEARCH_WINDOW_POSITION, "Search Window Position", "");
            kfi_field_settings[AttachmentTagsKfiBrowseProvider.SEARCH_WINDOW_POSITION].Visible = false;

            return true;
        }

        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            // Always false because SelectTag writes only display_values and never touches
            // hidden_values.
            returns_hidden_data = false;

            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            if (kfi_field_settings[AttachmentTagsKfiBrowseProvider.DISPLAY_AS_LIST_PARAM_ID].Checked)
            {
                field_type = KfiFieldTypes.List;
            }
            else
            {
                field_type = KfiFieldTypes.SingleLine;
            }

            return ActionResult.Success;
        }

        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string>? hidden_values)
        {
            // This catch handles failures while building the client factory; exceptions inside
            // SelectTag are caught there and come back as Failure.
            try
            {
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                return SelectTag(context, client_factory, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Runs the same selection as GetFieldValues, so the list or dialog choice depends only on
        /// DisplayAsList.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string>? hidden_values)
        {
            try
            {
                var client_factory = new ApiClientFactory(context, _connector, connection_settings);

                return SelectTag(context, client_factory, kfi_field_settings, display_values, hidden_values);
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failure;
            }
        }

        /// <summary>
        /// Replaces display_values with either the tag list or the joined selection. Returns
        /// Success when values were written, UserCancelled when the dialog closed without a choice,
        /// and Failure after logging and reporting an exception.
        /// </summary>
        private static ActionResult SelectTag(IContext context, ApiClientFactory client_factory, ISettings kfi_field_settings, List<string> display_values, List<string>? hidden_values)
        {
            try
            {
                if (kfi_field_settings[AttachmentTagsKfiBrowseProvider.DISPLAY_AS_LIST_PARAM_ID].Checked)
                {
                    using (var client = client_factory.CreateConstituentClient())
                    {
                        context.Logger.LogInformation("Fetching tags list");

                        // Blocks until the tag list arrives. Starting the call with Task.Run keeps
                        // its continuations off the calling thread, which is waiting, and any
                        // failure surfaces as an AggregateException handled below.
                        var result = Task.Run(() =>
                        {
                            return client.AttachmentTagsListAsync();
                        }).Result;

                        // Clearing first makes the list exactly the fetched tags, with nothing
                        // left over from earlier calls and no blank entry.
                        display_values.Clear();
                        display_values.AddRange(result.Value);

                        context.Logger.LogInformation("Displaying items in drop down list");

                        return ActionResult.Success;
                    }
                }
                else
                {
                    var allow_multiselect = kfi_field_settings[AttachmentTagsKfiBrowseProvider.SELECT_MULTIPLE_TAGS_PARAM_ID].Checked;
                    var search_window = new AttachmentTagSearchWindow(context.Logger, client_factory, allow_multiselect);

                    // Show search window
                    var result = context.GetService<IWindowManager>().ShowDialog(search_window, kfi_field_settings[AttachmentTagsKfiBrowseProvider.SEARCH_WINDOW_POSITION], context.OwnerWindowHandle, WindowStartupLocation.StaggeredParent);
                    
                    // Only a true result counts as a choice; anything else falls through to
                    // UserCancelled.
                    if (result == true)
                    {
                        context.Logger.LogInformation(String.Format("User selected tag: {0}", search_window.SelectedItem));

                        display_values.Clear();

                        // All selected tags become a single display value: tags A and B give "A ||
                        // B", a single tag gives just that tag, and an empty selection gives an
                        // empty string.
                        display_values.Add(String.Join(
                            AttachmentTagsKfiBrowseProvider.MULTIPLE_TAG_DELIMITER, 
                            search_window.SelectedItems
                        ));

                        return ActionResult.Success; 
                    }
                }

                return ActionResult.UserCancelled;
            }
            catch (AggregateException aggregate_exception)
            {
                // Flattening unwraps nested aggregate exceptions, such as the one thrown by the
                // blocking Result above, so the first underlying exception's message is what gets
                // logged and shown.
                var exception = aggregate_exception.Flatten().InnerException;
                context.Logger.LogWarning(exception, exception.ToString());
                context.LogUserErrorMessage(exception.Message);

                return ActionResult.Failure;
            }
            catch (Exception ex)
            {
                context.Logger.LogWarning(ex, ex.ToString());
                context.LogUserErrorMessage(ex.Message);

                return ActionResult.Failure;
            }
        }

        #endregion
    }
}
