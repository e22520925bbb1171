// Stand-in for the MelriDex / infoRouter web service: answers the SOAP 1.1 calls of 087's srvSoapClient at
// <Host>/srv.asmx on 127.0.0.1 from a library kept in a data folder (melridex.xml and the document files under files/).
// Each answer is the operation's <XResult> holding a <response success=".." error=".."> element, as the web service's
// XML results are; a call without a valid ticket answers "[901]", which makes the connector log in again.
// Usage: MelriDexWebService <port> <data-folder>
using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace MelriDexWebService
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: MelriDexWebService <port> <data-folder>");
                return 2;
            }
            var library = new Library(args[1]);
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"MelriDexWebService listening on http://127.0.0.1:{port}/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(library, context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"error: {ex}");
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>Runs the operation named by the body's first element with its child elements as the arguments.</summary>
        static void Answer(Library library, HttpListenerContext context)
        {
            if (context.Request.HttpMethod != "POST" || !context.Request.Url.AbsolutePath.EndsWith("/srv.asmx", StringComparison.OrdinalIgnoreCase))
            {
                context.Response.StatusCode = 404;
                return;
            }
            var wrapper = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
            string operation = wrapper.Name.LocalName;
            string Arg(string name) => (string)wrapper.Elements().FirstOrDefault(e => e.Name.LocalName == name);
            XElement response;
            try
            {
                response = library.Run(operation, Arg);
                response.SetAttributeValue("success", "true");
                Console.WriteLine($"{operation}: ok");
            }
            catch (LibraryException ex)
            {
                Console.WriteLine($"{operation}: {ex.Message}");
                response = new XElement("response", new XAttribute("success", "false"), new XAttribute("error", ex.Message));
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XElement(Soap + "Body", new XElement(Tempuri + (operation + "Response"), new XElement(Tempuri + (operation + "Result"), response))));
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>A refused call: the message the web service reports in its response's error attribute.</summary>
    sealed class LibraryException : Exception
    {
        public LibraryException(string message) : base(message)
        {
        }
    }
}
