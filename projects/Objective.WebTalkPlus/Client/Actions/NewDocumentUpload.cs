/*
 * Creates a new document in an Objective ECM repository from a local file by mapping a fixed set
 * of built-in profile fields, plus catalogue-backed custom fields, onto a create-document request.
 * Each public entry point builds its own API client through the injected factory and returns the
 * factory's result unchanged when that fails, so no client is kept between calls. The Catalogue ID
 * chosen in the browse dialog is read back by GetCustomUploadFieldsAsync to fill custom fields,
 * and UploadDocumentAsync later reads both built-in and custom values to build and send the
 * request. Exceptions are caught per method, shown to the user, logged as warnings and returned as
 * ActionResult.Error.
 */
using PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions;
using PriraTor.Connectors.Sdk.Client.Actions;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Upload;
using PriraTor.Connectors.ObjectiveWebTalkPlus.UI.Wpf.BrowseObjectDefinitions;
using PriraTor.Connectors.Sdk.Client;
using PriraTor.Connectors.Sdk.Client.Actions.Upload;
using PriraTor.Connectors.Shared.Core;
using PriraTor.Connectors.Shared.Core.Environment;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using Microsoft.Extensions.Logging;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.Sdk.Core;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Client.Actions
{
    /// <summary>
    /// Upload action whose only state is the client factory, so one instance can serve separate
    /// calls with different connection settings.
    /// </summary>
    class NewDocumentUpload :   IAsyncUploadDocument,
                                IActionProvider
    {
        /// <summary>
        /// Keys for the features that this connector supports.
        /// These are the field names that will display in the PriraTor profile designer for selection as "targets".
        /// </summary>
        private const string   CATALOGUE_ID = "Catalogue ID"; 
        private const string   CLASSIFICATION = "Classification"; 
        private const string   COMMENT = "Comment"; 
        private const string   CORPORATE_VALUE = "Corporate Value"; 
        private const string   DOCUMENT_TYPE = "Document Type";
        private const string   NAME = "Name"; 
        private const string   PARENT_ID = "Parent ID"; 
        /// <summary>
        /// A non-empty Status value must start with P or D in any case; anything else makes
        /// ShouldPublishDocument throw and the upload fail.
        /// </summary>
        private const string   STATUS = "Status"; 

        /// <summary>
        /// A factory to create the API client
        /// </summary>
        private readonly IApiClientFactory  _clientFactory;


        public NewDocumentUpload( IApiClientFactory client_factory )
        {
            _clientFactory = client_factory;
        }


        /// <summary>
        /// Opens a picker only for Document Type and Catalogue ID and writes the chosen item back
        /// through field_value; any other field name returns Ok with field_value unchanged, as does
        /// a dialog that does not return true.
        /// </summary>
        public ActionResult  BrowseStaticFieldValue( IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, string field_name, ref string field_value )
        {
            try
            {
                // The second out value from the factory is not needed here and is discarded.
                ActionResult    create_result = _clientFactory.CreateApiClient( context, connection_settings, out EcmHttpClient   objective_client, out string    _ );

                if ( create_result != ActionResult.Ok )
                {
                    return create_result;
                }

                switch ( field_name )
                {
                    case DOCUMENT_TYPE:
                        // Document Type stores the type's Name rather than its id, because
                        // UploadDocumentAsync resolves the definition by name.
                        if ( BrowseObjectDefinitionsView.ShowDialog( context.Logger, objective_client, new Type[] { typeof(ResponseObjectType) }, "Select Document Type", context.OwnerWindowHandle, out object @object ) == true )
                        {
                            // If the selected object is not a ResponseObjectType, the as cast
                            // yields null and reading Name throws, which the catch below turns
                            // into Error.
                            field_value = ( @object as ResponseObjectType ).Name;
                        }
                        break;

                    case CATALOGUE_ID:
                        if ( BrowseObjectDefinitionsView.ShowDialog( context.Logger, objective_client, new Type[] { typeof(ResponseCatalogue) }, "Select Catalogue", context.OwnerWindowHandle, out object @object1 ) == true )
                        {
                            // Catalogue ID stores the catalogue's Id, which
                            // GetCustomUploadFieldsAsync reads from the built-in fields.
                            field_value = ( @object1 as ResponseCatalogue ).Id;
                        }
                        break;
                }

                return ActionResult.Ok;
            }
            catch ( Exception ex )
            {
                // The short message goes to the user; the full exception text goes to the logger.
                context.LogUserErrorMessage( $"Browse static field value failed. Ex={ex.Message}" );
                context.Logger.LogWarning( ex, ex.ToString() );
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Declares the eight built-in fields; only Name, Parent ID and Document Type are passed
        /// true with ValueRequiredTypes.Both, and Document Type defaults to "document". The
        /// trailing true is set on exactly the two fields BrowseStaticFieldValue can browse.
        /// </summary>
        public ActionResult  GetBuiltinUploadFields( IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSetDefinition upload_field_set )
        {
            upload_field_set.AddField( NAME,                        defaultValue: string.Empty, true,  fieldTypes: UploadFieldTypes.StringOnly,   defaultType: "String",  minLength: 0, maxLength: 0, ValueRequiredTypes.Both,    false );
            upload_field_set.AddField( PARENT_ID,                   defaultValue: string.Empty, true,  fieldTypes: UploadFieldTypes.StringOnly,   defaultType: "String",  minLength: 0, maxLength: 0, ValueRequiredTypes.Both,    false );
            upload_field_set.AddField( DOCUMENT_TYPE,               defaultValue: "document",   true,  fieldTypes: UploadFieldTypes.StringOnly,   defaultType: "String",  minLength: 0, maxLength: 0, ValueRequiredTypes.Both,    true  );
            upload_field_set.AddField( CATALOGUE_ID,                defaultValue: string.Empty, false, fieldTypes: UploadFieldTypes.StringOnly,   defaultType: "String",  minLength: 0, maxLength: 0, ValueRequiredTypes.Neither, true  );
            // Classification is declared number-only because UploadDocumentAsync parses it with
            // int.TryParse, and Corporate Value is boolean-only because it goes through
            // StringConverter.ConvertToBoolean.
            upload_field_set.AddField( CLASSIFICATION,              defaultValue: string.Empty, false, fieldTypes: UploadFieldTypes.NumberOnly,   defaultType: "Number",  minLength: 0, maxLength: 0, ValueRequiredTypes.Neither, false );
            upload_field_set.AddField( COMMENT,                     defaultValue: string.Empty, false, fieldTypes: UploadFieldTypes.StringOnly,   defaultType: "String",  minLength: 0, maxLength: 0, ValueRequiredTypes.Neither, false );
            upload_field_set.AddField( CORPORATE_VALUE,             defaultValue: string.Empty, false, fieldTypes: UploadFieldTypes.BooleanOnly,  defaultType: "Boolean", minLength: 0, maxLength: 0, ValueRequiredTypes.Neither, false );
            upload_field_set.AddField( STATUS,                      defaultValue: string.Empty, false, fieldTypes: UploadFieldTypes.StringOnly,   defaultType: "String",  minLength: 0, maxLength: 0, ValueRequiredTypes.Neither, false );

            // Arbitrary names and every field type are allowed so users can add custom fields,
            // which UploadDocumentAsync resolves against the catalogue.
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            upload_field_set.AvailableFieldTypes = UploadFieldTypes.All;

            return ActionResult.Ok;
        }

        /// <summary>
        /// Reads the Catalogue ID already entered among the built-in fields and asks the catalogue
        /// manager to append that catalogue's fields to custom_fields through an appender.
        /// </summary>
        public async Task<ActionResult>  GetCustomUploadFieldsAsync( IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token )
        {
            try
            {
                ActionResult    create_result = _clientFactory.CreateApiClient( context, connection_settings, out EcmHttpClient   objective_client, out string    _ );

                if ( create_result != ActionResult.Ok )
                {
                    return create_result;
                }

                // The indexer relies on Catalogue ID having been declared in
                // GetBuiltinUploadFields.
                string  catalogue_id = current_field_set.BuiltinFields[ CATALOGUE_ID ].Value;

                if ( string.IsNullOrEmpty( catalogue_id ) )
                {
                    context.LogUserErrorMessage( $"A valid Catalogue ID is required to auto populate fields" );
                    context.Logger.LogWarning( "A valid Catalogue ID is required to auto populate fields" );
                    // A missing catalogue is reported as Skipped, not Error, so only the
                    // auto-populate step is abandoned.
                    return ActionResult.Skipped;
                }

                var catalogue_repository = new CatalogueRepository( objective_client );
                var catalogue_fields_manager = new DocumentCatalogueFieldsManager( context.Logger, catalogue_repository );
                var fields_appender = new CustomFieldsAppender( custom_fields );

                // ConfigureAwait(false) avoids resuming on the caller's context, which may be a UI
                // thread given the dialogs above.
                await catalogue_fields_manager
                            .PopulateCustomFieldsFromCatalogue( catalogue_id, fields_appender )
                            .ConfigureAwait( continueOnCapturedContext: false );

                return ActionResult.Ok;
            }
            catch ( Exception ex )
            {
                context.LogUserErrorMessage( $"Get custom upload fields failed. Ex={ex.Message}" );
                context.Logger.LogWarning( ex, ex.ToString() );
                return ActionResult.Error;
            }
        }

        /// <summary>
        /// Reports success without adding any setting definitions.
        /// </summary>
        public bool  SettingDefinitions( IContext context, ISettings setting_definitions )
        {
            return true;
        }

        /// <summary>
        /// Builds the request from built-in fields, adds catalogue updates from custom fields, then
        /// opens the file and creates the document, recording the new id as a reference. Any
        /// failure before the file is opened returns without contacting CreateDocument.
        /// </summary>
        public async Task<ActionResult>  UploadDocumentAsync( IContext context, ISettings connection_settings, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, IDocumentInfo document_info, CancellationToken cancellation_token )
        {
            try
            {
                ActionResult    create_result = _clientFactory.CreateApiClient( context, connection_settings, out EcmHttpClient   objective_client, out string _ );

                if ( create_result != ActionResult.Ok )
                {
                    return create_result;
                }

                var catalogue_repository = new CatalogueRepository( objective_client );
                var type_definition_repository = new TypeDefinitionRepository( objective_client );
                var create_document_request = new RequestDocument();

                // Only non-empty values are applied, so empty fields keep the request's defaults;
                // Catalogue ID has no case here and is ignored, since catalogue data comes only
                // from custom fields.
                foreach ( var target in upload_field_set.BuiltinFields )
                {
                    if ( string.IsNullOrEmpty( target.Value ) == false )
                    {
                        context.Logger.LogInformation( $"Setting '{target.Name}' = '{target.Value}'" );

                        switch ( target.Name )
                        {
                            case CLASSIFICATION:
                                // For example "3" sets Classification to 3, while "3.5" or "abc"
                                // returns Error before the file is opened.
                                if ( int.TryParse( target.Value, out int classVal ) )
                                {
                                    create_document_request.Classification = classVal;
                                }
                                else
                                {
                                    context.Logger.LogWarning( $"Classification '{target.Value}' is not a valid number" );
                                    context.LogUserErrorMessage( $"Classification '{target.Value}' is not a valid number" );
                                    return ActionResult.Error;
                                }
                                break;

                            case COMMENT:
                                create_document_request.Comment = target.Value;
                                break;

                            case CORPORATE_VALUE:
                                create_document_request.CorporateValue = StringConverter.ConvertToBoolean( target.Value );
                                break;

                            case DOCUMENT_TYPE:
                                {
                                    context.Logger.LogInformation( $"Finding type definition by name '{target.Value}'" );
                                    // Each Document Type value costs a lookup by name; the
                                    // returned definition's Id becomes DefinitionId, and any
                                    // exception from the lookup reaches the catch below.
                                    ResponseObjectType  type_definition = await type_definition_repository.GetDefinitionByName( target.Value ).ConfigureAwait( continueOnCapturedContext: false );
                                    create_document_request.DefinitionId = type_definition.Id;
                                }
                                break;

                            case NAME:
                                create_document_request.Name = target.Value;
                                break;

                            case PARENT_ID:
                                create_document_request.ParentId = target.Value;
                                break;

                            case STATUS:
                                // For example "Published" gives true and "draft" gives false,
                                // while "Final" throws and the upload returns Error.
                                create_document_request.Publish = ShouldPublishDocument( target.Value );
                                break;
                        }
                    }
                }

                var catalogue_fields_manager = new DocumentCatalogueFieldsManager( context.Logger, catalogue_repository );
                var field_resolver = new CatalogueFieldResolver( context.Logger, catalogue_repository );
                var field_value_formatter = new CatalogueFieldValueFormatter( context.Logger );
                // Each custom field is wrapped in a read-only adapter and the sequence is
                // materialized once before the catalogue manager reads it.
                ReadOnlyCustomFieldAdapter[]  custom_fields = upload_field_set.CustomFields.Select( f => new ReadOnlyCustomFieldAdapter( f )).ToArray();
                // Passes false for throw_for_invalid_field_names, so the manager is asked not to
                // throw for custom field names that do not resolve to catalogue fields.
                create_document_request.Catalogues = await catalogue_fields_manager
                                                                .BuildCatalogueUpdatesFromCustomFields( custom_fields,
                                                                                                        field_resolver,
                                                                                                        throw_for_invalid_field_names: false,
                                                                                                        field_value_formatter )
                                                                .ConfigureAwait( continueOnCapturedContext: false );

                context.Logger.LogInformation( $"Opening read-only file stream '{document_path}'" );

                // The file is opened only after all field mapping has succeeded, and stays open
                // until CreateDocument finishes because the request's Content is this stream; the
                // using disposes it after the return.
                using ( var stream = File.OpenRead( document_path ) )
                {
                    create_document_request.FileName = Path.GetFileName( document_path );
                    create_document_request.Content = stream;

                    // Stream length is cast to int only for this formatted log message.
                    context.Logger.LogInformation( $"Creating new document. FileLength={ByteFormatter.FormatValue( ( int )stream.Length, ByteFormats.Auto, "#,##0", "#,##0.0" )}" );

                    ResponseEDocument   document = await objective_client
                                                            .CreateDocument( create_document_request )
                                                            .ConfigureAwait( continueOnCapturedContext: false );

                    // The new document's Id is recorded under the key "DocumentId" as an
                    // external-id reference, filling all three value arguments.
                    document_references.Add( "DocumentId", "Document ID", document.Id, document.Id, document.Id, DocumentReferenceTypes.ExternalId );

                    return ActionResult.Ok;
                }
            }
            catch ( Exception ex )
            {
                context.LogUserErrorMessage( $"Upload new version failed. Error={ex.Message}" );
                context.Logger.LogWarning( ex, ex.ToString() );
                return ActionResult.Error;
            }
        }


        /// <summary>
        /// Decides publishing from the first letter of the status, compared case-insensitively
        /// under the current culture; UploadDocumentAsync only calls it with non-empty values.
        /// </summary>
        private bool    ShouldPublishDocument( string document_state )
        {
            if ( document_state.StartsWith( "P", StringComparison.CurrentCultureIgnoreCase ) )
            {
                return true;
            }
            else if ( document_state.StartsWith( "D", StringComparison.CurrentCultureIgnoreCase ) )
            {
                return false;
            }
            else
            {
                // The exception is not handled here; it reaches UploadDocumentAsync's catch and
                // becomes Error.
                throw new ArgumentException( $"Document state '{document_state}' is not supported", nameof(document_state) );
            }
        }
    }
}
