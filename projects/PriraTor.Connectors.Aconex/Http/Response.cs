/*
 * Holds a fully buffered copy of an HTTP reply: the constructor reads the status, headers, content
 * type and the whole body into memory, so the underlying HttpWebResponse can be closed right
 * afterwards. Callers read Content starting at position 0 and dispose the Response to release the
 * buffer.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;

namespace PriraTor.Connectors.Aconex.Http
{
    internal class Response : IDisposable
    {
        private readonly Uri                 _responeUri;
        private readonly NameValueCollection _headers;
        private readonly string              _contentType;
        private readonly HttpStatusCode      _statusCode;
        private readonly string              _reasonPhrase;
        private readonly MemoryStream        _content;

        private bool _isDisposed;

        internal Response( HttpWebResponse response )
        {
            _responeUri   = response.ResponseUri;
            // Copies the headers into a separate collection so they stay valid after the web
            // response is disposed.
            _headers      = new NameValueCollection( response.Headers );
            _contentType  = response.ContentType;
            _statusCode   = response.StatusCode;
            _reasonPhrase = response.StatusDescription;
            _content      = new MemoryStream();

            CopyResponseStream( response );
        }

        private void CopyResponseStream( HttpWebResponse response )
        {
            using ( var stream = response.GetResponseStream() )
            {
                stream.CopyTo( _content );

                // Rewinds the buffer so deserializers read from the start of the body.
                _content.Seek( 0, SeekOrigin.Begin );
            }
        }

        public Uri ResponseUri
        {
            get { return _responeUri; }
        }

        public NameValueCollection Headers
        {
            get { return _headers; }
        }

        public string ContentType
        {
            get { return _contentType; }
        }

        public HttpStatusCode StatusCode
        {
            get { return _statusCode; }
        }

        public string ReasonPhrase
        {
            get { return _reasonPhrase; }
        }

        public MemoryStream Content
        {
            get { return _content; }
        }


        /// <summary>
        /// Calling Dispose more than once does nothing, and any exception raised while releasing
        /// the buffer is swallowed, so Dispose never throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                if ( !_isDisposed )
                {
                    _content.Dispose();

                    _isDisposed = true;
                }
            }
            // ReSharper disable once EmptyGeneralCatchClause
            catch
            {
            }
        }
    }
}
