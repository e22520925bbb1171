/*
 * Wraps the project register web API on top of the Basic-auth HTTP client: it lists projects and
 * the current user, reads a project's register schema, searches the register, and registers or
 * supersedes documents by posting a multipart body that holds the field XML and an optional
 * Base64-encoded file. Every public call sends a request, passes the Response to ThrowIfError,
 * which turns any non-200 reply into an exception, and then deserializes the XML body into a
 * schema type. ContentType is instance state that persists between calls: the register methods set
 * a multipart type, and GetRegisterSchema, GetCurrentUser and GetProjects reset it to XML. An
 * application key header is added to every request unless the base host is one of the listed
 * servers.
 */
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
using PriraTor.Connectors.Aconex.Http;
using PriraTor.Connectors.Aconex.Library.Schema;
using PriraTor.Connectors.Sdk.Core;
using Error = PriraTor.Connectors.Aconex.Library.Schema.Error;

namespace PriraTor.Connectors.Aconex.Library
{
   internal class AconexHttpClient : BasicAuthHttpClient
   {
      /// <summary>
      /// Sent as the X-Application-Key header whenever IsApiKeyRequired returns true.
      /// </summary>
      private const string APPLICATION_KEY = "YOUR_APPLICATION_KEY";

      /// <summary>
      /// Hosts compared against the base URL's host; a match means the application key is left out.
      /// </summary>
      private readonly string[] DEVELOPMENT_SERVERS = new[]
      {
         "apidev.aconex.com",
         "apiprod.aconex.com"
      };

      public AconexHttpClient(Uri service_url, IContextBase logger, UserCredentials credentials)
         : base(service_url, logger, credentials)
      {
         Accept = ContentTypes.Xml;
         ContentType = ContentTypes.Xml;
      }

      #region Private Methods

      /// <summary>
      /// Only status 200 passes; any other code, including other 2xx codes, is handled as an error.
      /// </summary>
      private void ThrowIfError(Response response)
      {
         if (response.StatusCode != HttpStatusCode.OK)
         {
            // http request error - not a standard aconex api error
            Logger.LogDebugMessage(LogLevel.Error, $"Http Request Error: RequestUri={response.ResponseUri}; StatusCode={response.StatusCode}; ReasonPhrase={response.ReasonPhrase}");

            Error error_info = null;

            try
            {
               // The body is parsed as an API Error document; Content is already at position 0
               // because Response rewinds it.
               var serializer = new XmlSerializer(typeof(Error));

               error_info = (Error)serializer.Deserialize(response.Content);
            }
            catch (Exception ex)
            {
               Logger.LogDebugMessage(LogLevel.Error, "Unable to deserialize response - " + ex.Message);
               // If the body is not a valid Error document, for example a body that is not XML,
               // the thrown exception carries only the URI, status and reason.
               throw new Exception(string.Format("Http Request Error: RequestUri={0}; StatusCode={1}; ReasonPhrase={2}", response.ResponseUri, response.StatusCode, response.ReasonPhrase));
            }

            // API request error
            Logger.LogDebugMessage(LogLevel.Error, $"API Error Info: ErrorCode={error_info.ErrorCode}; ErrorDescription={error_info.ErrorDescription}; RequestId={error_info.RequestId}; SystemTime={error_info.SystemTime}");

            // A parsed error becomes an AconexApiException, whose message is chosen from the error
            // code.
            throw new AconexApiException(error_info);
         }
      }

      #endregion

      #region Public Methods

      public RegisterSchema GetRegisterSchema(string project_id)
      {
         if (string.IsNullOrWhiteSpace(project_id))
         {
            // Blank or whitespace-only IDs throw ArgumentNullException as well, not only null.
            throw new ArgumentNullException(nameof(project_id));
         }

         // Reset to XML because an earlier register call leaves a multipart ContentType on the
         // instance.
         ContentType = ContentTypes.Xml;

         using (var response = Get($"/projects/{project_id}/register/schema"))
         {
            ThrowIfError(response);

            // deserialise project info
            var serialiser = new XmlSerializer(typeof(RegisterSchema));

            return (RegisterSchema)serialiser.Deserialize(response.Content);
         }
      }

