/*
 * Wraps HttpWebRequest for a fixed base URL: the protected Get, Post, Put and Delete helpers all
 * go through CreateRequest, which builds the absolute URI, applies Accept, ContentType and an
 * optional proxy, sizes the timeout from the upload length, adds headers, streams the body and
 * buffers the reply into a Response. Accept and ContentType stay in effect between calls, while
 * the Headers collection lasts for one request only and is cleared whether or not the request
 * succeeds. Subclasses add per-request headers by overriding OnAppendHeaders, which runs before
 * the body is written. HTTP error statuses come back as Response objects rather than exceptions.
 */
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;

namespace PriraTor.Connectors.Aconex.Http
{
    internal abstract class HttpClient
    {
        public delegate void ProgressDelegate( double percent_completed );

        public event ProgressDelegate UploadProgress;


        /// <summary>
        /// Timeouts are in milliseconds: at least 60 s, or 25 s per whole megabyte of upload once
        /// that exceeds the minimum.
        /// </summary>
        private const int MINIMUM_REQUEST_TIMEOUT = 60000;
        private const int TIMEOUT_PER_MEGABYTE    = 25000;
        private const int BUFFER_SIZE  = 4096;
        /// <summary>
        /// Minimum number of bytes uploaded between two progress reports; larger bodies widen the
        /// step to a thousandth of their length.
        /// </summary>
        private const int PROGRESS_LIMIT = 204800;      // 200k


        private readonly Uri                   _baseUrl;
        private readonly ILogger               _logger;
        private readonly NameValueCollection   _headers;



        /// <summary>
        /// These stay in effect for every later request until they are changed again.
        /// </summary>
        private string _accepts     = ContentTypes.Xml;
        private string _contentType = ContentTypes.Xml;



        public HttpClient( Uri base_url, ILogger logger )
        {
            _baseUrl = base_url;
            _logger  = logger;
            _headers = new NameValueCollection();
        }

        public Uri BaseUrl
        {
            get { return _baseUrl; }
        }
        

        protected ILogger Logger
        {
            get { return _logger; }
        }

        public Uri ProxyAddress { get; set; }

        public NetworkCredential ProxyCredentials { get; set; }

        protected string Accept
        {
            get { return _accepts; }
            set { _accepts = value; }
        }

        protected string ContentType
        {
            get { return _contentType; }
            set { _contentType = value; }
        }

        protected NameValueCollection Headers
        {
            get { return _headers; }
        }

        private Response CreateRequest( string method, string relative_uri, Stream content = null )
        {
            return CreateRequest( method, new Uri( relative_uri, UriKind.Relative ), content );
        }

        /// <summary>
        /// Raises UploadProgress only if there are subscribers, with the percentage rounded to two
        /// decimals, so 33.3333 becomes 33.33.
        /// </summary>
        private void OnUploadProgressChanged( double percent_completed )
        {
            if ( UploadProgress != null )
            {
                percent_completed = Math.Round( percent_completed, 2 );

                UploadProgress( percent_completed );
            }
        }

        /// <summary>
        /// Megabytes are truncated before scaling: 2.9 MB gives 2 x 25 s = 50 s, which is raised to
        /// the 60 s floor, while 10 MB (10485760 bytes) gives 250000 ms.
        /// </summary>
        private int CalculateRequestTimeout( int content_length )
        {
            if ( content_length == 0 )
            {
                return MINIMUM_REQUEST_TIMEOUT;
            }

            var megabytes = (int)( content_length / ( 1024.0 * 1024.0 ) );

            var timeout = Math.Max( megabytes * TIMEOUT_PER_MEGABYTE, MINIMUM_REQUEST_TIMEOUT );
 
            // Rounds to whole seconds; with the current constants the value is already a multiple
            // of 1000.
            return (int) Math.Round( timeout / 1000.0, 0 ) * 1000;
        }

