/*
 * Lets the user pick an upload mode name for a field and stores it as the field's only display
 * value. Unlike the folder and document actions, it does not derive from the shared browse base,
 * builds no Flex client, and registers no settings or browse handler of its own.
 */
using System;
using System.Collections.Generic;
using PriraTor.Connectors.DocuShare.Flex.Common;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.UI.Dialogs;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.DocuShare.Flex.Client.Actions
{
    [ActionDescriptor("BrowseUploadModes", "Browse for Upload Modes", Description = "Browse for Upload Modes.")]
    class KfiBrowseUploadModeProvider : IKfiBrowse
    {
        internal readonly Connector _connector;

        public KfiBrowseUploadModeProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Adds nothing to the field settings and returns false, so this action has no start folder
        /// option.
        /// </summary>
        public virtual bool SettingDefinitions(IContext context, ISettings kfi_field_settings)
        {
            return false;
        }

        /// <summary>
        /// Same as the shared base: the field carries no hidden data and is a plain textbox.
        /// </summary>
        public ActionResult FieldReturnsHiddenData(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out bool returns_hidden_data)
        {
            returns_hidden_data = false;
            return ActionResult.Success;
        }

        public ActionResult GetKfiFieldType(IContext context, ISettings connection_settings, ISettings kfi_field_settings, out KfiFieldTypes field_type)
        {
            field_type = KfiFieldTypes.Textbox;
            return ActionResult.Success;
        }

        public ActionResult ShowBrowseDialog(IContext context, ISettings connection_settings, ISettings kfi_field_settings, List<string> display_values, List<string> hidden_values)
        {
            try
            {
                // A null name is treated as no choice and reported as UserCanceled. Any non-null
                // name, even an empty one, replaces display_values as its single entry.
                var mode = UploadModeExtensions.PickUploadModeName(context);
                if (mode != null)
                {
                    display_values.Clear();
                    display_values.Add(mode);

                    return ActionResult.Success;
                }

                return ActionResult.UserCanceled;
            }
            catch (Exception ex)
            {
                // Exceptions raised while picking are logged at Error level, shown to the user by
                // message, and reported as Failed.
                context.LogException(LogLevel.Error, ex);
                context.LogUserErrorMessage("ShowBrowseDialog Ex: " + ex.Message);
                return ActionResult.Failed;
            }
        }
    }
}
