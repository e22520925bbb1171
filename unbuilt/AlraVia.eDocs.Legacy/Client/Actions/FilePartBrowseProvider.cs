/*
 * Supplies a KFI browse action that opens the RM file part lookup and writes the user's choice
 * into the field. It defines no settings of its own. ShowBrowseDialog obtains a connected client
 * through the injected IClientConnector and calls the lookup with two empty strings. On success it
 * replaces the display values with the second string the lookup fills in.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    [ActionDescriptor("BrowseFileParts", "Browse for RM File Part", Description = "Browse for a RM file part.")]
    internal class FilePartBrowseProvider : IKfiBrowse
    {
        #region private member variables

        private readonly IClientConnector _connector;

        #endregion

        #region constructor

        public FilePartBrowseProvider(IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion

        #region IKfiBrowse interface members

        /// <summary>
        /// Returns true without adding any settings, so this action has nothing to configure.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            return true;
        }


        /// <summary>
        /// Display-only with no hidden data, matching ShowBrowseDialog, which leaves hidden_values
        /// untouched.
        /// </summary>
        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.DisplayValueOnly;
            return ActionResult.Success;
        }


        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }


        public ActionResult GetFieldValues(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            throw new NotSupportedException();
        }


        /// <summary>
        /// Success clears display_values and stores the single chosen value. Cancelled returns
        /// Cancel and leaves the list as it was. A failed connection, any other lookup result or an
        /// exception returns Failed, and exceptions are also reported to the user.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                IEdocsClient client;
                if (!_connector.GetOrCreateClient(context, connection_settings, out client))
                    return ActionResult.Failed;

                // Both ref values start empty, so the lookup is not seeded from the field's
                // current display value; only value2 is copied into the field afterwards.
                var value1 = "";
                var value2 = "";

                switch (client.ShowFilePartLookup(ref value1, ref value2))
                {
                    case EdocsResult.Success:
                        {
                            display_values.Clear();
                            display_values.Add(value2);
                            return ActionResult.Success;
                        }
                    case EdocsResult.Cancelled:
                        return ActionResult.Cancel;
                }

                return ActionResult.Failed;
            }
            catch (Exception ex)
            {
                context.LogException(ex);
                context.LogUserErrorMessage("Browse File Parts Error = " + ex.Message);
                return ActionResult.Failed;
            }
        }

        #endregion
    }
}
