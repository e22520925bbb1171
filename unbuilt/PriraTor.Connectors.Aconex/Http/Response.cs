/*
 * Captures an HTTP reply in memory. The constructor copies the URI, headers, content type, status
 * and reason, then copies the whole body into a MemoryStream rewound to position 0, so the data
 * outlives the web response it came from. Dispose releases only that stream.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;

namespace PriraTor.Connectors.Aconex.Http
{
   internal class Response : IDisposable
   {
      private readonly Uri _responeUri;
      private readonly NameValueCollection _headers;
      private readonly string _contentType;
      private readonly HttpStatusCode _statusCode;
      private readonly string _reasonPhrase;
      private readonly MemoryStream _content;

      private bool _isDisposed;

      internal Response(HttpWebResponse response)
      {
         _responeUri = response.ResponseUri;
         // A new collection is built from the web response's headers, so later changes to either
         // one do not affect the other.
         _headers = new NameValueCollection(response.Headers);
         _contentType = response.ContentType;
         _statusCode = response.StatusCode;
         _reasonPhrase = response.StatusDescription;
         _content = new MemoryStream();

         CopyResponseStream(response);
      }

      private void CopyResponseStream(HttpWebResponse response)
      {
         using (var response_stream = response.GetResponseStream())
         {
            // copy response stream to memory stream for longevity
            response_stream.CopyTo(_content);
            // Rewinding lets callers deserialize from the start without seeking first.
            _content.Seek(0, SeekOrigin.Begin);
         }
      }

      public Uri ResponseUri => _responeUri;

      public NameValueCollection Headers => _headers;

      public string ContentType => _contentType;

      public HttpStatusCode StatusCode => _statusCode;

      public string ReasonPhrase => _reasonPhrase;

      public MemoryStream Content => _content;

      #region IDisposable

      /// <summary>
      /// Calls after the first do nothing; any exception thrown while disposing the stream is
      /// swallowed.
      /// </summary>
      public void Dispose()
      {
         try
         {
            if (!_isDisposed)
            {
               _content.Dispose();

               _isDisposed = true;
            }
         }
         catch
         {
            // do nothing - no big deal
         }
      }

      #endregion
   }
}