      public RegisterDocumentResult RegisterDocument(string project_id, RegisterDocumentFields document_fields, string file_path = "")
      {
         if (string.IsNullOrWhiteSpace(project_id))
         {
            throw new ArgumentNullException(nameof(project_id));
         }

         // UTC ticks in hex give a boundary that differs between calls made on different ticks;
         // e.g. a tick count of 255 would give fifteen dashes followed by ff.
         var boundary = "---------------" + DateTime.UtcNow.Ticks.ToString("x");

         // The boundary is quoted in the header but written bare in the body lines below, as
         // multipart parameter quoting allows.
         ContentType = $"multipart/mixed; boundary=\"{boundary}\"";

         var to_base_64 = new ToBase64Transform();

         // The StreamWriter, the XmlWriter and the Base64 CryptoStream all write into this one
         // MemoryStream, so each writer is flushed before another takes over; otherwise buffered
         // text would land after bytes that were written later.
         using (var content = new MemoryStream())
         {
            using (var writer = new StreamWriter(content, Encoding.UTF8))
            using (var base_64_stream = new CryptoStream(content, to_base_64, CryptoStreamMode.Write))
            {
               writer.WriteLine("--" + boundary);

               // must have an empty line before headers
               writer.WriteLine("");

               // Pushes the boundary and the blank line into content before the XmlWriter writes
               // directly to the same stream.
               writer.Flush();

               // With default settings the XmlWriter leaves content open when disposed, and
               // disposing it flushes the XML before the writer's next line.
               using (var xml_writer = XmlWriter.Create(content, new XmlWriterSettings() { Indent = false }))
               {
                  var serialiser = new XmlSerializer(typeof(RegisterDocumentFields));

                  // RegisterDocumentFields serializes itself through its own WriteXml, producing a
                  // Document element.
                  serialiser.Serialize(xml_writer, document_fields);
               }

               writer.WriteLine("");

               // Without a file only the XML part is sent and file_path is ignored; with one,
               // file_path must name a readable file or FileStream throws.
               if (document_fields.HasFile)
               {
                  writer.WriteLine("--" + boundary);
                  // Only the file name is sent in the part header, not its directory; e.g.
                  // C:\docs\a.pdf gives a.pdf.
                  writer.WriteLine("X-Filename: " + Path.GetFileName(file_path));

                  // must have an empty line before headers
                  writer.WriteLine("");

                  writer.Flush();

                  using (var file = new FileStream(file_path, FileMode.Open, FileAccess.Read))
                  {
                     // File bytes are Base64-encoded on their way into content; FlushFinalBlock
                     // writes the last partial group with its padding, which a plain Flush would
                     // not.
                     file.CopyTo(base_64_stream);
                     base_64_stream.FlushFinalBlock();
                  }

                  writer.WriteLine("");
                  writer.WriteLine("");
               }

               // The closing delimiter ends with -- and has no trailing newline.
               writer.Write("--" + boundary + "--");
               writer.Flush();

               // Rewinds so the upload reads the body from its first byte, since HttpClient sends
               // from the current position.
               content.Seek(0, SeekOrigin.Begin);

               // Post runs inside the writer usings, so the stream is still open while it is sent.
               using (var response = Post($"/projects/{project_id}/register", content))
               {
                  ThrowIfError(response);

                  // deserialise project info
                  var serialiser = new XmlSerializer(typeof(RegisterDocumentResult));

                  return (RegisterDocumentResult)serialiser.Deserialize(response.Content);
               }
            }
         }
      }

