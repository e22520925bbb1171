using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using RenlaRen.FentaZo.API;

namespace RenlaRen.FentaZo
{
    /// <summary>
    /// A connection to the FentaZo Application Service at the Service URL: the generated proxy on a basic HTTP binding
    /// (transport security for https), signed in with Windows credentials when a domain is given, else with Basic.
    /// </summary>
    internal class ServiceClient
    {
        private static readonly XNamespace Xs = "http://www.w3.org/2001/XMLSchema";

        private readonly FentaZoServiceClient _service;

        public ServiceClient(Uri url, Credentials credentials, ILogger logger)
        {
            Url = url;
            Credentials = credentials;
            var signed_in = !string.IsNullOrEmpty(credentials.Username);
            var windows = signed_in && !string.IsNullOrEmpty(credentials.Domain);
            var binding = new BasicHttpBinding(url.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : signed_in ? BasicHttpSecurityMode.TransportCredentialOnly : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                ReaderQuotas = XmlDictionaryReaderQuotas.Max
            };
            binding.Security.Transport.ClientCredentialType = !signed_in ? HttpClientCredentialType.None : windows ? HttpClientCredentialType.Windows : HttpClientCredentialType.Basic;
            _service = new FentaZoServiceClient(binding, new EndpointAddress(url));
            if (windows)
            {
                _service.ClientCredentials.Windows.ClientCredential = new NetworkCredential(credentials.Username, credentials.Password, credentials.Domain);
            }
            else if (signed_in)
            {
                _service.ClientCredentials.UserName.UserName = credentials.Username;
                _service.ClientCredentials.UserName.Password = credentials.Password;
            }
            (logger ?? NullLogger.Instance).LogDebug("FentaZo client for '{0}' with {1} authentication", url, binding.Security.Transport.ClientCredentialType);
        }

        public Uri Url { get; }

        public Credentials Credentials { get; }

        public FentaZoServiceClient GetServiceInternal() => _service;

        public void Close() => _service.Close();

        /// <summary>The signed-in user's roles, ';'-separated.</summary>
        public string GetCurrentUserRoles() => _service.GetCurrentUserRoles();

        public MimeType[] GetMimeTypes() => _service.GetAllMimeTypes();

        public DocumentType[] GetDocumentTypes() => _service.GetDocumentTypes();

        public Field[] GetDocumentTypeFields(int document_type_id) => _service.GetFieldsByDocumentTypeID(document_type_id);

        public Field[] GetFieldsByWorkflowId(int workflow_id) => _service.GetFieldsByFentaZoWorkflowID(workflow_id);

        public HostApplication[] GetHostApplications() => _service.GetHostApplications(false);

        /// <summary>The host application with its companies.</summary>
        public HostApplication GetHostApplicationById(int host_application_id) => _service.GetHostApplicationByID(host_application_id, true);

        /// <summary>The transaction type's name and the typed elements of its XML schema.</summary>
        public TransactionTypeSchema GetTransactionTypeSchema(int transaction_type_id)
        {
            var transaction_type = _service.GetTransactionTypeByID(transaction_type_id);
            return new TransactionTypeSchema
            {
                Name = transaction_type.Name,
                Fields = XDocument.Parse(transaction_type.XMLSchema).Descendants(Xs + "element").Where(element => element.Attribute("type") != null)
                    .Select(element => new TransactionTypeField { Name = (string)element.Attribute("name"), Type = (string)element.Attribute("type") }).ToList()
            };
        }
    }
}
