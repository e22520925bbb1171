// Stand-in for the T1 Financials web server: answers the SOAP 1.1 calls of 086's F1_ServicesSoapClient and
// ADF_ServicesSoapClient at <ServerUrl>/F1_Services.asmx and <ServerUrl>/ADF_Services.asmx on 127.0.0.1.
// Usage: T1FinancialsServer <port> <data-file.json>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace T1FinancialsServer
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: T1FinancialsServer <port> <data-file.json>");
                return 2;
            }
            var services = new Services(FinancialsData.Load(args[1]), Path.GetDirectoryName(Path.GetFullPath(args[1])));
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Console.WriteLine($"T1FinancialsServer listening on http://127.0.0.1:{port}/");
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Answer(services, context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"error: {ex.Message}");
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        /// <summary>Reads the envelope, runs the operation named by the body's first element and writes the reply.</summary>
        static void Answer(Services services, HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            Service service = path.EndsWith("/F1_Services.asmx", StringComparison.OrdinalIgnoreCase) ? Service.F1
                : path.EndsWith("/ADF_Services.asmx", StringComparison.OrdinalIgnoreCase) ? Service.Adf : null;
            // Only POSTs to the two .asmx paths are answered; any GET, such as one asking for the
            // WSDL, gets 404 here, whereas an ASP.NET .asmx service answers GET with its help page
            // or WSDL.
            if (service == null || context.Request.HttpMethod != "POST")
            {
                context.Response.StatusCode = 404;
                return;
            }
            // The operation is taken from the body's first element and the SOAPAction header is
            // ignored, unlike an ASP.NET .asmx service, which routes on SOAPAction by default.
            var wrapper = XDocument.Load(context.Request.InputStream).Root.Element(Soap + "Body").Elements().First();
            string operation = wrapper.Name.LocalName;
            var request = wrapper.Elements().FirstOrDefault() ?? new XElement("Request");
            XElement result;
            try
            {
                result = services.Run(service, operation, request);
            }
            catch (NotSupportedException ex)
            {
                Console.WriteLine($"{path} {operation}: fault: {ex.Message}");
                Write(context, 500, new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", ex.Message)));
                return;
            }
            var errors = result.Element(service.Ns + "Errors");
            Console.WriteLine($"{path} {operation}: {(errors.Attribute("IsError").Value == "true" ? "error: " + string.Join("; ", errors.Descendants(service.Ns + "WebError").Select(e => e.Attribute("ShortDescription").Value)) : "ok")}");
            result.Name = service.Contract + (operation + "Result");
            Write(context, 200, new XElement(service.Contract + (operation + "Response"), result));
        }

        static void Write(HttpListenerContext context, int status, XElement body)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body));
            byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }

    /// <summary>One of the two services: its contract namespace (wrapper elements) and type namespace (members).</summary>
    sealed class Service
    {
        public static readonly Service F1 = new Service { Contract = "http://MelriLia.com/T1.F1.Public/Services", Ns = "http://VelviNixCorp.com/T1.F1.Public/Services" };
        public static readonly Service Adf = new Service { Contract = "http://VelviNixCorp.com/Public/Services", Ns = "http://MelriLia.com/Public/Services" };
        public XNamespace Contract;
        public XNamespace Ns;
    }
}
