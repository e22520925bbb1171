// Stand-in for the FentaZo Application Service: WCF over basicHttpBinding (SOAP 1.1, the default tempuri.org contract and
// DataContract names), for the operations 025's RenlaRen library calls: the signed-in user's roles, MIME types, document
// types and their fields, transaction types (with their record's XML schema), workflows of a document type and their
// fields, host applications with their companies, and documents added with their content, as a queue item of a workflow
// or on their own. Basic authentication against the users of the store; requests on any path (a client that takes the
// stand-in as its web proxy reaches it for any host name).
// Keeps <data-folder>/fentazo.xml (configuration, and the documents it is given with their typed field values) and the
// documents' content in <data-folder>/content/<id>.
// Usage: FentaZoServer <port> <data-folder>   (sample/: user scanner, password scan)
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace FentaZoServer
{
    static class Program
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tempuri = "http://tempuri.org/";
        static readonly XNamespace Api = "http://schemas.datacontract.org/2004/07/RenlaRen.FentaZo.API";
        static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";
        static readonly XNamespace Xs = "http://www.w3.org/2001/XMLSchema";
        static string _folder;
        static XElement _store;

        static string StorePath => Path.Combine(_folder, "fentazo.xml");

        static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: FentaZoServer <port> <data-folder>");
                return 2;
            }
            _folder = args[1];
            _store = XElement.Load(StorePath);
            Directory.CreateDirectory(Path.Combine(_folder, "content"));
            var builder = WebApplication.CreateBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();
            app.Run(Answer);
            app.Start();
            Console.WriteLine($"FentaZo stand-in listening on http://127.0.0.1:{port}/");
            app.WaitForShutdown();
            return 0;
        }

        /// <summary>One SOAP call, one at a time: its answer, a SOAP fault for a refusal, or 401 for a wrong user.</summary>
        static async System.Threading.Tasks.Task Answer(HttpContext http)
        {
            var body = XElement.Parse(await new StreamReader(http.Request.Body).ReadToEndAsync());
            var request = body.Element(Soap + "Body").Elements().First();
            var operation = ((string)http.Request.Headers["SOAPAction"]).Trim('"').Split('/').Last();
            XElement answer;
            lock (_store)
            {
                var user = SignedIn(http.Request.Headers.Authorization);
                if (user == null)
                {
                    http.Response.StatusCode = 401;
                    http.Response.Headers.WWWAuthenticate = "Basic realm=\"FentaZo\"";
                    return;
                }
                try
                {
                    answer = Call(operation, request, user);
                    Console.WriteLine($"{operation} by {user.Attribute("Name").Value}");
                }
                catch (FaultException ex)
                {
                    http.Response.StatusCode = 500;
                    answer = new XElement(Soap + "Fault", new XElement("faultcode", "s:Client"), new XElement("faultstring", ex.Message));
                    Console.WriteLine($"{operation}: {ex.Message}");
                }
            }
            http.Response.ContentType = "text/xml; charset=utf-8";
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer));
            await http.Response.WriteAsync(envelope.ToString(SaveOptions.DisableFormatting), Encoding.UTF8);
        }

        static XElement SignedIn(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic "))
                return null;
            var pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(':', 2);
            return _store.Elements("User").FirstOrDefault(u => string.Equals((string)u.Attribute("Name"), pair[0], StringComparison.OrdinalIgnoreCase) && (string)u.Attribute("Password") == pair[1]);
        }

        static XElement Call(string operation, XElement request, XElement user)
        {
            int Argument(string name) => (int)request.Element(Tempuri + name);
            switch (operation)
            {
                case "GetCurrentUserRoles":
                    return Result(operation, (string)user.Attribute("Roles"));
                case "GetAllMimeTypes":
                    return Result(operation, _store.Elements("MimeType").Select(m => Record("MimeType", m, "ID", "Name")));
                case "GetDocumentTypes":
                    return Result(operation, _store.Elements("DocumentType").Select(DocumentType));
                case "GetFieldsByDocumentTypeID":
                    return Result(operation, Fields(Find("DocumentType", Argument("DocumentTypeID"))));
                case "GetTransactionTypeByID":
                    return Result(operation, TransactionType(Find("TransactionType", Argument("TransactionTypeID"))).Elements());
                case "GetFentaZoWorkflowByDocumentTypeID":
                    return Result(operation, _store.Elements("FentaZoWorkflow").Where(w => (int)w.Attribute("DocumentType_ID") == Argument("DocumentTypeID"))
                        .Select(w => Record("FentaZoWorkflow", w, "DisplayName", "ID")));
                case "GetFieldsByFentaZoWorkflowID":
                    return Result(operation, Fields(Find("FentaZoWorkflow", Argument("FentaZoWorkflowID"))));
                case "GetHostApplications":
                    return Result(operation, _store.Elements("HostApplication").Select(h => HostApplication(h, (bool)request.Element(Tempuri + "LoadGraph"))));
                case "GetHostApplicationByID":
                    return Result(operation, HostApplication(Find("HostApplication", Argument("ApplicationID")), (bool)request.Element(Tempuri + "LoadGraph")).Elements());
                case "AddDocumentWithContent":
                    return new XElement(Tempuri + "StreamedDocument", Related("RelatedDocument", Add(request, null)));
                case "AddQueueItem":
                    var queue_item = new XElement("QueueItem");
                    var document = Add(request, queue_item);
                    return new XElement(Tempuri + "StreamedQueueItem", Related("RelatedDocument", document),
                        Related("RelatedQueueItem", Record("WorkflowItem", queue_item, "FentaZoWorkflow_ID", "ID")));
            }
            throw new FaultException($"The stand-in does not serve '{operation}'.");
        }

        /// <summary>
        /// Stores the request's document (and its queue item when given one) with the values of its document, transaction and
        /// workflow fields as typed on the wire, and its content; the document as stored, with its new ID.
        /// </summary>
        static XElement Add(XElement request, XElement queue_item)
        {
            var sent = request.Element(Tempuri + "RelatedDocument");
            string Member(XElement contract, string name) => (string)contract?.Element(Api + name);
            var type = Find("DocumentType", (int)sent.Element(Api + "DocumentType_ID"));
            var company_id = (int)sent.Element(Api + "Company_ID");
            if (!_store.Elements("HostApplication").Elements("Company").Any(c => (int)c.Attribute("ID") == company_id))
                throw new FaultException($"No company has the ID {company_id}.");
            var id = _store.Elements("Document").Select(d => (long)d.Attribute("ID")).DefaultIfEmpty(0).Max() + 1;
            var document = new XElement("Document", new XAttribute("ID", id), new XAttribute("DocumentType_ID", type.Attribute("ID").Value),
                new XAttribute("Company_ID", company_id), new XAttribute("ParentID", Member(sent.Element(Api + "HostApplicationLocalData"), "ParentID") ?? ""));
            foreach (var name in new[] { "FileName", "CreatedBy", "CreatedOn" })
                document.SetAttributeValue(name, Member(sent, name));
            Values(document, "Document", type, sent);
            Values(document, "Transaction", Find("TransactionType", (int)type.Attribute("TransactionType_ID")), sent.Element(Api + "HostApplicationLocalData"));
            if (queue_item != null)
            {
                var sent_item = request.Element(Tempuri + "RelatedQueueItem");
                var workflow = Find("FentaZoWorkflow", (int)sent_item.Element(Api + "FentaZoWorkflow_ID"));
                if ((string)workflow.Attribute("DocumentType_ID") != type.Attribute("ID").Value)
                    throw new FaultException($"Workflow '{workflow.Attribute("DisplayName").Value}' is not a workflow of document type '{type.Attribute("Name").Value}'.");
                queue_item.Add(new XAttribute("ID", _store.Elements("Document").Attributes("QueueItem_ID").Select(a => (long)a).DefaultIfEmpty(0).Max() + 1), new XAttribute("FentaZoWorkflow_ID", workflow.Attribute("ID").Value));
                document.Add(new XAttribute("QueueItem_ID", queue_item.Attribute("ID").Value), new XAttribute("FentaZoWorkflow_ID", workflow.Attribute("ID").Value));
                Values(document, "Workflow", workflow, sent_item);
            }
            File.WriteAllBytes(Path.Combine(_folder, "content", id.ToString()), Convert.FromBase64String((string)request.Element(Tempuri + "BoxedContent") ?? ""));
            _store.Add(document);
            _store.Save(StorePath);
            return Record("Document", document, "Company_ID", "CreatedBy", "CreatedOn", "DocumentType_ID", "FileName", "ID");
        }

        /// <summary>The sent DocumentMetaDatas as Value elements of that area, each a field of the owner, with its xsi:type.</summary>
        static void Values(XElement document, string area, XElement owner, XElement contract)
        {
            foreach (var meta_data in contract?.Element(Api + "DocumentMetaDatas")?.Elements() ?? Enumerable.Empty<XElement>())
            {
                var name = (string)meta_data.Element(Api + "FieldName");
                if (!owner.Elements("Field").Any(f => string.Equals((string)f.Attribute("Name"), name, StringComparison.OrdinalIgnoreCase)))
                    throw new FaultException($"{owner.Name} '{owner.Attribute(owner.Name == "FentaZoWorkflow" ? "DisplayName" : "Name").Value}' has no field '{name}'.");
                var value = meta_data.Element(Api + "Value");
                var type = (string)value?.Attribute(Xsi + "type");
                document.Add(new XElement("Value", new XAttribute("Area", area), new XAttribute("Name", name),
                    new XAttribute("Type", type == null ? "" : value.GetNamespaceOfPrefix(type.Split(':')[0]) + type.Split(':').Last()), value?.Value));
            }
        }

        static XElement Find(string kind, int id)
        {
            return _store.Elements(kind).FirstOrDefault(e => (int)e.Attribute("ID") == id) ?? throw new FaultException($"No {kind} has the ID {id}.");
        }

        static XElement DocumentType(XElement type) => Record("DocumentType", type, "ID", "Name", "OutputSetting", "TransactionType_ID");

        static XElement[] Fields(XElement owner) => owner.Elements("Field").Select(f => Record("Field", f, "Name", "Required", "Type")).ToArray();

        static XElement HostApplication(XElement application, bool load_graph)
        {
            var record = Record("HostApplication", application, "ID", "Name");
            if (load_graph)
                record.AddFirst(new XElement(Api + "Companies", application.Elements("Company").Select(c => Record("Company", c, "CompanyName", "ID"))));
            return record;
        }

        /// <summary>A transaction type with the XML schema of its record: one typed element a field.</summary>
        static XElement TransactionType(XElement type)
        {
            var schema = new XElement(Xs + "schema", new XAttribute(XNamespace.Xmlns + "xs", Xs),
                new XElement(Xs + "element", new XAttribute("name", type.Attribute("Name").Value), new XElement(Xs + "complexType", new XElement(Xs + "sequence",
                    type.Elements("Field").Select(f => new XElement(Xs + "element", new XAttribute("name", f.Attribute("Name").Value), new XAttribute("type", f.Attribute("Type").Value)))))));
            return new XElement(Api + "TransactionType", new XElement(Api + "Name", type.Attribute("Name").Value), new XElement(Api + "XMLSchema", schema.ToString(SaveOptions.DisableFormatting)));
        }

        /// <summary>A data contract of the store element's attributes, members in the serializer's (ordinal) order.</summary>
        static XElement Record(string contract, XElement source, params string[] members)
        {
            return new XElement(Api + contract, members.OrderBy(m => m, StringComparer.Ordinal).Where(m => source.Attribute(m) != null).Select(m => new XElement(Api + m, source.Attribute(m).Value)));
        }

        /// <summary>A message contract member holding a data contract's members.</summary>
        static XElement Related(string member, XElement record) => new XElement(Tempuri + member, record.Elements());

        /// <summary>The answer of a data contract operation: its Result element holding the value, the items or the members.</summary>
        static XElement Result(string operation, object content)
        {
            return new XElement(Tempuri + (operation + "Response"), new XElement(Tempuri + (operation + "Result"),
                new XAttribute(XNamespace.Xmlns + "a", Api), new XAttribute(XNamespace.Xmlns + "i", Xsi), content));
        }

        sealed class FaultException : Exception
        {
            public FaultException(string message) : base(message)
            {
            }
        }
    }
}
