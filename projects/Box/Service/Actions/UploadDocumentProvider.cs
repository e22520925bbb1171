/*
 * Implements a Box upload action for the connector SDK. It offers three built-in fields (Folder,
 * Name, Metadata Type) and loads the enterprise metadata template named by Metadata Type, turning
 * each template field into a custom field named Mixins:{templateKey}:{fieldKey}. It then uploads a
 * file with those values. Both async entry points first open a client through the shared Connector
 * and turn failures and exceptions into an ActionResult rather than letting them escape. During
 * upload, the nested Fields class reads the built-ins from the root field set and builds the file
 * request from Folder and Name. It also converts each Mixins field's text into a typed value keyed
 * by its field name, which the client receives along with the Metadata Type value.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using Box.V2.Models;
using PriraTor.Connectors.Box.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Box.Service.Actions
{
    [ActionDescriptor("UploadDocument", "Upload Document", Description = "Upload a new document or revision.")]
    internal class UploadDocumentProvider : IUpload
    {
        /// <summary>
        /// Shared connector, used here only to create the Box client at the start of each call.
        /// </summary>
        private readonly Connector _connector;

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Returning false reports that this action defines no upload settings; upload_settings is
        /// left untouched.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // No settings for upload.
            return false;
        }

        /// <summary>
        /// Delegates to Fields.GetBuiltinUploadFields; no client is created and
        /// client_authorisation is not used.
        /// </summary>
        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            return Fields.GetBuiltinUploadFields(context, connection_settings, upload_settings, upload_field_set);
        }

        public async Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            // The current value of the Metadata Type field picks which enterprise template to
            // load; a null value becomes an empty string.
            string typeid = current_field_set.Fields.Where(x=>x.Name ==  "Metadata Type")?.First()?.Value ?? "";
            try
            {
                context.LogDebugMessage(LogLevel.Trace, $"Loading output settings");

                // Connect...
                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out IBoxClient client);
                // A failed login returns the connector's status code and its errors, prefixed by a
                // generic message, and no template lookup is attempted.
                if (status.Status != StatusCodes.Ok)
                {
                    context.LogDebugMessage(LogLevel.Error, $"Error logging on");
                    return new ActionResult(status.Status, new[] { "Error logging on" }.Concat(status.Errors));
                }
                var result = await client.GetEnterpriseMetadataTemplateAsync(typeid).ConfigureAwait(false);
                if (result.Success)
                {
                    // Each template field becomes a custom field named
                    // Mixins:{templateKey}:{fieldKey}; for example, template key invoice and field
                    // key amount give Mixins:invoice:amount, which ReadActionFields later splits
                    // back to amount.
                    string mixin = result.Value.TemplateKey;
                    foreach (var prop in result.Value.Fields)
                    {
                        string fieldtype = GetCustomFieldType(prop);
                        string field = $"Mixins:{mixin}:{prop.Key}";
                        // Custom fields get an empty default, the false flag, all six field types
                        // to choose from, and a preselected type mapped from the Box field type.
                        custom_fields.AddField(field, "", false, Fields.FIELD_TYPES, fieldtype);
                        context.LogDebugMessage(LogLevel.Trace, $"Added custom field: {prop.DisplayName}");
                    }
                    return new ActionResult(StatusCodes.Ok, (string)null);
                }
                // A failed template lookup is logged and returned as an error carrying Box's
                // message.
                context.LogDebugMessage(LogLevel.Error, result.ErrorMessage);
                return new ActionResult(StatusCodes.Error, result.ErrorMessage);

            }
            catch (Exception ex)
            {
                // Any exception from connecting or the lookup is logged and turned into an error
                // result whose messages name this method.
                context.LogException(LogLevel.Error, ex);
                return new ActionResult(StatusCodes.Error, new[] { "GetCustomUploadFieldsAsync", ex.Message });
            }
        }

        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            IBoxClient client = null;
            try
            {
                // Load must run before LoadDocument, because the request is built from the Folder
                // and Name properties that Load sets.
                var fields = new Fields();
                fields.Load(upload_field_set);
                // Connect...
                var status = _connector.CreateClient(context, connection_settings, client_authorisation, out client);
                if (status.Status != StatusCodes.Ok)
                {
                    context.LogDebugMessage(LogLevel.Error, $"Error logging on");
                    return new ActionResult(status.Status, new[] { "Error logging on" }.Concat(status.Errors));
                }
                context.LogDebugMessage(LogLevel.Trace, $"Uploading document to Box");
                var doc = fields.LoadDocument();
                // Only fields whose names match Mixins:key:name are kept; ReadActionFields throws
                // FormatException for unparsable date, float or integer values, which the catch
                // below turns into an error result.
                var fieldValues = fields.ReadActionFields(upload_field_set);
                // The file path, the request with name and parent folder id, the Metadata Type
                // value and the typed metadata values all go to the client in one call.
                var boxResult = await client.UploadFileAsync(document_path, doc, fields.Folder, fields.MetadataType, fieldValues).ConfigureAwait(false);
                if (boxResult?.Success == true)
                {
                    context.LogDebugMessage(LogLevel.Trace, $"Uploading document completed");
                    context.LogDebugMessage(LogLevel.Information, $"Adding document reference: DocumentId={boxResult.Value.Id}");
                    // On success the new Box file id is recorded as a unique document reference
                    // and used for all three of its value arguments.
                    document_references.Add("DOCID", "Document ID", boxResult.Value.Id, boxResult.Value.Id, boxResult.Value.Id, DocumentReferenceTypes.UniqueID);
                    return new ActionResult(StatusCodes.Ok, (string)null);
                }
                return new ActionResult(StatusCodes.Error, "Document Upload failed - " + boxResult.ErrorMessage);
            }
            catch (Exception ex)
            {
                context.LogException(LogLevel.Error, ex);
                // Unlike GetCustomUploadFieldsAsync, only the exception message is returned here.
                return new ActionResult(StatusCodes.Error, ex.Message);
            }
        }

        /// <summary>
        /// Maps a Box template field type to the SDK type name, comparing in lower case, so "Enum"
        /// gives SingleSelect; any type not listed falls back to String, so this mapping never
        /// yields Integer.
        /// </summary>
        internal static string GetCustomFieldType(BoxMetadataTemplateField prop)
        {
            switch (prop.Type.ToLower())
            {
                case "date":
                    return "DateTime";
                case "enum":
                    return "SingleSelect";
                case "float":
                    return "Float";
                case "multiselect":
                    return "MultiSelect";
                case "string":
                    return "String";
            }

            return "String";
        }

        /// <summary>
        /// Holds the field and type names used by the upload action and reads field-set values into
        /// upload arguments; an instance lives for a single upload call.
        /// </summary>
        private class Fields
        {
            /// <summary>
            /// The six type names offered for both built-in and custom fields.
            /// </summary>
            internal static readonly string[] FIELD_TYPES = new string[] { FIELD_TYPE_STRING, FIELD_TYPE_DATETIME, FIELD_TYPE_FLOAT, FIELD_TYPE_INTEGER, FIELD_TYPE_SINGLE_SELECT, FIELD_TYPE_MULTI_SELECT};
            internal static readonly string[] SYSTEM_FIELD_TYPES = new string[] { FIELD_TYPE_STRING };
            /// <summary>
            /// Matches names of the form Mixins:{mixin_key}:{field_name} where neither part
            /// contains a colon; a name such as Mixins:a:b:c does not match and so is left out of
            /// the metadata.
            /// </summary>
            internal static Regex CUSTOM_FIELD_PATTERN = new Regex(@"^Mixins:(?<mixin_key>[^:]*):(?<field_name>[^:]*)$");

            // Static
            internal const string FIELD_NAME_FOLDER = "Folder";
            internal const string FIELD_NAME_NAME = "Name";
            internal const string FIELD_NAME_METADATA_TYPE = "Metadata Type";

            internal const string FIELD_TYPE_STRING = "String";
            internal const string FIELD_TYPE_DATETIME = "DateTime";
            internal const string FIELD_TYPE_FLOAT = "Float";
            internal const string FIELD_TYPE_INTEGER = "Integer";
            internal const string FIELD_TYPE_SINGLE_SELECT = "SingleSelect";
            internal const string FIELD_TYPE_MULTI_SELECT = "MultiSelect";

            public string Folder
            {
                get; private set;
            }

            public string Name
            {
                get; private set;
            }
            public string MetadataType
            {
                get; private set;
            }

            /// <summary>
            /// Built-in values come from the top of the parent chain, so a nested field set still
            /// sees Folder, Name and Metadata Type from the root. An empty value becomes the null
            /// default and Trim runs only on non-null values, so an unset field leaves its property
            /// null.
            /// </summary>
            public void Load(IFieldSet action_field_set)
            {
                IFieldSet root_field_set = action_field_set;

                // Nested local function
                string GetFieldValue(string field_name, string default_value)
                {
                    var value = root_field_set.Fields[field_name].Value;

                    if (string.IsNullOrEmpty(value))
                    {
                        value = default_value;
                    }

                    return value;
                }

                // GetFieldValue reads the captured root_field_set, so it must only be called after
                // this loop has climbed to the set with no parent.
                while (root_field_set.Parent != null)
                {
                    root_field_set = root_field_set.Parent;
                }

                // Read the field values and set defaults if none set
                Folder = GetFieldValue(FIELD_NAME_FOLDER, null)?.Trim();
                Name = GetFieldValue(FIELD_NAME_NAME, null)?.Trim();
                MetadataType = GetFieldValue(FIELD_NAME_METADATA_TYPE, null)?.Trim();
            }

            /// <summary>
            /// Allowing arbitrary field names lets users add fields beyond the three built-ins,
            /// such as the Mixins fields; each built-in defaults to empty, is flagged true and
            /// preselects String.
            /// </summary>
            public static ActionResult GetBuiltinUploadFields(IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set)
            {
                upload_field_set.AvailableFieldTypes = FIELD_TYPES;
                upload_field_set.AllowArbitraryFieldNameEntry = true;
                upload_field_set.AddField(FIELD_NAME_FOLDER, "", true, FIELD_TYPES, FIELD_TYPE_STRING);
                upload_field_set.AddField(FIELD_NAME_NAME, "", true, FIELD_TYPES, FIELD_TYPE_STRING);
                upload_field_set.AddField(FIELD_NAME_METADATA_TYPE, "", true, FIELD_TYPES, FIELD_TYPE_STRING);
                return new ActionResult(StatusCodes.Ok, (string)null);
            }

            /// <summary>
            /// Folder is used as the Box id of the parent folder; both Name and that id stay null
            /// if Load found no value.
            /// </summary>
            public BoxFileRequest LoadDocument()
            {
                BoxFileRequest boxFIle = new BoxFileRequest()
                {
                    Name = Name,
                    Parent = new BoxRequestEntity()
                    {
                        Id = Folder
                    },
                };

                return boxFIle;
            }

            /// <summary>
            /// Reads the given field set itself, not its root; empty-valued fields and names not
            /// matching CUSTOM_FIELD_PATTERN are skipped, so the built-ins never appear. Keys are
            /// only the field_name part, so two Mixins fields with the same field name make
            /// Dictionary.Add throw ArgumentException.
            /// </summary>
            public Dictionary<string, object> ReadActionFields(IFieldSet field_set)
            {
                Dictionary<string, object> field_values = null;
                field_values = new Dictionary<string, object>();


                // Gather all other fields - these will be the dynamically generated metadata template fields
                foreach (var field in field_set.Fields)
                {
                    // Ignore fields with no values
                    if (!string.IsNullOrEmpty(field.Value))
                    {
                        string name = field.Name;

                        // Field name may be the metadata property name or a system/static property
                        var match = CUSTOM_FIELD_PATTERN.Match(name);
                        if (match.Success == true)
                        {
                            name = match.Groups["field_name"].Value;
                            switch (field.SelectedType)
                            {
                                // Dates accept the forms tried in TryConvertToDate and are written
                                // in yyyy-MM-ddTHH:mm:ss form followed by the letter Z as a
                                // literal, with no conversion of the parsed time beforehand.
                                case FIELD_TYPE_DATETIME:
                                    {
                                        if (TryConvertToDate(field.Value, out var date_value) == false)
                                        {
                                            throw new FormatException(field.Value + " is not in the valid format of yyyy-MM-dd'T'HH:mm:ssZ");
                                        }

                                        // Note the format of CreatedAt property
                                        // https://en.wikipedia.org/wiki/ISO_8601 format
                                        field_values.Add(name, date_value.ToString("yyyy'-'MM'-'dd'T'HH':'mm':'ssZ"));
                                    }
                                    break;

                                case FIELD_TYPE_MULTI_SELECT:
                                    {
                                        // Multi-select text is split on the Box upload delimiter
                                        // into a List<string>, keeping empty entries, so a value
                                        // with two delimiters gives three items.
                                        var value_list = field.Value.Split(new string[] { BoxConstants.UPLOAD_MULTI_FIELD_DELIMITER }, StringSplitOptions.None).ToList<string>();
                                        field_values.Add(name, value_list);
                                    }
                                    break;

                                case FIELD_TYPE_FLOAT:
                                    {
                                        // Float values are parsed as decimal with the current
                                        // culture, so the accepted decimal separator depends on
                                        // the machine's settings.
                                        if (decimal.TryParse(field.Value, out var decimal_value) == false)
                                        {
                                            throw new FormatException(field.Value + " is not readable as a floating point number");
                                        }

                                        field_values.Add(name, decimal_value);
                                    }
                                    break;

                                case FIELD_TYPE_INTEGER:
                                    {
                                        // Integer fields are parsed as long, so values outside the
                                        // 64-bit range fail and throw.
                                        if (long.TryParse(field.Value, out var int_value) == false)
                                        {
                                            throw new FormatException(field.Value + " is not readable as an integer number");
                                        }

                                        field_values.Add(name, int_value);
                                    }
                                    break;

                                // String and any unrecognised selected type pass the raw text
                                // through unchanged.
                                case FIELD_TYPE_STRING:
                                default:
                                    field_values.Add(name, field.Value);
                                    break;
                            }
                        }
                    }
                }

                return field_values;
            }

            /// <summary>
            /// Tries the compact yyyyMMdd form, then yyyy-MM-dd, both culture-invariant and taken
            /// as local time, then a general parse with the current culture; if all fail, date is
            /// reset to its default and false is returned.
            /// </summary>
            private bool TryConvertToDate(string input_value, out DateTime date)
            {
                if (DateTime.TryParseExact(input_value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    return true;
                }

                if (DateTime.TryParseExact(input_value, "yyyy'-'MM'-'dd", CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal, out date))
                {
                    return true;
                }

                if (DateTime.TryParse(input_value, out date))
                {
                    return true;
                }

                date = new DateTime();
                return false;
            }
        }
    }
}
