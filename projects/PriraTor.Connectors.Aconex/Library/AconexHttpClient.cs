/*
 * Calls the Aconex REST API with Basic-authenticated XML requests: it reads the current user, the
 * project list and a project's register schema, searches the document register, and registers or
 * supersedes documents. Each public call sends a request through the base client, passes the
 * buffered Response to ThrowIfError and then deserializes the body with XmlSerializer into the
 * matching schema type. Register and supersede calls switch the shared ContentType to multipart;
 * GetRegisterSchema, GetCurrentUser and GetProjects set it back to XML before their requests.
 * OnAppendHeaders adds Basic authentication to every request and, for hosts outside a fixed list,
 * an application key header.
 */
using PriraTor.Connectors.Aconex.Http;
using PriraTor.Connectors.Aconex.Library.Schema;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;

namespace PriraTor.Connectors.Aconex.Library
{
    internal class AconexHttpClient : BasicAuthHttpClient
    {
        /// <summary>
        /// Sent as X-Application-Key on every request to a host that is not in DEVELOPMENT_SERVERS.
        /// </summary>
        private const string APPLICATION_KEY = "YOUR_APPLICATION_KEY";

        /// <summary>
        /// Hosts compared case-insensitively with the base URL's host; requests to these hosts go
        /// without the application key.
        /// </summary>
        private readonly string[] DEVELOPMENT_SERVERS =
        {
            "apidev.aconex.com",
            "apiprod.aconex.com"
        };

        /// <summary>
        /// Starts with XML for both Accept and Content-Type.
        /// </summary>
        public AconexHttpClient( Uri service_url, ILogger logger, UserCredentials credentials )
                        : base( service_url, logger, credentials )
        {
            Accept      = ContentTypes.Xml;
            ContentType = ContentTypes.Xml;
        }

        /// <summary>
        /// Any status other than 200 OK counts as a failure, so a 201 or 204 reply also throws. The
        /// body is first read as an Error document and turned into an AconexApiException; a body
        /// that does not parse as one gives a plain Exception carrying the URI, status and reason.
        /// </summary>
        private void ThrowIfError( Response response )
        {
            if ( response.StatusCode != HttpStatusCode.OK )
            {
                Logger.LogWarning( "Http Request Error: RequestUri={0}; StatusCode={1}; ReasonPhrase={2}", response.ResponseUri, response.StatusCode, response.ReasonPhrase );

                Error error_info = null;

                try
                {
                    var serializer = new XmlSerializer( typeof( Error ) );

                    error_info = (Error) serializer.Deserialize( response.Content );
                }
                catch ( Exception e )
                {
                    Logger.LogWarning( "Unable to deserialize response - " + e.Message );
                    throw new Exception( string.Format( "Http Request Error: RequestUri={0}; StatusCode={1}; ReasonPhrase={2}", response.ResponseUri, response.StatusCode, response.ReasonPhrase ) );
                }

                Logger.LogWarning( "API Error Info: ErrorCode={0}; ErrorDescription={1}; RequestId={2}; SystemTime={3}", error_info.ErrorCode, error_info.ErrorDescription,     error_info.RequestId, error_info.SystemTime );

                throw new AconexApiException( error_info );
            }
        }

        /// <summary>
        /// GETs /projects/{id}/register/schema. A null, empty or blank id throws
        /// ArgumentNullException before any request is made.
        /// </summary>
        public RegisterSchema GetRegisterSchema( string project_id )
        {
            if ( string.IsNullOrWhiteSpace( project_id ) )
            {
                throw new ArgumentNullException( "project_id" );
            }

            ContentType = ContentTypes.Xml;

            using ( var response = Get( "/projects/" + project_id + "/register/schema" ) )
            {
                ThrowIfError( response );

                var serializer = new XmlSerializer( typeof( RegisterSchema ) );

                return (RegisterSchema) serializer.Deserialize( response.Content );
            }
        }

