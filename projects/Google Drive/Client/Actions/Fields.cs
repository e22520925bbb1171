using System.Collections.Generic;
using System.Linq;
using PriraTor.Connectors.Google.Drive.Library;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;

namespace PriraTor.Connectors.Google.Drive.Client.Actions {
    internal partial class UploadDocumentProvider {
        /// <summary>
        /// Typed view over the upload field set; the field name constants must match those
        /// registered in GetBuiltinUploadFields.
        /// </summary>
        private class Fields {
            internal const string FIELD_NAME_FOLDER = "Folder";
            internal const string FIELD_NAME_NAME = "Name";
            internal const string FIELD_TYPE_STRING = "String";
            internal static readonly string[] FIELD_TYPES = {
                FIELD_TYPE_STRING
            };

            public string Folder { get; private set; }
            public string Name { get; private set; }
            public Dictionary<string, string> CustomProperties { get; private set; }

            public void Load(IFieldSet action_field_set) {
                string GetFieldValue(string field_name, string default_value) {
                    // The indexer is read directly, so the field set must contain both built-in
                    // fields or this throws.
                    var value = action_field_set.Fields[field_name].Value;

                    // An empty value is treated like a missing one, so a blank Folder becomes
                    // DriveConstants.DEFAULT_ID.
                    if (string.IsNullOrEmpty(value)) value = default_value;

                    return value;
                }

                // Folder is never null, since the default replaces an empty value before Trim.
                Folder     = GetFieldValue(FIELD_NAME_FOLDER, DriveConstants.DEFAULT_ID).Trim();
                // Name stays null when blank, and a null Name in LoadDocument leaves the naming to
                // the upload call.
                Name       = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();

                var cf = action_field_set.CustomFields.Where(field => !field.IsIgnored);
                // Ignored custom fields are dropped; two fields with the same name make
                // ToDictionary throw.
                CustomProperties = cf.ToDictionary(field => field.Name, field => field.Value);
            }

            /// <summary>
            /// Return the built-in Connector upload fields
            /// These fields will appear in the Upload Action Field Setup
            /// The field set definition parameter can be used to over-ride the default configuraton of the field set 
            /// (the default configuration is that multiple field sets are not supported)        
            /// </summary>
            /// <param name="context">Can be used to access services like logging, and progress windows</param>
            /// <param name="connection_settings">Existing values from the Connection Action Settings</param>
            /// <param name="upload_settings">Existing values from for the Upload Action Settings</param>
            /// <param name="upload_field_set">Existing configuration for the Upload Field Set</param>
            /// <returns></returns>
            public static ActionResult GetBuiltinUploadFields(
                IContext context,
                ISettings connection_settings,
                ISettings upload_settings,
                IFieldSetDefinition upload_field_set
            ) {
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;
                // Arbitrary field names are allowed because non-ignored custom fields become Drive
                // file properties under their own names.
                upload_field_set.AllowArbitraryFieldNameEntry = true;

                // Both built-in fields are plain strings with no required value; a blank Folder
                // falls back to the default id when loaded.
                upload_field_set.AddField(
                    FIELD_NAME_FOLDER, "",
                    true, FIELD_TYPES, FIELD_TYPE_STRING,
                    0, 0, ValueRequiredTypes.None,
                    true
                );

                upload_field_set.AddField(
                    FIELD_NAME_NAME, "",
                    true, FIELD_TYPES, FIELD_TYPE_STRING,
                    0, 0, ValueRequiredTypes.None,
                    true
                );

                return ActionResult.Success;
            }

            /// <summary>
            /// Builds upload metadata only; must be called after Load, or Name and Properties are
            /// null.
            /// </summary>
            public global::Google.Apis.Drive.v3.Data.File LoadDocument() {
                var result = new global::Google.Apis.Drive.v3.Data.File {
                    Name = Name,
                    Properties = CustomProperties
                };

                return result;
            }
        }
    }
}