      /// <summary>
      /// Builds the same multipart body as RegisterDocument and posts it to the supersede path for
      /// document_id; blank IDs throw ArgumentNullException.
      /// </summary>
      public RegisterDocumentResult SupersedeDocument(string project_id, string document_id, RegisterDocumentFields document_fields, string file_path = "")
      {
         if (string.IsNullOrWhiteSpace(project_id))
         {
            throw new ArgumentNullException(nameof(project_id));
         }

         if (string.IsNullOrWhiteSpace(document_id))
         {
            throw new ArgumentNullException(nameof(document_id));
         }

         var boundary = "---------------" + DateTime.UtcNow.Ticks.ToString("x");

         ContentType = $"multipart/mixed; boundary=\"{boundary}\"";

         var to_base_64 = new ToBase64Transform();

         using (var content = new MemoryStream())
         {
            using (var writer = new StreamWriter(content, Encoding.UTF8))
            using (var base_64_stream = new CryptoStream(content, to_base_64, CryptoStreamMode.Write))
            {
               writer.WriteLine("--" + boundary);

               // must have an empty line before headers
               writer.WriteLine("");

               writer.Flush();

               using (var xml_writer = XmlWriter.Create(content, new XmlWriterSettings() { Indent = false }))
               {
                  var serialiser = new XmlSerializer(typeof(RegisterDocumentFields));

                  serialiser.Serialize(xml_writer, document_fields);
               }

               writer.WriteLine("");

               if (document_fields.HasFile)
               {
                  writer.WriteLine("--" + boundary);
                  writer.WriteLine("X-Filename: " + Path.GetFileName(file_path));

                  // must have an empty line before headers
                  writer.WriteLine("");

                  writer.Flush();

                  using (var file = new FileStream(file_path, FileMode.Open, FileAccess.Read))
                  {
                     file.CopyTo(base_64_stream);
                     base_64_stream.FlushFinalBlock();
                  }

                  writer.WriteLine("");
                  writer.WriteLine("");
               }

               writer.Write("--" + boundary + "--");
               writer.Flush();

               content.Seek(0, SeekOrigin.Begin);

               using (var response = Post($"/projects/{project_id}/register/{document_id}/supersede", content))
               {
                  ThrowIfError(response);

                  // deserialise project info
                  var serialiser = new XmlSerializer(typeof(RegisterDocumentResult));

                  return (RegisterDocumentResult)serialiser.Deserialize(response.Content);
               }
            }
         }
      }

      public User GetCurrentUser()
      {
         ContentType = ContentTypes.Xml;

         using (var response = Get("/user"))
         {
            ThrowIfError(response);

            // deserialise project info
            var serialiser = new XmlSerializer(typeof(User));

            return (User)serialiser.Deserialize(response.Content);
         }
      }

      public ProjectResults GetProjects()
      {
         ContentType = ContentTypes.Xml;

         using (var response = Get("/projects"))
         {
            ThrowIfError(response);

            // deserialise project info
            var serialiser = new XmlSerializer(typeof(ProjectResults));

            return (ProjectResults)serialiser.Deserialize(response.Content);
         }
      }

      /// <summary>
      /// A null search_query becomes an empty query, while a null return_fields makes string.Join
      /// throw ArgumentNullException; fields are joined with commas, e.g. docno and title give
      /// docno,title.
      /// </summary>
      public RegisterSearch SearchDocuments(string project_id, string search_query, IEnumerable<string> return_fields)
      {
         if (string.IsNullOrWhiteSpace(project_id))
         {
            throw new ArgumentNullException(nameof(project_id));
         }

         // The search query is URL-encoded; the field list is placed into the URL as is. Results
         // are sorted by document number and capped at 200.
         using (var response = Get($"/projects/{project_id}/register?search_query={Uri.EscapeDataString(search_query ?? "")}&return_fields={string.Join(",", return_fields)}&sort_field=docno&search_type=NUMBER_LIMITED&search_result_size=200"))
         {
            ThrowIfError(response);

            // deserialise project info
            var serialiser = new XmlSerializer(typeof(RegisterSearch));

            return (RegisterSearch)serialiser.Deserialize(response.Content);
         }
      }

      /// <summary>
      /// Runs the synchronous search on a thread-pool thread; the token only stops the task if it
      /// is cancelled before the task starts and cannot interrupt a request already in progress.
      /// </summary>
      public Task<RegisterSearch> SearchDocumentsAsync(string project_id, string search_query, IEnumerable<string> return_fields, CancellationToken cancellation_token)
      {
         return Task.Run(() => SearchDocuments(project_id, search_query, return_fields), cancellation_token);
      }

      #endregion

      #region Overrides

      /// <summary>
      /// Runs during each request's header step, after the base class has set the Basic
      /// Authorization header.
      /// </summary>
      protected override void OnAppendHeaders()
      {
         base.OnAppendHeaders();

         if (IsApiKeyRequired())
         {
            // as of v0.18 Aconex require an application key
            Headers.Set("X-Application-Key", APPLICATION_KEY);
         }
      }

      #endregion

      /// <summary>
      /// Compares the base URL's DNS host with each listed server, ignoring case; a match on any of
      /// them returns false, and any other host returns true.
      /// </summary>
      private bool IsApiKeyRequired()
      {
         // development servers don't currently require an app key
         var matching_server = DEVELOPMENT_SERVERS.Any(host => BaseUrl.DnsSafeHost.Equals(host, StringComparison.CurrentCultureIgnoreCase));

         return matching_server == false;
      }
   }
}
