// Stands in for DotCMIS's AtomPub binding (not served): sends the CMIS 1.1 AtomPub requests of a session over HTTP and
// reads the Atom/CMIS XML answers; an HTTP error becomes a CmisRuntimeException with the server's status and message.
using System.IO;
using System.Net;
using System.Xml.Linq;
using DotCMIS.Exceptions;

namespace DotCMIS.Binding
{
    internal sealed class AtomPubBinding : ICmisBinding
    {
        internal static readonly XNamespace Atom = "http://www.w3.org/2005/Atom";
        internal static readonly XNamespace App = "http://www.w3.org/2007/app";
        internal static readonly XNamespace Cmis = "http://docs.oasis-open.org/ns/cmis/core/200908/";
        internal static readonly XNamespace CmisRa = "http://docs.oasis-open.org/ns/cmis/restatom/200908/";
        internal const string EntryType = "application/atom+xml;type=entry";

        private readonly IAuthenticationProvider _authentication;

        internal AtomPubBinding(IAuthenticationProvider authentication)
        {
            _authentication = authentication;
        }

        public IAuthenticationProvider GetAuthenticationProvider() => _authentication;

        internal XElement Read(string method, string url, XElement body = null, string content_type = EntryType)
        {
            using (var response = Open(method, url, body, content_type))
            using (var stream = response.GetResponseStream())
            {
                return XDocument.Load(stream).Root;
            }
        }

        internal HttpWebResponse Open(string method, string url, XElement body = null, string content_type = EntryType)
        {
            var request = WebRequest.CreateHttp(url);
            request.Method = method;
            _authentication.Authenticate(request);
            if (body != null)
            {
                request.ContentType = content_type;
                using (var stream = request.GetRequestStream())
                {
                    new XDocument(body).Save(stream);
                }
            }
            try
            {
                return (HttpWebResponse)request.GetResponse();
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse response)
            {
                using (response)
                using (var reader = new StreamReader(response.GetResponseStream()))
                {
                    // Every HTTP error status becomes a plain CmisRuntimeException that carries
                    // the status and the response body, unlike DotCMIS, which maps statuses such
                    // as 404 or 409 to their own exception classes.
                    throw new CmisRuntimeException($"{(int)response.StatusCode} {response.StatusDescription}: {reader.ReadToEnd()}");
                }
            }
        }
    }
}
