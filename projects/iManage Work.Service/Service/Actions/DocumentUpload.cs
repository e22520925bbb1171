/*
 * Implements a connector upload action: it declares the settings and fields a user configures,
 * then turns those values into a document profile and sends the file to the document server over
 * its REST client. UploadDocumentAsync parses settings, fields and modifiers in that order, builds
 * a REST client, and takes one of three paths. A new-version parent document id means revise, a
 * replace parent document id means replace, and otherwise it resolves a target folder and creates
 * a new document. Profile values are taken literally, copied from another document, or inherited
 * from the parent folder when a field's value starts with INHERIT_FROM_FOLDER. The only instance
 * state is the connector used to build each client; everything else travels through parameters.
 */
using PriraTor.Connectors.iManageWork.Common;
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Extensions;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;
using PriraTor.Connectors.Shared.Core;
using PriraTor.iManageWork.RestApi;
using PriraTor.iManageWork.RestApi.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace PriraTor.Connectors.iManageWork.Service.Actions
{
    /// <summary>
    /// Upload action whose public members are the IUpload entry points; the private static helpers
    /// turn raw setting and field values into the typed objects the REST client expects.
    /// </summary>
    internal class DocumentUpload : IUpload
    {
        /// <summary>
        /// Custom slots are numbered from 1 up to this maximum; the field list, the profile copy
        /// loop and the folder inheritance loop all use indexes 1 to 30.
        /// </summary>
        private const string CUSTOM_FIELD_PREFIX = "Custom";
        private const int MAX_WORKSITE_CUSTOM_FIELDS = 30;

        /// <summary>
        /// Field names are both the labels registered in GetBuiltinUploadFieldsAsync and the keys
        /// LoadFields looks values up by, so renaming one changes the key every existing mapping
        /// must use.
        /// </summary>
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
        private const string FIELD_NAME_WORKSPACE_TAB = "Workspace Tab";
        private const string FIELD_NAME_TYPE = "Type";
        private const string FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY = "Workspace By Custom Property";
        private const string FIELD_NAME_WORKSPACE_BY_DESCRIPTION = "Workspace By Description";
        private const string FIELD_NAME_WORKSPACE_BY_NAME = "Workspace By Name";
        private const string FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT = "Copy Profile From Document";
        private const string FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT = "Copy Security From Document";

        // Field types
        private const string FIELD_TYPE_STRING = "String";
        private const string FIELD_TYPE_BOOLEAN = "Boolean";
        private const string FIELD_TYPE_CURRENCY = "Currency";
        private const string FIELD_TYPE_DATE = "Date";
        private const string FIELD_TYPE_NUMBER = "Number";

        /// <summary>
        /// Setting ids registered in SettingDefinitions and read back in LoadSettings; the defaults
        /// 1, 2 and 200 appear in both places and must be kept in step.
        /// </summary>
        private const string PARAM_ID_CLIENT_ATTRIBUTE = "ClientAttribute";
        private const string PARAM_ID_MATTER_ATTRIBUTE = "MatterAttribute";
        private const string PARAM_ID_CREATE_MISSING_FOLDERS = "CreateMissingFolders";
        private const string PARAM_UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD = "BypassDocumentUpload";
        private const string AUTO_SEARCH = "AutoSearch";
        private const string MAX_RESULTS = "MaxResults";
        private const string SUPERVISED_IMPORT_MODE = "SupervisedImportMode";

        /// <summary>
        /// Used only to create a fresh REST client for each upload call.
        /// </summary>
        private readonly Connector _connector;

        /// <summary>
        /// Built-in fields are limited to String, while Custom fields and arbitrarily named fields
        /// may pick any type in CUSTOM_FIELD_TYPES, which ConvertUploadFieldValue then applies to
        /// the value.
        /// </summary>
        private static readonly string[] STRING_FIELD_TYPES = new[] { FIELD_TYPE_STRING };
        private static readonly string[] CUSTOM_FIELD_TYPES = new[] { FIELD_TYPE_STRING, FIELD_TYPE_BOOLEAN, FIELD_TYPE_CURRENCY, FIELD_TYPE_DATE, FIELD_TYPE_NUMBER };

        public DocumentUpload(Connector connector)
        {
            _connector = connector;
        }

        /// <summary>
        /// Registers the action's settings with their ids, labels, validation and defaults; nothing
        /// here depends on the context, and it always reports true.
        /// </summary>
        public bool SettingDefinitions(IContext context, ISettings upload_settings)
        {
            upload_settings.AddTextSetting(PARAM_ID_CLIENT_ATTRIBUTE, "Client Attribute", "The WorkSite Client Attribute. Default is 1",
                Sdk.Service.TextBoxValidations.Numeric, "1");

            upload_settings.AddTextSetting(PARAM_ID_MATTER_ATTRIBUTE, "Matter Attribute", "The WorkSite Matter Attribute. Default is 2",
                Sdk.Service.TextBoxValidations.Numeric, "2");

            upload_settings.AddCheckBoxSetting(PARAM_ID_CREATE_MISSING_FOLDERS, "Create Missing Folders",
                "Check this option to automatically create missing sub folders, or leave unchecked to force the upload to fail when a sub folder is missing",
                "true", "false", false);

            upload_settings.AddCheckBoxSetting(PARAM_UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD, "Bypass Document Upload",
                "Set this option to not upload the document. This option is intended " +
                "for chaining together Uploads for creating sub folders", "true", "false", false);

            // Auto Search is the only check box that defaults to checked; LoadSettings reads it
            // into DocumentUploadSettings, which is passed on to the folder options builder.
            upload_settings.AddCheckBoxSetting(AUTO_SEARCH, "Auto Search", "Check this option to automatically run a search when this field is browsed", "true", "false", true);

            upload_settings.AddTextSetting(MAX_RESULTS, "Max Results", "Specify the maximum number of results that search can return", Sdk.Service.TextBoxValidations.Numeric, "200");

            upload_settings.AddCheckBoxSetting(SUPERVISED_IMPORT_MODE,
                "Supervised Import Mode",
                "Upload document to folder in supervised import mode. Allows readonly properties such as Operator to be overriden. The authenticated user must have NRTADMIN access permission to use this feature.",
                "true", "false", false);

            return true;
        }

        /// <summary>
        /// Declares the field set: every built-in field is optional, Class defaults to DOC, and
        /// Custom1 to Custom30 follow; the work is synchronous, so a completed task is returned.
        /// </summary>
        public Task<ActionResult> GetBuiltinUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token)
        {
            // This list is the set of types offered for fields, including names the user types in
            // themselves.
            upload_field_set.AvailableFieldTypes = CUSTOM_FIELD_TYPES;

            // Users may add names beyond this list, but LoadFields reads only the fixed names, and
            // ParseCustomPropertyFields picks up only extra names shaped like Custom plus one or
            // two digits; any other extra field is ignored.
            upload_field_set.AllowArbitraryFieldNameEntry = true;

            // Worksite Description
            upload_field_set.AddField(FIELD_NAME_DESCRIPTION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Author
            upload_field_set.AddField(FIELD_NAME_AUTHOR, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document Class
            upload_field_set.AddField(FIELD_NAME_CLASS, "DOC", true, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document comments
            upload_field_set.AddField(FIELD_NAME_COMMENTS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Database
            upload_field_set.AddField(FIELD_NAME_DATABASE, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Declaration as a Record
            upload_field_set.AddField(FIELD_NAME_DECLARE_AS_RECORD, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Folder
            upload_field_set.AddField(FIELD_NAME_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document Location
            upload_field_set.AddField(FIELD_NAME_LOCATION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document Operator
            upload_field_set.AddField(FIELD_NAME_OPERATOR, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Existing document to add a new version to
            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Existing document whose version is replaced
            upload_field_set.AddField(FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Populate Client Using Matter
            upload_field_set.AddField(FIELD_NAME_POPULATE_CLIENT_USING_MATTER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // The name of the user's search folder
            upload_field_set.AddField(FIELD_NAME_PRIVATE_SEARCH_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // The name of the shared search folder
            upload_field_set.AddField(FIELD_NAME_PUBLIC_SEARCH_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Default security visibility
            upload_field_set.AddField(FIELD_NAME_SECURITY_DEFAULT_VISIBILITY, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Determines whether to include external members
            upload_field_set.AddField(FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document security inherited. Defaults to 'true'
            upload_field_set.AddField(FIELD_NAME_SECURITY_INHERITED, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document security for users
            upload_field_set.AddField(FIELD_NAME_SECURITY_USER_ACL, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document security for groups
            upload_field_set.AddField(FIELD_NAME_SECURITY_GROUP_ACL, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite document Shared As field
            upload_field_set.AddField(FIELD_NAME_SHAREDAS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document Subclass
            upload_field_set.AddField(FIELD_NAME_SUBCLASS, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Sub Folder - A relative path based on style of 'Level2/Level3'
            upload_field_set.AddField(FIELD_NAME_SUB_FOLDER, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Tab
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_TAB, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite Document Type
            upload_field_set.AddField(FIELD_NAME_TYPE, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Workspace lookup by custom property
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Workspace lookup by description
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_DESCRIPTION, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Workspace lookup by name
            upload_field_set.AddField(FIELD_NAME_WORKSPACE_BY_NAME, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Document to copy the profile from
            upload_field_set.AddField(FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Document to copy the security from
            upload_field_set.AddField(FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT, "", false, STRING_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);

            // Worksite custom fields Custom1 to Custom30
            foreach (var count in Enumerable.Range(1, MAX_WORKSITE_CUSTOM_FIELDS))
            {
                // Each custom slot defaults to String but may be switched to Boolean, Currency,
                // Date or Number.
                upload_field_set.AddField(CUSTOM_FIELD_PREFIX + count, "", false, CUSTOM_FIELD_TYPES, FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None);
            }

            return Task.FromResult(new ActionResult(Sdk.Service.StatusCodes.Success, (string?)null));
        }

        /// <summary>
        /// Adds no dynamic fields and always reports success.
        /// </summary>
        public Task<ActionResult> GetCustomUploadFieldsAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token)
        {
            return Task.FromResult(new ActionResult(Sdk.Service.StatusCodes.Success, (string?)null));
        }

        /// <summary>
        /// Runs one upload: parse inputs, create the client, resolve a folder for new documents,
        /// honour the bypass setting, then create, revise or replace and record the resulting
        /// document id as the primary reference. API failures keep their mapped status and every
        /// message; any other exception becomes a generic Error.
        /// </summary>
        public async Task<ActionResult> UploadDocumentAsync(IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token)
        {
            try
            {
                // Modifiers combine parsed settings and parsed fields, so both must be loaded
                // before LoadUploadModifiers runs.
                var upload_settings_parsed = LoadSettings(upload_settings);

                var upload_fields_parsed = LoadFields(upload_field_set);

                var upload_modifiers_parsed = LoadUploadModifiers(upload_settings_parsed, upload_fields_parsed);

                // If both parent ids are set, revise wins because it is tested first below; either
                // flag skips folder resolution.
                var document_replace = !String.IsNullOrEmpty(upload_modifiers_parsed.DocumentForReplacement);
                var document_revise = !String.IsNullOrEmpty(upload_modifiers_parsed.DocumentForIncrement);

                // Stays null on the revise and replace paths, which work from an existing document
                // id rather than a folder.
                IShortcut? folder_info = null;

                // The Database field value is passed to client creation; any non-success status
                // ends the upload with the connector's error message.
                var status_code = _connector.CreateClient(context, connection_settings, client_authorisation,
                    out IRestClient rest_client, out string error_message, 0, upload_fields_parsed.Database);

                if (status_code != Sdk.Service.StatusCodes.Success)
                    return new ActionResult(status_code, error_message);

                // Only a brand-new document needs a target folder; the folder options are built
                // from both the settings and the fields.
                if (!document_revise && !document_replace)
                {
                    // Get the Folder where we will upload the document
                    var folder_builder = new UploadFolderOptionsBuilder(context.Logger);

                    var options = folder_builder.BuildFromFields(upload_settings_parsed, upload_fields_parsed);

                    var p = new UploadFolderResolver(context.Logger, rest_client);

                    var response = await p.ResolveAsync(options).ConfigureAwait(false);

                    // A null document_parents is how the resolver reports failure, so its error
                    // message is returned as an Error result.
                    if (response.document_parents == null)
                        return new ActionResult(Sdk.Service.StatusCodes.Error, response.error_message);

                    folder_info = response.document_parents.Folder;
                }

                // The bypass check comes after folder resolution, so a bypassed run still resolves
                // the folder and then returns success without opening or sending the file; on the
                // revise and replace paths it does nothing at all.
                if (upload_settings_parsed.BypassDocumentUpload)
                {
                    context.Logger.LogInformation("Ignore Document mode detected. Exiting upload");

                    return new ActionResult(Sdk.Service.StatusCodes.Success, (string?)null);
                }

                // The upload file is disposed when this block exits, after the REST call has
                // finished with it.
                using (var upload_file = UploadDocumentManager.GetUploadFile(context, document_path))
                {
                    Document document;
                    
                    if (document_revise)
                    {
                        document = await ReviseDocumentAsync(context.Logger, rest_client, upload_fields_parsed, upload_modifiers_parsed, upload_file).ConfigureAwait(false);
                    }
                    else if (document_replace)
                    {
                        document = await ReplaceDocumentAsync(rest_client, upload_modifiers_parsed, upload_file).ConfigureAwait(false);
                    }
                    else
                    {
                        // Reaching this branch means neither parent id was set, so folder_info was
                        // assigned by the folder resolution above.
                        document = await CreateDocumentAsync(context.Logger, rest_client, upload_fields_parsed, upload_modifiers_parsed, upload_file, folder_info!).ConfigureAwait(false);
                    }

                    context.Logger.LogDebug("Adding document reference: DocumentId=" + document.Id);

                    // The same document id fills the reference's value columns and is marked as
                    // the primary reference.
                    document_references.Add("DOCID", "Document ID", document.Id, document.Id, document.Id, DocumentReferenceTypes.Primary);

                    return new ActionResult(Sdk.Service.StatusCodes.Success, (string?)null);
                }
            }
            catch (ApiException ex)
            {
                // API failures log the full exception, then gather the main message plus each
                // additional message so the caller sees all of them; the status code comes from
                // the exception through GetServiceStatusCode.
                context.Logger.LogWarning(ex, ex.ToString());

                var error_messages = new List<string> { ex.Message };

                foreach (var message in ex.AdditionalMessages)
                {
                    context.Logger.LogWarning(message);
                    error_messages.Add(message);
                }

                return new ActionResult(ApiExceptionExtensions.GetServiceStatusCode(ex), error_messages);
            }
            catch (Exception ex)
            {
                // Any other exception, such as a conversion error from a typed custom field or a
                // duplicate custom number, is reported as a plain Error with the message prefixed.
                context.Logger.LogWarning(ex, ex.ToString());

                return new ActionResult(Sdk.Service.StatusCodes.Error, "UploadDocumentAsync Ex: " + ex.Message);
            }
        }

        /// <summary>
        /// Builds the profile in three layers, each able to overwrite the last: literal field
        /// values, then values copied from another document, then values inherited from the folder.
        /// For example, Author set to INHERIT_FROM_FOLDER with a copy source starts null, takes the
        /// source's author, then ends with the folder's author. Name, Database, DefaultSecurity and
        /// Type are never overwritten by the copy or inherit steps.
        /// </summary>
        private async Task<DocumentProfile> CreateDocumentProfileRequestAsync(ILogger logger, IRestClient client, DocumentUploadFields fields, UploadDocumentModifiers modifiers, string? parent_folder_id)
        {
            var document_profile = CreateDocumentProfileRequestCore(fields);

            var inherit_metadata = LoadUploadInheritFlags(fields);

            // A blank Database is only logged; the profile keeps the blank value, and the message
            // records that the client's database setting applies instead.
            if (string.IsNullOrWhiteSpace(document_profile.Database))
            {
                logger.LogInformation("Database upload field is blank, using Database client setting instead");
            }

            // Copy Document Profile
            if (!string.IsNullOrEmpty(modifiers.CopyProfileFromDocument))
            {
                // The source document is fetched in full, and its class, subclass, author,
                // comment, location, operator and all custom slots replace whatever the fields
                // supplied.
                var background_profile = (await client.GetDocumentAsync(modifiers.CopyProfileFromDocument!).ConfigureAwait(false)).Data;

                document_profile.Class = background_profile.Class;
                document_profile.SubClass = background_profile.SubClass;
                document_profile.Author = background_profile.Author;

                document_profile.Comment = background_profile.Comment;

                document_profile.Location = background_profile.Location;

                document_profile.Operator = background_profile.Operator;

                // Every slot from 1 to 30 is copied, so a custom value typed into the upload is
                // replaced even when the source document's slot is empty.
                foreach (var count in Enumerable.Range(1, MAX_WORKSITE_CUSTOM_FIELDS))
                {
                    document_profile.Customs[count] = background_profile.Customs[count];
                }
            }

            // The parent folder is fetched only when at least one field asked to inherit. In
            // revise mode no folder id is passed in, so the first folder the existing document is
            // filed in is used.
            if (UploadDocumentManager.IsInheritMetadataSet(inherit_metadata))
            {
                // Inherit document profile from parent folder
                parent_folder_id ??= (await client.GetDocumentFoldersAsync(modifiers.DocumentForIncrement!).ConfigureAwait(false)).Data.First().Id;

                // Inheritance reads from this one folder: the new document's target folder, or the
                // existing document's first folder when revising.
                var folder = (await client.GetFolderAsync(parent_folder_id).ConfigureAwait(false)).Data;

                if (inherit_metadata.Author)
                {
                    // With no folder profile, an inherited author, class or subclass ends up null.
                    document_profile.Author = folder.Profile?.Author;
                }

                if (inherit_metadata.Class)
                {
                    document_profile.Class = folder.Profile?.Class;
                }

                if (inherit_metadata.Operator)
                {
                    // Operator is taken from the folder's owner rather than from its profile, so
                    // it is set even when the profile is missing.
                    document_profile.Operator = folder.Owner;
                }

                if (inherit_metadata.SubClass)
                {
                    document_profile.SubClass = folder.Profile?.SubClass;
                }

                // Without a folder profile, custom slots flagged for inheritance keep whatever the
                // earlier layers left, which is null unless a copy source filled them.
                if (folder.Profile != null)
                {
                    foreach (var count in Enumerable.Range(1, MAX_WORKSITE_CUSTOM_FIELDS))
                    {
                        if (inherit_metadata.Customs[count])
                        {
                            document_profile.Customs[count] = folder.Profile.Customs[count];
                        }
                    }
                }
            }

            return document_profile;
        }

        /// <summary>
        /// Assembles trustee lists: the parent's security is included only when Security Inherited
        /// is true, which LoadFields makes the default, and the copy source and any parsed user and
        /// group ACLs are passed on unchanged for the builder to merge.
        /// </summary>
        private async Task<DocumentSecurityTrustees> BuildDocumentSecurityTrustees(ILogger logger, IRestClient client, DocumentUploadFields fields, IShortcut? parent)
        {
            var options = new DocumentSecurityBuilderOptions
            {
                InheritFromParent = fields.SecurityInherited ? parent : null,
                CopyFromDocument = fields.CopySecurityFromDocument,
                AppendGroupTrustees = fields.SecurityGroupAcls,
                AppendUserTrustees = fields.SecurityUserAcls
            };

            var builder = new DocumentSecurityBuilder(logger, client, options);

            return await builder.BuildAsync(CancellationToken.None);
        }

        /// <summary>
        /// Creates a new document in the resolved folder; the folder id is passed so that
        /// inheritance reads this folder, and security is built against the same container before
        /// the call is sent either as a supervised import or as a normal create.
        /// </summary>
        private async Task<Document> CreateDocumentAsync(ILogger logger, IRestClient client, DocumentUploadFields fields, UploadDocumentModifiers modifiers, RestFile upload_file, IShortcut parent_container)
        {
            var document_profile = await CreateDocumentProfileRequestAsync(logger, client, fields, modifiers, parent_container.Id).ConfigureAwait(false);

            var security_builder = await BuildDocumentSecurityTrustees(logger, client, fields, parent_container).ConfigureAwait(false);

            if (modifiers.SupervisedImportMode)
            {
                // A single local timestamp is reused for the create date, the edit date and the
                // history entry, so all three match exactly.
                var now = DateTime.Now;
                // The final operator, whether literal, copied or inherited, also becomes the last
                // user and the history user.
                var edit_user = document_profile.Operator;
                
                document_profile.CreateDate = now;
                document_profile.EditDate = now;
                document_profile.LastUser = edit_user;

                var supervised_import = new SupervisedImport
                {
                    SupervisedImportType = SupervisedImportTypes.NewDocument,
                    DocumentProfile = document_profile,
                    GroupTrustees = security_builder.GroupTrustees?.ToArray(),
                    UserTrustees = security_builder.UserTrustees?.ToArray(),
                    WarningsForRequiredAndDisabledFields = true,
                    SupervisedHistory = new[]
                    {
                        new SupervisedHistory
                        {
                            // The history entry's values are fixed literals attached to every
                            // supervised import.
                            Activity = "new_version",
                            ActivityCode = 6,
                            ActivityDate = now,
                            ApplicationName = "PriraTor",
                            Comments = "Imported from PriraTor in supervised mode",
                            Duration = 0,
                            User = edit_user
                        }
                    }
                };

                // New documents pass true for the last argument here; the revise and replace paths
                // pass false.
                UploadDocumentManager.SetUploadSettingsProfileFile(supervised_import, upload_file, true);

                // The supervised import is sent to the same parent container that the profile and
                // security were built from.
                return (await client.SupervisedImportAsync(parent_container.Id, supervised_import, upload_file, CancellationToken.None).ConfigureAwait(false)).Data;
            }
            else
            {
                // The normal create carries the same profile and trustees without the supervised
                // timestamps or history.
                var upload_document_settings = new UploadDocument
                {
                    DocumentProfile = document_profile,
                    GroupTrustees = security_builder.GroupTrustees?.ToArray(),
                    UserTrustees = security_builder.UserTrustees?.ToArray(),
                    WarningsForRequiredAndDisabledFields = true
                };

                UploadDocumentManager.SetUploadSettingsProfileFile(upload_document_settings, upload_file, true);

                return (await client.CreateDocumentAsync(parent_container.Id, upload_document_settings, upload_file, CancellationToken.None).ConfigureAwait(false)).Data;
            }
        }

        /// <summary>
        /// Adds a version to the document named by the new-version field; the null folder id makes
        /// any inheritance read that document's first folder, and no security trustees are sent.
        /// </summary>
        private async Task<Document> ReviseDocumentAsync(ILogger logger, IRestClient client, DocumentUploadFields fields, UploadDocumentModifiers modifiers, RestFile upload_file)
        {
            var document_profile = await CreateDocumentProfileRequestAsync(logger, client, fields, modifiers, null).ConfigureAwait(false);

            var upload_document_settings = new UploadDocument
            {
                DocumentProfile = document_profile,
                WarningsForRequiredAndDisabledFields = true
            };

            UploadDocumentManager.SetUploadSettingsProfileFile(upload_document_settings, upload_file, false);

            return (await client.ReviseDocumentAsync(modifiers.DocumentForIncrement!, upload_document_settings, upload_file, CancellationToken.None).ConfigureAwait(false)).Data;
        }

        /// <summary>
        /// Replaces the named document's version with the file using an empty profile, so none of
        /// the field values are applied on this path.
        /// </summary>
        private async Task<Document> ReplaceDocumentAsync(IRestClient client, UploadDocumentModifiers modifiers, RestFile upload_file)
        {
            var upload_document_settings = new UploadDocument
            {
                DocumentProfile = new DocumentProfile()
            };

            UploadDocumentManager.SetUploadSettingsProfileFile(upload_document_settings, upload_file, false);

            return (await client.ReplaceDocumentAsync(modifiers.DocumentForReplacement!, upload_document_settings, upload_file, CancellationToken.None).ConfigureAwait(false)).Data;
        }

        /// <summary>
        /// Looks the field up by name and turns an empty value into the default; for example, a
        /// blank Security Inherited yields "True", while fields with no default yield null.
        /// </summary>
        private static string? GetFieldValue(IFieldSet upload_fieldset, string field_name, string? default_value = null)
        {
            var value = upload_fieldset.Fields[field_name].Value;

            if (string.IsNullOrEmpty(value))
                value = default_value;

            return value;
        }

        /// <summary>
        /// Keeps only digits, dots and minus signs before parsing, so "$1,234.50" becomes 1234.50
        /// and "(12)" becomes 12; input left empty after stripping, or with two dots, makes
        /// decimal.Parse throw.
        /// </summary>
        private static decimal ConvertCurrencyString(string input_value)
        {
            return decimal.Parse(Regex.Replace(input_value, @"[^\d\.-]", ""));
        }

        /// <summary>
        /// Converts a value according to the type the user chose and returns its string form; typed
        /// conversions run on every value, while String and any unrecognised type pass the text
        /// through, with empty text giving null.
        /// </summary>
        private static string? ConvertUploadFieldValue(ITargetField upload_field)
        {
            switch (upload_field.SelectedType)
            {
                case FIELD_TYPE_BOOLEAN:
                    return StringConverter.ConvertToBoolean(upload_field.Value).ToString();
                case FIELD_TYPE_CURRENCY:
                    return ConvertCurrencyString(upload_field.Value).ToString();
                case FIELD_TYPE_DATE:
                    return StringConverter.ConvertToDate(upload_field.Value).ToString();
                case FIELD_TYPE_NUMBER:
                    return StringConverter.ConvertToInteger(upload_field.Value).ToString();
                default:

                    if (!String.IsNullOrEmpty(upload_field.Value))
                    {
                        return upload_field.Value.ToString();
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Case-insensitive prefix test, so any value beginning with INHERIT_FROM_FOLDER counts as
        /// a request to inherit; null or whitespace never does.
        /// </summary>
        private static bool ShouldInheritValueFromFolder(string value_to_test) => !string.IsNullOrWhiteSpace(value_to_test) && value_to_test.StartsWith("INHERIT_FROM_FOLDER", StringComparison.CurrentCultureIgnoreCase);

        /// <summary>
        /// Reads each setting by id; the numeric settings fall back to 1, 2 and 200, the same
        /// defaults SettingDefinitions shows.
        /// </summary>
        private static DocumentUploadSettings LoadSettings(ISettings action_settings)
        {
            return new DocumentUploadSettings
            {
                AutoSearch = action_settings[AUTO_SEARCH].Checked,
                ClientAttribute = action_settings[PARAM_ID_CLIENT_ATTRIBUTE].ValueAsInt32(1),
                MatterAttribute = action_settings[PARAM_ID_MATTER_ATTRIBUTE].ValueAsInt32(2),
                MaxResults = action_settings[MAX_RESULTS].ValueAsInt32(200),
                CreateMissingFolders = action_settings[PARAM_ID_CREATE_MISSING_FOLDERS].Checked,
                BypassDocumentUpload = action_settings[PARAM_UPLOAD_PARAM_BYPASS_DOCUMENT_UPLOAD].Checked,
                SupervisedImportMode = action_settings[SUPERVISED_IMPORT_MODE].Checked
            };
        }

        /// <summary>
        /// Maps every named field through GetFieldValue, so blank values become null, except
        /// Security Inherited, which defaults to "True"; boolean, visibility and ACL fields are
        /// converted here, so their parsing happens before any REST call.
        /// </summary>
        private static DocumentUploadFields LoadFields(IFieldSet action_field_set)
        {
            return new DocumentUploadFields
            {
                Description = GetFieldValue(action_field_set, FIELD_NAME_DESCRIPTION),
                Author = GetFieldValue(action_field_set, FIELD_NAME_AUTHOR),
                Class = GetFieldValue(action_field_set, FIELD_NAME_CLASS),
                Comments = GetFieldValue(action_field_set, FIELD_NAME_COMMENTS),
                Database = GetFieldValue(action_field_set, FIELD_NAME_DATABASE),
                DeclareAsRecord = StringConverter.ConvertToBoolean(GetFieldValue(action_field_set, FIELD_NAME_DECLARE_AS_RECORD)),
                Folder = GetFieldValue(action_field_set, FIELD_NAME_FOLDER),
                Location = GetFieldValue(action_field_set, FIELD_NAME_LOCATION),
                Operator = GetFieldValue(action_field_set, FIELD_NAME_OPERATOR),
                PopulateClientUsingMatter = GetFieldValue(action_field_set, FIELD_NAME_POPULATE_CLIENT_USING_MATTER),
                PrivateSearchFolder = GetFieldValue(action_field_set, FIELD_NAME_PRIVATE_SEARCH_FOLDER),
                PublicSearchFolder = GetFieldValue(action_field_set, FIELD_NAME_PUBLIC_SEARCH_FOLDER),
                ParentDocumentNewVersion = GetFieldValue(action_field_set, FIELD_NAME_PARENT_DOCUMENT_NEW_VERSION),
                ParentDocumentReplaceVersion = GetFieldValue(action_field_set, FIELD_NAME_PARENT_DOCUMENT_REPLACE_VERSION),
                SecurityDefaultVisibility = DefaultSecurityParser.ParseOrNull(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_DEFAULT_VISIBILITY)),
                SecurityIncludeExternalMembers = StringConverter.ConvertToBoolean(GetFieldValue(action_field_set, FIELD_NAME_SECUIRTY_INCLUDE_EXTERNAL_MEMBERS)),
                SecurityInherited = StringConverter.ConvertToBoolean(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_INHERITED, "True")),
                SecurityUserAcls = SecurityAclsParser.ParseOrNull(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_USER_ACL)),
                SecurityGroupAcls = SecurityAclsParser.ParseOrNull(GetFieldValue(action_field_set, FIELD_NAME_SECURITY_GROUP_ACL)),
                SharedAs = GetFieldValue(action_field_set, FIELD_NAME_SHAREDAS),
                SubClass = GetFieldValue(action_field_set, FIELD_NAME_SUBCLASS),
                SubFolder = GetFieldValue(action_field_set, FIELD_NAME_SUB_FOLDER),
                WorkspaceTab = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_TAB),
                Type = GetFieldValue(action_field_set, FIELD_NAME_TYPE),
                WorkspaceByCustomProperty = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_BY_CUSTOM_PROPERTY),
                WorkspaceByDescription = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_BY_DESCRIPTION),
                WorkspaceByName = GetFieldValue(action_field_set, FIELD_NAME_WORKSPACE_BY_NAME),
                CopyProfileFromDocument = GetFieldValue(action_field_set, FIELD_NAME_COPY_PROFILE_FROM_DOCUMENT),
                CopySecurityFromDocument = GetFieldValue(action_field_set, FIELD_NAME_COPY_SECURITY_FROM_DOCUMENT),
                CustomProperties = ParseCustomPropertyFields(action_field_set)
            };
        }

        /// <summary>
        /// Scans every field, including user-added ones, for names like Custom7 in any letter case,
        /// skipping empty values; for example, Custom7 set to INHERIT_FROM_FOLDER gives entry 7
        /// marked to inherit, while a typed value is converted first. Two names that map to the
        /// same number, such as Custom5 and Custom05, make Add throw.
        /// </summary>
        private static IReadOnlyDictionary<int, CustomPropertyValue> ParseCustomPropertyFields(IFieldSet field_set)
        {
            var re = new Regex("^Custom(?<number>[0-9]{1,2})$", RegexOptions.IgnoreCase);
            Dictionary<int, CustomPropertyValue> rc = new Dictionary<int, CustomPropertyValue>();

            foreach (var upload_field in field_set.Fields)
            {
                if (String.IsNullOrEmpty(upload_field.Value))
                    continue;

                var match = re.Match(upload_field.Name);

                if (match.Success == false)
                    continue;

                // The pattern guarantees one or two digits, so int.Parse always succeeds and
                // leading zeros drop out.
                var property_number = int.Parse(match.Groups["number"].Value);

                // Inherit entries carry no value; the folder fills them in later in
                // CreateDocumentProfileRequestAsync.
                if (ShouldInheritValueFromFolder(upload_field.Value))
                {
                    rc.Add(property_number, new CustomPropertyValue
                    {
                        PropertyNumber = property_number,
                        InheritFromFolder = true,
                        Value = null
                    });
                }
                else
                {
                    rc.Add(property_number, new CustomPropertyValue
                    {
                        PropertyNumber = property_number,
                        InheritFromFolder = false,
                        Value = ConvertUploadFieldValue(upload_field)
                    });
                }
            }

            return rc;
        }

        /// <summary>
        /// Gathers the values that choose the upload path and behaviour: the parent document ids
        /// decide revise or replace, and the copy source drives profile copying.
        /// </summary>
        private static UploadDocumentModifiers LoadUploadModifiers(DocumentUploadSettings document_upload_settings, DocumentUploadFields document_upload_fields)
        {
            return new UploadDocumentModifiers
            {
                ClientAttributeNumber = document_upload_settings.ClientAttribute,
                MatterAttributeNumber = document_upload_settings.MatterAttribute,
                CreateMissingFolders = document_upload_settings.CreateMissingFolders,
                SupervisedImportMode = document_upload_settings.SupervisedImportMode,

                DeclareAsRecord = document_upload_fields.DeclareAsRecord,
                PopulateClientUsingMatter = document_upload_fields.PopulateClientUsingMatter,
                DocumentForIncrement = document_upload_fields.ParentDocumentNewVersion,
                DocumentForReplacement = document_upload_fields.ParentDocumentReplaceVersion,
                CopyProfileFromDocument = document_upload_fields.CopyProfileFromDocument
            };
        }

        /// <summary>
        /// Maps fields to profile properties (Description to Name, Comments to Comment); fields
        /// marked to inherit are left null so the folder step can fill them, and only literal
        /// custom entries are written.
        /// </summary>
        private static DocumentProfile CreateDocumentProfileRequestCore(DocumentUploadFields document_upload_fields)
        {
            var document_profile = new DocumentProfile
            {
                Name = document_upload_fields.Description,
                Author = ShouldInheritValueFromFolder(document_upload_fields.Author) ? null : document_upload_fields.Author,
                Class = ShouldInheritValueFromFolder(document_upload_fields.Class) ? null : document_upload_fields.Class,
                Comment = document_upload_fields.Comments,
                Database = document_upload_fields.Database,
                DefaultSecurity = document_upload_fields.SecurityDefaultVisibility,
                Location = document_upload_fields.Location,
                Operator = ShouldInheritValueFromFolder(document_upload_fields.Operator) ? null : document_upload_fields.Operator,
                SubClass = ShouldInheritValueFromFolder(document_upload_fields.SubClass) ? null : document_upload_fields.SubClass,
                Type = document_upload_fields.Type
            };

            foreach (var field in document_upload_fields.CustomProperties.Values)
            {
                if (field.InheritFromFolder == false)
                {
                    document_profile.Customs[field.PropertyNumber] = field.Value;
                }
            }

            return document_profile;
        }

        /// <summary>
        /// Marks which of Author, Class, Operator, SubClass and the custom slots should come from
        /// the folder; when nothing is marked, the profile step skips fetching the folder.
        /// </summary>
        private static DocumentProfileInheritFlags LoadUploadInheritFlags(DocumentUploadFields document_upload_fields)
        {
            var inherit_flags = new DocumentProfileInheritFlags
            {
                Author = ShouldInheritValueFromFolder(document_upload_fields.Author),
                Class = ShouldInheritValueFromFolder(document_upload_fields.Class),
                Operator = ShouldInheritValueFromFolder(document_upload_fields.Operator),
                SubClass = ShouldInheritValueFromFolder(document_upload_fields.SubClass)
            };

            foreach (var field in document_upload_fields.CustomProperties.Values)
            {
                if (field.InheritFromFolder)
                {
                    inherit_flags.Customs[field.PropertyNumber] = true;
                }
            }

            return inherit_flags;
        }
    }
}
