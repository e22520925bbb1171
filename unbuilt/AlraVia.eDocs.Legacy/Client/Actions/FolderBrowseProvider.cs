/*
 * Supplies a KFI browse action that lets a user pick a folder, or a document when configured, and
 * writes the choice into the field. A single check box setting decides whether documents appear in
 * the browser. ShowBrowseDialog reads that setting, obtains a connected client through the
 * injected IClientConnector and runs the folder lookup. On success it replaces the display values
 * with the value the lookup returns through its ref argument.
 */
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Core;
using System;
using System.Collections.Generic;

namespace PriraTor.Connectors.AlraVia.eDocs.Legacy.Client.Actions
{
    [ActionDescriptor("BrowseDocumentsAndFolders", "Browse for Folder or Document", Description = "Browse for a folder or document.")]
    internal class FolderBrowseProvider : IKfiBrowse
    {
        #region private member variables

        /// <summary>
        /// Key for the check box setting, used both when defining it and when reading Checked in
        /// ShowBrowseDialog.
        /// </summary>
        private const string DISPLAY_DOCUMENTS = "DisplayDocuments";
        private readonly IClientConnector _connector;

        #endregion

        #region constructor

        public FolderBrowseProvider(IClientConnector connector)
        {
            _connector = connector ?? throw new ArgumentNullException(nameof(connector));
        }

        #endregion

        #region IKfiBrowse interface members

        public bool SettingDefinitions(IContext context, ISettings setting_definitions)
        {
            setting_definitions.AddCheckBoxSetting(DISPLAY_DOCUMENTS, "Display Documents", "Display documents in folder browser.", "Yes", "No");
            return true;
        }


        /// <summary>
        /// Display-only with no hidden data, matching ShowBrowseDialog, which never fills
        /// hidden_values.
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
        /// Success replaces all display values with value_list2. Cancelled gives Cancel with the
        /// list untouched. A failed connection, any other lookup result or an exception gives
        /// Failed, and exceptions are also shown to the user with the prefix below.
        /// </summary>
        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                IEdocsClient client;
                if (!_connector.GetOrCreateClient(context, connection_settings, out client))
                    return ActionResult.Failed;

                // Read on every call, so a changed setting takes effect on the next browse without
                // recreating the provider.
                var display_docs = kfi_field_settings[DISPLAY_DOCUMENTS].Checked;

                // The value that ends up in the field is value_list2, which is passed by ref and
                // starts empty, so the lookup is not seeded from the field's current value.
                var value_list1 = "";
                var value_list2 = "";

                switch (client.ShowFolderLookup(display_docs, out value_list1, ref value_list2))
                {
                    case EdocsResult.Success:
                        {
                            display_values.Clear();
                            display_values.Add(value_list2);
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
                context.LogUserErrorMessage("Browse Folders Error = " + ex.Message);
                return ActionResult.Failed;
            }
        }

        #endregion
    }
}