        /// <summary>
        /// POSTs a multipart/mixed body to /projects/{id}/register. The first part holds the XML
        /// document fields. When document_fields.HasFile is true, a second part holds the file at
        /// file_path as Base64, labelled with its file name; file_path is opened only in that case.
        /// </summary>
        public RegisterDocumentResult RegisterDocument( string project_id, RegisterDocumentFields document_fields, string file_path = "" )
        {
            if ( string.IsNullOrWhiteSpace( project_id ) )
            {
                throw new ArgumentNullException( "project_id" );
            }

            // The boundary is the current UTC tick count in hex after fifteen dashes, so each
            // upload gets a new one, and the same string appears in the header and in the body.
            var boundary = ( "---------------" + DateTime.UtcNow.Ticks.ToString( "x" ) );

            ContentType = string.Format( "multipart/mixed; boundary=\"" + boundary + "\"" );

            // The CryptoStream Base64-encodes whatever is written to it into memory_stream. The
            // StreamWriter and the XmlWriter write into memory_stream directly, so all three share
            // one buffer.
            var base64_transform = new ToBase64Transform();

            using ( var memory_stream = new MemoryStream() )
            {
                using ( var writer = new StreamWriter( memory_stream, Encoding.UTF8 ) )
                {
                    using ( var stream = new CryptoStream( memory_stream, base64_transform, CryptoStreamMode.Write ) )
                    {
                        writer.WriteLine( "--" + boundary );
                        writer.WriteLine( "" );

                        // Each writer keeps its own buffer, and flushing before switching writers
                        // keeps the parts in order in memory_stream; without the flush, the
                        // boundary text would land after the XML.
                        writer.Flush();

                        var settings = new XmlWriterSettings { Indent = false };

                        // Disposing the XmlWriter flushes it, and with default settings it leaves
                        // memory_stream open for the writes that follow.
                        using ( var df_writer = XmlWriter.Create( memory_stream, settings ) )
                        {
                            var df_serializer = new XmlSerializer( typeof( RegisterDocumentFields ) );

                            df_serializer.Serialize( df_writer, document_fields );
                        }

                        writer.WriteLine( "" );

                        if ( document_fields.HasFile )
                        {
                            writer.WriteLine( "--" + boundary );
                            writer.WriteLine( "X-Filename: " + Path.GetFileName( file_path ) );
                            writer.WriteLine( "" );

                            writer.Flush();

                            using ( var file_stream = new FileStream( file_path, FileMode.Open, FileAccess.Read ) )
                            {
                                file_stream.CopyTo( stream );
                                // Writes the last partial Base64 block and its padding;
                                // FlushFinalBlock may be called only once per CryptoStream.
                                stream.FlushFinalBlock();
                            }

                            writer.WriteLine("");
                            writer.WriteLine("");
                        }

                        // The closing delimiter, whose trailing '--' marks the end of the
                        // multipart body.
                        writer.Write( "--" + boundary + "--" );

                        writer.Flush();

                        // Rewinds so the base client sends the whole body; its Length also sets
                        // the upload timeout and the progress steps.
                        memory_stream.Seek( 0, SeekOrigin.Begin );

                        using ( var response = Post( "/projects/" + project_id + "/register", memory_stream ) )
                        {
                            ThrowIfError( response );

                            var serializer = new XmlSerializer( typeof( RegisterDocumentResult ) );

                            return (RegisterDocumentResult) serializer.Deserialize( response.Content );
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the same multipart body as RegisterDocument and POSTs it to
        /// /projects/{project_id}/register/{document_id}/supersede; both ids must be non-blank.
        /// </summary>
        public RegisterDocumentResult SupersedeDocument( string project_id, string document_id, RegisterDocumentFields document_fields, string file_path = "" )
        {
            if ( string.IsNullOrWhiteSpace( project_id ) )
            {
                throw new ArgumentNullException( "project_id" );
            }

            if ( string.IsNullOrWhiteSpace( document_id ) )
            {
                throw new ArgumentNullException( "document_id" );
            }

            var boundary = ( "---------------" + DateTime.UtcNow.Ticks.ToString( "x" ) );

            ContentType = string.Format( "multipart/mixed; boundary=\"" + boundary + "\"" );

            var base64_transform = new ToBase64Transform();

            using ( var memory_stream = new MemoryStream() )
            {
                using ( var writer = new StreamWriter( memory_stream, Encoding.UTF8 ) )
                {
                    using ( var stream = new CryptoStream( memory_stream, base64_transform, CryptoStreamMode.Write ) )
                    {
                        writer.WriteLine( "--" + boundary );
                        writer.WriteLine( "" );

                        writer.Flush();

                        var settings = new XmlWriterSettings { Indent = false };

                        using ( var df_writer = XmlWriter.Create( memory_stream, settings ) )
                        {
                            var df_serializer = new XmlSerializer( typeof( RegisterDocumentFields ) );

                            df_serializer.Serialize( df_writer, document_fields );
                        }

                        writer.WriteLine( "" );

                        if ( document_fields.HasFile )
                        {
                            writer.WriteLine( "--" + boundary );
                            writer.WriteLine( "X-Filename: " + Path.GetFileName( file_path ) );
                            writer.WriteLine( "" );

                            writer.Flush();

                            using ( var file_stream = new FileStream( file_path, FileMode.Open, FileAccess.Read ) )
                            {
                                file_stream.CopyTo( stream );
                                stream.FlushFinalBlock();
                            }

                            writer.WriteLine( "" );
                            writer.WriteLine( "" );
                        }

                        writer.Write( "--" + boundary + "--" );

                        writer.Flush();

                        memory_stream.Seek( 0, SeekOrigin.Begin );

                        using ( var response = Post( "/projects/" + project_id + "/register/" + document_id + "/supersede", memory_stream ) )
                        {
                            ThrowIfError( response );

                            var serializer = new XmlSerializer( typeof( RegisterDocumentResult ) );

                            return (RegisterDocumentResult) serializer.Deserialize( response.Content );
                        }
                    }
                }
            }
        }


        /// <summary>
        /// GETs /user and deserializes the reply as a User.
        /// </summary>
        public User GetCurrentUser()
        {
            ContentType = ContentTypes.Xml;

            using ( var response = Get( "/user" ) )
            {
                ThrowIfError( response );

                var serializer = new XmlSerializer( typeof( User ) );

                return (User) serializer.Deserialize( response.Content );
            }
        }

        /// <summary>
        /// GETs /projects and deserializes the reply as ProjectResults.
        /// </summary>
        public ProjectResults GetProjects()
        {
            ContentType = ContentTypes.Xml;

            using ( var response = Get( "/projects" ) )
            {
                ThrowIfError( response );

                var serializer = new XmlSerializer( typeof( ProjectResults ) );

                return (ProjectResults) serializer.Deserialize( response.Content );
            }
        }

        /// <summary>
        /// A null return_fields makes string.Join throw before any request is sent, while a null
        /// search_query is sent as an empty query.
        /// </summary>
        public RegisterSearch SearchDocuments( string project_id, string search_query, IEnumerable<string> return_fields )
        {
            if ( string.IsNullOrWhiteSpace( project_id ) )
            {
                throw new ArgumentNullException( "project_id" );
            }
           
            // The search query is URL-encoded; other values are concatenated as is. Results are sorted
            // by document number and capped at 200.
            using ( var response = Get( "/projects/" + project_id + "/register?search_query=" + Uri.EscapeDataString( search_query ?? "" ) + "&return_fields=" + string.Join(",",return_fields) + "&sort_field=docno&search_type=NUMBER_LIMITED&search_result_size=200" ) )
            {
                ThrowIfError( response );

                var serializer = new XmlSerializer( typeof( RegisterSearch ) );

                return ( RegisterSearch ) serializer.Deserialize( response.Content );
            }
        }

        /// <summary>
        /// Runs the blocking search on a thread-pool thread. The token cancels the task only if it
        /// is signalled before the search starts; a request already under way runs to completion.
        /// </summary>
        public Task<RegisterSearch> SearchDocumentsAsync( string project_id, string search_query, IEnumerable<string> return_fields, CancellationToken cancellation_token )
        {
            return Task.Run( () => SearchDocuments( project_id, search_query, return_fields ), cancellation_token );
        }

        /// <summary>
        /// Authorization comes from the base override, and the key header follows when the host
        /// needs it.
        /// </summary>
        protected override void OnAppendHeaders()
        {
            base.OnAppendHeaders();

            if ( IsApiKeyRequired() )
            {
                Headers.Set("X-Application-Key", APPLICATION_KEY);
            }
        }

        /// <summary>
        /// True unless the base URL's host equals one of DEVELOPMENT_SERVERS, compared with
        /// current-culture case-insensitivity: apidev.aconex.com needs no key, and any other host
        /// does.
        /// </summary>
        private bool IsApiKeyRequired()
        {
            return !DEVELOPMENT_SERVERS.Any( host => BaseUrl.DnsSafeHost.Equals( host, StringComparison.CurrentCultureIgnoreCase ) );
        }
    }
}
