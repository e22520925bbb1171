/*
 * Implements the upload action of a document connector by turning mapped field values into one
 * settings object and handing it, with the file, to a pooled connection. SettingDefinitions
 * declares three upload settings and GetBuiltinUploadFieldsAsync publishes the field names;
 * GetUploadProperties later reads both back by those same identifiers and names.
 * UploadDocumentAsync opens the connection, builds the settings, fills in a missing database from
 * the connection parameters, uploads, and records the new document id as a reference. Every
 * exception raised along that path, including parse failures, is turned into an error result
 * rather than propagated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.WorkSite.Library;
using Microsoft.Extensions.Logging;
using ILogger = Microsoft.Extensions.Logging.ILogger;

namespace PriraTor.Connectors.WorkSite.Service.Actions
{
    /// <summary>
    /// Action provider holding only the connector; all per-upload state lives in local variables,
    /// so calls do not share data between uploads.
    /// </summary>
    internal class UploadDocumentProvider : IUpload
    {
        #region -- Constants --

        /// <summary>
        /// Custom field names are this prefix plus a number, Custom1 to Custom30 as published, and
        /// GetUploadProperties recovers the number by cutting this prefix off the name.
        /// </summary>
        private const string CUSTOM_FIELD_PREFIX = "Custom";
        private const int MAX_WORKSITE_CUSTOM_FIELDS = 30;
        /// <summary>
        /// These three identifiers must stay identical in SettingDefinitions and
        /// GetUploadProperties, which looks each setting up by indexer.
        /// </summary>
        private const string PARAM_ID_CLIENT_ATTRIBUTE = "ClientAttribute";
        private const string PARAM_ID_MATTER_ATTRIBUTE = "MatterAttribute";
        private const string PARAM_ID_CREATE_MISSING_FOLDERS = "CreateMissingFolders";

        // System Fields
        private const string FIELD_NAME_DESCRIPTION = "Description";
        private const string FIELD_NAME_AUTHOR = "Author";
        private const string FIELD_NAME_CLASS = "Class";
        private const string FIELD_NAME_COMMENTS = "Comments";
        private const string FIELD_NAME_DATABASE = "Database";
        private const string FIELD_NAME_DECLARE_AS_RECORD = "Declare As Record";
        private const string FIELD_NAME_FOLDER = "Folder";
        private const string FIELD_NAME_LOCATION = "Location";
        private const string FIELD_NAME_OPERATOR = "Operator";
        private const string FIELD_NAME_POPULATE_CLIENT_USING_MATTER = "Populate Client Using Matter";
        private const string FIELD_NAME_PRIVATE_SEARCH_FOLDER = "Private Search Folder";
        private const string FIELD_NAME_PUBLIC_SEARCH_FOLDER = "Public Search Folder";
        private const string FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION = "Parent Document New Version";
        private const string FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION = "Parent Document Replace Version";
        private const string FIELD_NAME_SECURITY_DEFAULT_VISIBILITY = "Security Default Visibility";
        private const string FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS = "Security Include External Users/Groups";
        private const string FIELD_NAME_SECURITY_INHERITED = "Security Inherited";
        private const string FIELD_NAME_SECURITY_USER_ACL = "Security User ACL";
        private const string FIELD_NAME_SECURITY_GROUP_ACL = "Security Group ACL";
        private const string FIELD_NAME_SHAREDAS = "SharedAs";
        private const string FIELD_NAME_SUBCLASS = "SubClass";
        private const string FIELD_NAME_SUB_FOLDER = "Sub Folder";
        private const string FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY = "Workspace By Custom Property";
        private const string FIELD_NAME_WORKSPACE_BY_DESCRIPTION = "Workspace By Description";
        private const string FIELD_NAME_WORKSPACE_BY_NAME = "Workspace By Name";
        private const string FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT = "Copy Profile From Document";
        private const string FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT = "Copy Security From Document";

        // Data Types
        private const string FIELD_TYPE_STRING = "String";
        private const string FIELD_TYPE_BOOLEAN = "Boolean";
        private const string FIELD_TYPE_CURRENCY = "Currency";
        private const string FIELD_TYPE_DATE = "Date";
        private const string FIELD_TYPE_NUMBER = "Number";

        /// <summary>
        /// Separates a folder id from sub folder names in the Folder field; "123 || Sub A || Sub B"
        /// gives parent "123" and additional folders "Sub A" and "Sub B".
        /// </summary>
        private const string FOLDER_DELIMITER = " || ";

        #endregion

        #region -- Object Members --

        /// <summary>
        /// Supplies a pooled connection for each upload call.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Type list offered for every system field, so those can only be mapped as plain strings.
        /// </summary>
        private readonly string[] STRING_FIELD_TYPES = new[]
        {
            FIELD_TYPE_STRING,
        };

        /// <summary>
        /// Types a user may pick for custom and arbitrary fields; ConvertUploadFieldValue switches
        /// on the selected one.
        /// </summary>
        private readonly string[] CUSTOM_FIELD_TYPES = new[]
        {
            FIELD_TYPE_STRING,
            FIELD_TYPE_BOOLEAN,
            FIELD_TYPE_CURRENCY,
            FIELD_TYPE_DATE,
            FIELD_TYPE_NUMBER,
        };

        #endregion

        #region -- Constructors --

        public UploadDocumentProvider(Connector connector)
        {
            _connector = connector;
        }

        #endregion


        #region -- Public Methods --

        /// <summary>
        /// Declares the upload settings with their defaults and returns true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            // The numeric-only validation matters because GetUploadProperties reads this value
            // with int.Parse; a blank or non-numeric value would throw there and end the upload
            // with an error result.
            upload_settings.AddTextSetting(
                PARAM_ID_CLIENT_ATTRIBUTE,
                "Client Attribute",
                "The WorkSite Client Attribute. Default is 1",
                TextBoxValidations.VALIDATION_NUMERIC_ONLY, 
                "1"
            );

            upload_settings.AddTextSetting(
                PARAM_ID_MATTER_ATTRIBUTE,
                "Matter Attribute",
                "The WorkSite Matter Attribute. Default is 2",
                TextBoxValidations.VALIDATION_NUMERIC_ONLY, 
                "2"
            );

            // Stored as a checked state and read back through Checked when the settings object is
            // built.
            upload_settings.AddCheckBoxSetting(
                PARAM_ID_CREATE_MISSING_FOLDERS,
                "Create Missing Folders",
                "Check this option to automatically create missing sub folders, or leave unchecked to force the upload to fail when a sub folder is missing",
                "true",
                "false",
                false
            );

            return true;
        }

        /// <summary>
        /// Publishes the fixed field list; nothing is awaited, so it completes synchronously and
        /// always returns Ok.
        /// </summary>
        public async Task<ActionResult> GetBuiltinUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSetDefinition upload_field_set,
            CancellationToken cancellation_token)
        {
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES;
            // Lets users enter names not listed below; GetUploadProperties sends such names on as
            // additional properties, keyed by the name as typed.
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            upload_field_set.AddField(FIELD_NAME_DESCRIPTION, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_AUTHOR, "", false, STRING_FIELD_TYPES);
            // Class is the only system field given a default value, "DOC", and a true third
            // argument.
            upload_field_set.AddField(FIELD_NAME_CLASS, "DOC", true, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_COMMENTS, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_DATABASE, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_DECLARE_AS_RECORD, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_FOLDER, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_LOCATION, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_OPERATOR, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_POPULATE_CLIENT_USING_MATTER, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_PRIVATE_SEARCH_FOLDER, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_PUBLIC_SEARCH_FOLDER, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SECURITY_DEFAULT_VISIBILITY, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SECURITY_INHERITED, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SECURITY_USER_ACL, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SECURITY_GROUP_ACL, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SHAREDAS, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SUBCLASS, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_SUB_FOLDER, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_DESCRIPTION, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_NAME, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT, "", false, STRING_FIELD_TYPES);
            upload_field_set.AddField(FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT, "", false, STRING_FIELD_TYPES);

            // Adds Custom1 through Custom30, each allowing all custom types, in a form matched by
            // the custom-name pattern in GetUploadProperties.
            for(int i = 1; i <= MAX_WORKSITE_CUSTOM_FIELDS; i++)
            {
                upload_field_set.AddField(CUSTOM_FIELD_PREFIX + i.ToString(), "", false, CUSTOM_FIELD_TYPES);
            }

            return new ActionResult(StatusCodes.Ok);
        }

        /// <summary>
        /// Adds no custom fields and reports Ok.
        /// </summary>
        public async Task<ActionResult> GetCustomUploadFieldsAsync(
            IContext context,
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings,
            IFieldSet current_field_set,
            ICustomFields custom_fields,
            CancellationToken cancellation_token)
        {
            return new ActionResult(StatusCodes.Ok);
        }

        /// <summary>
        /// Uploads one file and, on success, adds its new document id as an informational
        /// reference.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(
            IContext context, 
            ISettings connection_settings,
            ClientAuthorisation client_authorisation,
            ISettings upload_settings, 
            IFieldSet upload_field_set,
            string document_path,
            string index_file_path,
            IDocumentReferenceCollection document_references,
            CancellationToken cancellation_token)
        {
            try
            {

                // A non-Ok status returns at once with the connector's message, before the
                // connection is used or disposed.
                var connection_status = _connector.CreateConnection(
                    context,
                    connection_settings,
                    out IPooledConnection pooled_connection,
                    out String connection_status_message);

                if (connection_status != StatusCodes.Ok)
                {
                    return new ActionResult(connection_status, connection_status_message);
                }

                // Disposes the pooled connection on every exit from this block, including the
                // returns inside it and exceptions.
                using (pooled_connection)
                {
                    var field_collection = upload_field_set.Fields;

                    // Any exception while building properties, such as an unparseable attribute
                    // number or document id, lands in the catch below.
                    var documentProperties = GetUploadProperties(context.Logger, upload_settings, field_collection);

                    // Use the default Connector Database parameter, if the database isn't specified within the upload parameters
                    if(string.IsNullOrWhiteSpace(documentProperties.Database))
                    {
                        context.Logger.LogInformation($"Database upload field is blank, using Database connection setting instead");
                        // An explicit Database field wins; the connection's database is only a
                        // fallback when that field is missing or whitespace.
                        documentProperties.Database = pooled_connection.Parameters.Database;
                    }

                    int document_id = 0;
                    // The instance fills document_id through ref on success and the failure
                    // message through out, reusing the connection message variable for it.
                    if (pooled_connection.Instance.UploadDocument(document_path, documentProperties, ref document_id, out connection_status_message))
                    {
                        context.Logger.LogDebug($"Adding document reference: DocumentId={document_id}");
                        // The same id string fills the reference's three value slots, e.g. 4521
                        // becomes "4521" in each.
                        document_references.Add("DOCID", "Document ID", document_id.ToString(), document_id.ToString(), document_id.ToString(), DocumentReferenceTypes.Informational);
                        return new ActionResult(StatusCodes.Ok);
                    }

                    // Upload failed without throwing; the message comes from UploadDocument.
                    return new ActionResult(StatusCodes.Error, connection_status_message);
                }
            }
            catch (Exception ex)
            {
                // Logs the full exception text as a warning while the result carries only the
                // message.
                context.Logger.LogWarning(ex, ex.ToString());
                return new ActionResult(StatusCodes.Error, $"UploadDocumentAsync Ex: {ex.Message}");
            }
        }

        #endregion

        #region -- Private Methods --

        /// <summary>
        /// Builds the upload settings from the three upload settings plus every mapped field with a
        /// non-empty value.
        /// </summary>
        private UploadDocumentSettings GetUploadProperties(
            ILogger context,
            ISettings upload_settings,
            IEnumerable<ITargetField> upload_fields)
        {
            var settings = new UploadDocumentSettings();
            // int.Parse throws on a blank or non-numeric setting; the exception reaches the catch
            // in UploadDocumentAsync.
            settings.ClientAttributeNumber = int.Parse(upload_settings[PARAM_ID_CLIENT_ATTRIBUTE].Value);
            settings.MatterAttributeNumber = int.Parse(upload_settings[PARAM_ID_MATTER_ATTRIBUTE].Value);
            settings.CreateMissingFolders = upload_settings[PARAM_ID_CREATE_MISSING_FOLDERS].Checked;
            settings.SystemAttributes = new DocumentSystemAttributes();
            settings.SecuritySettings = new DocumentSecuritySettings();
            settings.CustomAttributes = new List<CustomAttributeValue>();
            settings.AdditionalProperties = new List<AdditionalPropertyValue>();

            // Fields are applied in enumeration order, so when several parent fields are filled,
            // such as Folder and then Workspace By Name, the last one sets ParentMode and
            // ParentValue.
            foreach (var upload_property in upload_fields)
            {
                var field_value = upload_property.Value;
                // Null or empty values are skipped entirely, so an empty custom or arbitrary field
                // is never sent and an empty system field leaves its default untouched.
                if (!string.IsNullOrEmpty(field_value))
                {
                    switch (upload_property.Name)
                    {
                        // Each matched system field ends with continue, which skips the custom and
                        // additional-property handling after the switch; SharedAs is accepted but
                        // sets nothing.
                        case FIELD_NAME_SHAREDAS:
                            continue;
                        case FIELD_NAME_DESCRIPTION:
                            settings.SystemAttributes.Description = field_value;
                            continue;
                        case FIELD_NAME_AUTHOR:
                            // The flag and the raw value are both kept; a value such as
                            // "INHERIT_FROM_FOLDER" sets the flag and is also stored as the value.
                            settings.SystemAttributes.Author.InheritFromFolder = ShouldInheritValueFromFolder(field_value);
                            settings.SystemAttributes.Author.Value = field_value;
                            continue;
                        case FIELD_NAME_CLASS:
                            settings.SystemAttributes.Class.InheritFromFolder = ShouldInheritValueFromFolder(field_value);
                            settings.SystemAttributes.Class.Value = field_value;
                            continue;
                        case FIELD_NAME_COMMENTS:
                            settings.SystemAttributes.Comment = upload_property.Value;
                            continue;
                        case FIELD_NAME_DATABASE:
                            // Setting this here prevents UploadDocumentAsync from substituting the
                            // connection's database.
                            settings.Database = upload_property.Value;
                            continue;
                        case FIELD_NAME_DECLARE_AS_RECORD:
                            settings.SystemAttributes.DeclareAsRecord = upload_property.Value.ConvertToBoolean();
                            continue;
                        case FIELD_NAME_FOLDER:
                            // Empty segments are kept, so "123 ||  || Sub B" yields an empty sub
                            // folder name between the id and "Sub B".
                            var folder_parameters = field_value.Split(new[] { FOLDER_DELIMITER }, StringSplitOptions.None) ?? Array.Empty<string>();
                            settings.ParentMode = ParentSelectionMode.FolderByID;
                            // The first segment is the folder id; a value without the delimiter
                            // gives that id and no additional folders.
                            settings.ParentValue = folder_parameters.FirstOrDefault();
                            settings.AdditionalFolders = folder_parameters.Skip(1);
                            continue;
                        case FIELD_NAME_LOCATION:
                            settings.SystemAttributes.Location = upload_property.Value;
                            continue;
                        case FIELD_NAME_OPERATOR:
                            settings.SystemAttributes.Operator.InheritFromFolder = ShouldInheritValueFromFolder(field_value);
                            settings.SystemAttributes.Operator.Value = field_value;
                            continue;
                        case FIELD_NAME_POPULATE_CLIENT_USING_MATTER:
                            settings.PopulateClientUsingMatter = upload_property.Value;
                            continue;
                        case FIELD_NAME_PRIVATE_SEARCH_FOLDER:
                            settings.ParentMode = ParentSelectionMode.PrivateSearchFolder;
                            settings.ParentValue = field_value;
                            continue;
                        case FIELD_NAME_PUBLIC_SEARCH_FOLDER:
                            settings.ParentMode = ParentSelectionMode.PublicSearchFolder;
                            settings.ParentValue = field_value;
                            continue;
                        case FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION:
                            settings.ParentMode = ParentSelectionMode.DocumentNewVersion;
                            settings.ParentValue = field_value;
                            continue;
                        case FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION:
                            settings.ParentMode = ParentSelectionMode.DocumentReplaceVersion;
                            settings.ParentValue = field_value;
                            continue;
                        case FIELD_NAME_SECURITY_DEFAULT_VISIBILITY:
                            settings.SecuritySettings.DefaultVisibility = upload_property.Value;
                            continue;
                        case FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS:
                            settings.SecuritySettings.IncludeExternalMembers = field_value.ConvertToBoolean();
                            continue;
                        case FIELD_NAME_SECURITY_INHERITED:
                            settings.SecuritySettings.Inherited = field_value.ConvertToBoolean();
                            continue;
                        case FIELD_NAME_SECURITY_USER_ACL:
                            settings.SecuritySettings.UserACLs = upload_property.Value;
                            continue;
                        case FIELD_NAME_SECURITY_GROUP_ACL:
                            settings.SecuritySettings.GroupACLs = upload_property.Value;
                            continue;
                        case FIELD_NAME_SUBCLASS:
                            settings.SystemAttributes.SubClass.InheritFromFolder = ShouldInheritValueFromFolder(field_value);
                            settings.SystemAttributes.SubClass.Value = field_value;
                            continue;
                        case FIELD_NAME_SUB_FOLDER:
                            settings.Subfolder = upload_property.Value;
                            continue;
                        case FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY:
                            settings.ParentMode = ParentSelectionMode.WorkspaceByCustomProperty;
                            settings.ParentValue = upload_property.Value;
                            continue;
                        case FIELD_NAME_WORKSPACE_BY_DESCRIPTION:
                            settings.ParentMode = ParentSelectionMode.WorkspaceByDescription;
                            settings.ParentValue = upload_property.Value;
                            continue;
                        case FIELD_NAME_WORKSPACE_BY_NAME:
                            settings.ParentMode = ParentSelectionMode.WorkspaceByName;
                            settings.ParentValue = upload_property.Value;
                            continue;
                        case FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT:
                            // An unparseable value throws instead of being ignored, which fails
                            // the whole upload through the catch in UploadDocumentAsync.
                            if (!WorkSiteClient.TryParseDocumentId(context, field_value, out var copy_profile_document_number, out var _))
                            {
                                throw new Exception($"Unable to extract document number from field '{FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT}', Value = '{field_value}'");
                            }
                            settings.CopyProfileFromDocument = copy_profile_document_number;
                            continue;
                        case FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT:
                            if (!WorkSiteClient.TryParseDocumentId(context, field_value, out var copy_security_document_number, out var _))
                            {
                                throw new Exception($"Unable to extract document number from field '{FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT}', Value = '{field_value}'");
                            }
                            settings.CopySecurityFromDocument = copy_security_document_number;
                            continue;
                    }

                    // Matches "Custom" plus one or two digits in any letter case, so "custom7" is
                    // treated like Custom7; names that do not match fall to the else branch.
                    if (Regex.IsMatch(upload_property.Name, "^Custom[0-9]{1,2}$", RegexOptions.IgnoreCase))
                    {
                        var custom_field = new CustomAttributeValue();
                        // Takes the digits after the prefix length, e.g. "Custom07" gives 7; this
                        // works for any casing because only the prefix length is used.
                        custom_field.Number = int.Parse(upload_property.Name.Substring(CUSTOM_FIELD_PREFIX.Length));
                        // The value is converted according to the type the user selected for this
                        // field.
                        custom_field.Value = ConvertUploadFieldValue(upload_property); ;
                        settings.CustomAttributes.Add(custom_field);
                    }
                    else // all other properties are attempted to be added based on the upload property name
                    {
                        // Unrecognised names are passed through unchanged as name/value pairs,
                        // converted by selected type like custom fields.
                        var additional_property = new AdditionalPropertyValue();
                        additional_property.Name = upload_property.Name;
                        additional_property.Value = ConvertUploadFieldValue(upload_property); ;
                        settings.AdditionalProperties.Add(additional_property);
                    }
                }
            }

            return settings;
        }

        /// <summary>
        /// True when the value begins with the marker in any case under current-culture comparison,
        /// e.g. "inherit_from_folder" or "INHERIT_FROM_FOLDER:x"; null or whitespace gives false.
        /// </summary>
        private static bool ShouldInheritValueFromFolder(string value_to_test) => 
            !string.IsNullOrWhiteSpace(value_to_test) && value_to_test.StartsWith("INHERIT_FROM_FOLDER", StringComparison.CurrentCultureIgnoreCase);

        /// <summary>
        /// Chooses the conversion by the selected type name; String and any unlisted type return
        /// the raw string.
        /// </summary>
        private static Object ConvertUploadFieldValue(ITargetField upload_field)
        {
            switch (upload_field.SelectedType)
            {
                case FIELD_TYPE_BOOLEAN:
                    return upload_field.Value.ConvertToBoolean();
                case FIELD_TYPE_CURRENCY:
                    return ConvertCurrencyString(upload_field.Value);
                case FIELD_TYPE_DATE:
                    return upload_field.Value.ConvertToDate();
                case FIELD_TYPE_NUMBER:
                    // Number values go through integer conversion, so the result is an integer,
                    // not a decimal.
                    return upload_field.Value.ConvertToInteger();
                default:
                    return upload_field.Value;
            }
        }

        /// <summary>
        /// Strips every character except digits, dots and minus signs before parsing, so
        /// "$1,234.50" becomes "1234.50" and then 1234.50m; a value with no digits, such as "USD",
        /// leaves an empty string and decimal.Parse throws.
        /// </summary>
        private static decimal ConvertCurrencyString(string input_value) => 
            decimal.Parse(Regex.Replace(input_value, @"[^\d\.-]", ""));

        #endregion
 
    }
}
