/*
 * Implements the Dropbox upload action. The field set it offers holds two optional string fields,
 * Folder and Name, and users may also type field names of their own. UploadDocumentAsync reads the
 * two fields through the nested Fields helper, logs on through the connector, and hands the
 * document path, the optional name metadata and the folder to the Dropbox client. The id that
 * comes back is stored as a document reference. Failures come back as an ActionResult rather than
 * an exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Dropbox.Api.Files;
using PriraTor.Connectors.Dropbox.Library;
using PriraTor.Connectors.Sdk.Core;
using PriraTor.Connectors.Sdk.Service;
using PriraTor.Connectors.Sdk.Service.Actions;
using PriraTor.Connectors.Sdk.Service.Actions.Upload;
using PriraTor.Connectors.Sdk.Service.Authorisation;

namespace PriraTor.Connectors.Dropbox.Service.Actions
{
    /// <summary>
    /// Uploads the document into the Folder field's folder (the root when empty), named by the Name field (else the
    /// document's own name); its Dropbox id is returned as DOCID.
    /// </summary>
    [ActionDescriptor( "UploadDocument", "Upload Document", Description = "Upload a New Document." )]
    internal class UploadDocumentProvider : IUpload
    {
        /// <summary>
        /// Used for every upload to build a Dropbox client from the connection settings and
        /// authorisation passed with that call.
        /// </summary>
        private readonly Connector _connector;

        public UploadDocumentProvider( Connector connector )
        {
            _connector = connector;
        }

        /// <summary>
        /// Defines no upload settings of its own and reports success.
        /// </summary>
        public bool SettingDefinitions( IContext context, ISettings upload_settings )
        {
            return true;
        }

        public Task<ActionResult> GetBuiltinUploadFieldsAsync( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSetDefinition upload_field_set, CancellationToken cancellation_token )
        {
            // Only string values are offered, and arbitrary field names are accepted alongside the
            // two built-in ones.
            upload_field_set.AvailableFieldTypes = Fields.FIELD_TYPES;
            upload_field_set.AllowArbitraryFieldNameEntry = true;
            // Neither built-in field requires a value (ValueRequiredTypes.None), which is why
            // Fields.Load turns a missing or blank value into null.
            upload_field_set.AddField( Fields.FIELD_NAME_FOLDER, "", true, Fields.FIELD_TYPES, Fields.FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None );
            upload_field_set.AddField( Fields.FIELD_NAME_NAME, "", true, Fields.FIELD_TYPES, Fields.FIELD_TYPE_STRING, 0, 0, ValueRequiredTypes.None );
            return Task.FromResult( new ActionResult( StatusCodes.Success ) );
        }

        /// <summary>
        /// The action adds no custom fields.
        /// </summary>
        public Task<ActionResult> GetCustomUploadFieldsAsync( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet current_field_set, ICustomFields custom_fields, CancellationToken cancellation_token )
        {
            return Task.FromResult( new ActionResult( StatusCodes.Success ) );
        }

        public async Task<ActionResult> UploadDocumentAsync( IContext context, ISettings connection_settings, ClientAuthorisation client_authorisation, ISettings upload_settings, IFieldSet upload_field_set, string document_path, string index_file_path, IDocumentReferenceCollection document_references, CancellationToken cancellation_token )
        {
            try
            {
                var fields = new Fields();
                fields.Load( upload_field_set );

                // On a failed logon the connector's own status is returned, with "Error logging
                // on" placed before its errors; the client is not used on that path.
                ActionResult client_result = _connector.CreateClient( context, connection_settings, client_authorisation, out IDropboxClient client );
                if ( client_result.Status != StatusCodes.Success )
                {
                    context.LogDebugMessage( LogLevel.Error, "Error logging on" );
                    return new ActionResult( client_result.Status, new[] { "Error logging on" }.Concat( client_result.Errors ) );
                }

                context.LogDebugMessage( LogLevel.Debug, "Uploading document to Dropbox" );
                // LoadDocument gives null when no Name was entered, otherwise metadata carrying
                // the new file name; fields.Folder is null when the Folder field is blank.
                var result = await client.UploadFileAsync( document_path, fields.LoadDocument( document_path ), fields.Folder ).ConfigureAwait( false );
                if ( !result.Success )
                {
                    // The client's error text is appended so the caller sees why Dropbox refused
                    // the upload.
                    return new ActionResult( StatusCodes.Failed, "Document Upload failed - " + result.ErrorMessage );
                }

                context.LogDebugMessage( LogLevel.Debug, "Adding document reference: DocumentId=" + result.Value.Id );
                // The Dropbox id is stored under DOCID and passed for all three value arguments.
                document_references.Add( "DOCID", "Document ID", result.Value.Id, result.Value.Id, result.Value.Id, DocumentReferenceTypes.String );
                return new ActionResult( StatusCodes.Success );
            }
            catch ( Exception ex )
            {
                // Any exception, including cancellation, is logged and turned into a Failed result
                // carrying its message.
                context.LogException( LogLevel.Exception, ex );
                return new ActionResult( StatusCodes.Failed, "UploadDocumentAsync Ex: " + ex.Message );
            }
        }

        /// <summary>
        /// Holds one upload's trimmed field values; UploadDocumentAsync creates a new instance for
        /// each call.
        /// </summary>
        private class Fields
        {
            internal const string FIELD_NAME_FOLDER = "Folder";
            internal const string FIELD_NAME_NAME = "Name";
            internal const string FIELD_TYPE_STRING = "String";
            internal static readonly string[] FIELD_TYPES = { FIELD_TYPE_STRING };

            public string Folder { get; private set; }
            public string Name { get; private set; }

            public void Load( IFieldSet action_field_set )
            {
                string GetFieldValue( string field_name )
                {
                    // A missing field, a null, empty or whitespace-only value all become null; any
                    // other value is trimmed, e.g. "  /Reports " becomes "/Reports".
                    var value = action_field_set.Fields.Contains( field_name ) ? action_field_set.Fields[field_name].Value : null;
                    return string.IsNullOrWhiteSpace( value ) ? null : value.Trim();
                }

                Folder = GetFieldValue( FIELD_NAME_FOLDER );
                Name = GetFieldValue( FIELD_NAME_NAME );
            }

            /// <summary>
            /// The new file's name when the Name field is given (with the document's extension when it has none); null
            /// leaves the document's own name.
            /// </summary>
            public Metadata LoadDocument( string document_path )
            {
                if ( Name == null )
                {
                    return null;
                }
                // Name "Invoice" with document "C:\in\scan.pdf" gives "Invoice.pdf"; Name
                // "Invoice.txt" is kept unchanged.
                var name = Path.HasExtension( Name ) ? Name : Name + Path.GetExtension( document_path );
                // Only the name comes from the fields; both timestamps are set to the current UTC
                // time.
                return new FileMetadata( name, null, DateTime.UtcNow, DateTime.UtcNow, null, 0 );
            }
        }
    }
}
