using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml.Linq;
using PriraTor.Connectors.DocuWare.Library.Exceptions;
using PriraTor.Connectors.DocuWare.Library.Models;

namespace PriraTor.Connectors.DocuWare.Library
{
    /// <summary>
    /// Client of the DocuWare Platform REST service (XML) under the server's "DocuWare/Platform" address: signs in with
    /// Logon, keeps the session cookie and signs out when disposed. File cabinets are named by name or id; the bool
    /// methods answer false for a cabinet the server does not list. A refused login throws UnauthorisedException, a
    /// refused cabinet ForbiddenException, any other failed request HttpRequestException.
    /// </summary>
    public class RestClient : IDisposable
    {
        private readonly HttpClient _client;

        public RestClient(string server_url)
        {
            _client = new HttpClient { BaseAddress = new Uri(server_url.TrimEnd('/') + "/DocuWare/Platform/") };
        }

        public void Logon(string user_name, string password)
        {
            Send(HttpMethod.Post, "Account/Logon", new FormUrlEncodedContent(new Dictionary<string, string> { ["UserName"] = user_name, ["Password"] = password }));
        }

        public bool GetFileCabinetFields(string cabinet, out FileCabinetField[] fields)
        {
            fields = null;
            string cabinet_id = FindFileCabinetId(cabinet);
            if (cabinet_id == null)
                return false;

            fields = Send(HttpMethod.Get, "FileCabinets/" + cabinet_id, null).Element("Fields").Elements("Field")
                .Select(field => new FileCabinetField
                {
                    DatabaseName = (string)field.Attribute("DBFieldName"),
                    FieldType = (CabinetFieldTypes)Enum.Parse(typeof(CabinetFieldTypes), (string)field.Attribute("DWFieldType"), true)
                })
                .ToArray();
            return true;
        }

        /// <summary>Stores the file as a new document with the index values (a null value is sent as an empty field).</summary>
        public bool StoreDocument(string path, string cabinet, CabinetFieldValue[] values, out long id)
        {
            var document = new XElement("Document", new XElement("Fields", values.Select(value =>
                new XElement("Field", new XAttribute("FieldName", value.FieldName),
                    value.FieldValue == null ? null : new XElement(value.FieldValue is DateTime ? "DateTime" : value.FieldValue is decimal ? "Decimal" : "String", value.FieldValue)))));
            return Upload(path, cabinet, "", document, out id);
        }

        /// <summary>Adds the file as a new version of the parent document; id is the new version's document id.</summary>
        public bool UploadNewVersion(string path, string cabinet, long parent, out long id)
        {
            return Upload(path, cabinet, "/" + parent + "/Versions", null, out id);
        }

        public void Dispose()
        {
            _client.GetAsync("Account/Logoff").GetAwaiter().GetResult().Dispose();
            _client.Dispose();
        }

        private bool Upload(string path, string cabinet, string documents_path, XElement document, out long id)
        {
            id = 0;
            string cabinet_id = FindFileCabinetId(cabinet);
            if (cabinet_id == null)
                return false;

            using (var file = File.OpenRead(path))
            {
                var content = new MultipartFormDataContent();
                if (document != null)
                    content.Add(new StringContent(document.ToString(), Encoding.UTF8, "application/xml"), "document");
                content.Add(new StreamContent(file), "file", Path.GetFileName(path));
                id = (long)Send(HttpMethod.Post, $"FileCabinets/{cabinet_id}/Documents{documents_path}", content).Attribute("Id");
            }
            return true;
        }

        /// <summary>The id of the listed file cabinet with this name (ignoring case) or id; null when none.</summary>
        private string FindFileCabinetId(string cabinet)
        {
            return Send(HttpMethod.Get, "FileCabinets", null).Elements("FileCabinet")
                .Where(item => string.Equals((string)item.Attribute("Name"), cabinet, StringComparison.OrdinalIgnoreCase) || (string)item.Attribute("Id") == cabinet)
                .Select(item => Uri.EscapeDataString((string)item.Attribute("Id")))
                .FirstOrDefault();
        }

        /// <summary>The answer's XML (null when empty); the server's message goes into the exception of a failed request.</summary>
        private XElement Send(HttpMethod method, string path, HttpContent content)
        {
            using (var request = new HttpRequestMessage(method, path) { Content = content })
            using (var response = _client.SendAsync(request).GetAwaiter().GetResult())
            {
                string text = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                switch (response.StatusCode)
                {
                    case HttpStatusCode.Unauthorized:
                        throw new UnauthorisedException(text);
                    case HttpStatusCode.Forbidden:
                        throw new ForbiddenException(text);
                }
                if (!response.IsSuccessStatusCode)
                    throw new HttpRequestException($"DocuWare server answered {(int)response.StatusCode} {response.ReasonPhrase}: {text}");
                return text.Length == 0 ? null : XElement.Parse(text);
            }
        }
    }
}