        private Response CreateRequest( string method, Uri relative_uri, Stream content = null )
        {
            try
            {
                var uri = _baseUrl;
                if ( relative_uri != null )
                {
                    uri = new Uri( _baseUrl.AbsoluteUri + relative_uri.ToString().TrimStart('/') );
                }

                var request = (HttpWebRequest) WebRequest.Create( uri );

                request.Method                 = method;
                request.Accept                 = Accept;
                request.ContentType            = ContentType;
                request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                _logger.LogInformation( "Creating http request: {0} {1}", method, uri );

                if ( ProxyAddress != null )
                {
                    var proxy = new WebProxy( ProxyAddress );

                    // Without explicit credentials the proxy authenticates with the default
                    // credentials of the running account.
                    if ( ProxyCredentials == null )
                    {
                        _logger.LogInformation( "Using proxy '{0}' with default network credentials", ProxyAddress );
                        proxy.UseDefaultCredentials = true;
                    }
                    else
                    {
                        _logger.LogInformation( "Using proxy '{0}' with credentials: Domain={1}; User={2}", ProxyAddress, ProxyCredentials.Domain, ProxyCredentials.UserName );
                        proxy.Credentials = ProxyCredentials;
                    }

                    request.Proxy = proxy;
                }

                // A request without a body gets the 60 s minimum.
                var timeout = CalculateRequestTimeout( (int) ( content == null ? 0 : content.Length ) );

                _logger.LogInformation( "Setting Timeout: {0}ms", timeout );

                request.Timeout = timeout;

                // Headers are added before the body is written, because HttpWebRequest rejects
                // header changes once its request stream has been opened.
                AppendHeaders( request );

                WriteContent( request, content );

                return GetResponse( request );
            }
            finally
            {
                // Runs after success or failure, so headers set by a subclass apply to exactly one
                // request and must be added again for the next one.
                _headers.Clear();
            }
        }

        private void AppendHeaders( HttpWebRequest request )
        {
            // Lets subclasses fill Headers before the entries are copied onto the request.
            OnAppendHeaders();

            Logger.LogDebug( "Appending headers: Count={0}", _headers.Count );

            foreach ( var key in _headers.AllKeys )
            {
                request.Headers.Add( key, _headers[ key ] );
            }
        }

        protected virtual void OnAppendHeaders()
        {
        }

        /// <summary>
        /// Progress is reported as 0 first and 100 last even when there is no body, so a listener
        /// always sees a complete run.
        /// </summary>
        private void WriteContent( HttpWebRequest request, Stream content )
        {
            OnUploadProgressChanged( 0d );

            if ( content != null )
            {
                Logger.LogDebug( "Writing content: Length={0}", content.Length );

                // ContentLength must be set before the stream is opened; with write buffering off,
                // the bytes are sent as they are written instead of being held in memory.
                request.ContentLength        = content.Length;
                request.AllowWriteStreamBuffering = false;

                using ( var stream = request.GetRequestStream() )
                {
                    var buffer = new byte[ BUFFER_SIZE ];
                    var read   = 0;
                    // A 10 MB body has length/1000 = 10485, which is below 204800, so reports come
                    // about every 200 KB; a 1 GB body reports about every 1 MB, close to 1000
                    // reports in all.
                    var limit  = Math.Max( PROGRESS_LIMIT, content.Length / 1000 );
                    var next   = limit;

                    while ( ( read = content.Read( buffer, 0, BUFFER_SIZE ) ) > 0 )
                    {
                        stream.Write( buffer, 0, read );

                        if ( content.Position >= next )
                        {
                            // The percentage is the source stream's Position over its Length, so
                            // 409600 of 1638400 bytes gives 25.
                            var percent_completed = (double) content.Position / (double) content.Length * 100.0;

                            OnUploadProgressChanged( percent_completed );

                            next += limit;
                        }
                    }
                }
            }

            OnUploadProgressChanged( 100 );
        }

        /// <summary>
        /// The HttpWebResponse is copied into a Response and disposed here, so callers never hold
        /// the network stream.
        /// </summary>
        private Response GetResponse( HttpWebRequest request )
        {
            Logger.LogDebug( "Getting http response" );

            try
            {
                using ( var response = (HttpWebResponse) request.GetResponse() )
                {
                    return new Response( response );
                }
            }
            catch ( WebException e )
            {
                // Failures with no HTTP reply, such as timeouts or name-resolution errors,
                // propagate. A reply with an error status is returned like any other, and the
                // caller checks StatusCode.
                if ( e.Response == null )
                {
                    throw;
                }

                return new Response( (HttpWebResponse) e.Response );
            }
        }

        /// <summary>
        /// Each verb helper takes an optional body whose Length and Position are read, so the body
        /// has to be a seekable stream.
        /// </summary>
        protected Response Get( string relative_uri, Stream content = null )
        {
            return CreateRequest( "GET", relative_uri, content );
        }

        protected Response Post( string relative_uri, Stream content = null )
        {
            return CreateRequest( "POST", relative_uri, content );
        }

        protected Response Put( string relative_uri, Stream content = null )
        {
            return CreateRequest( "PUT", relative_uri, content );
        }

        protected Response Delete( string relative_uri, Stream content = null )
        {
            return CreateRequest( "DELETE", relative_uri, content );
        }
    }
}
