using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using RenlaRen.FentaZo.API;

namespace RenlaRen.FentaZo
{
    /// <summary>
    /// A document to create in FentaZo: its type by name, the company and parent (system) record it belongs to, and the
    /// values of its document, transaction and workflow fields; with a workflow id it enters that workflow as a queue item.
    /// </summary>
    internal class Document
    {
        private readonly ServiceClient _client;
        private readonly ILogger _logger;

        public Document(ServiceClient client, ILogger logger)
        {
            _client = client;
            _logger = logger ?? NullLogger.Instance;
        }

        public int CompanyId { get; set; }

        public string DocumentType { get; set; }

        public string SystemRecordId { get; set; }

        public string FileName { get; set; }

        public string CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }

        public int WorkflowId { get; set; }

        public List<DocumentField> DocumentFields { get; } = new List<DocumentField>();

        public List<DocumentField> TransactionFields { get; } = new List<DocumentField>();

        public List<DocumentField> WorkflowFields { get; } = new List<DocumentField>();

        public long DocumentId { get; private set; }

        /// <summary>Creates the document with the content of the file; false, with the reason, when FentaZo refuses it.</summary>
        public bool Create(string path, out string error)
        {
            error = null;
            var document_type = _client.GetDocumentTypes().FirstOrDefault(i => string.Equals(i.Name, DocumentType, StringComparison.CurrentCultureIgnoreCase));
            if (document_type == null)
            {
                error = $"Cannot find a document type with name '{DocumentType}'";
                return false;
            }

            var document = new API.Document
            {
                Company_ID = CompanyId,
                DocumentType_ID = document_type.ID,
                FileName = FileName,
                CreatedBy = CreatedBy,
                CreatedOn = CreatedOn,
                HostApplicationLocalData = new HostApplicationLocalData { ParentID = SystemRecordId, DocumentMetaDatas = MetaData(TransactionFields) },
                DocumentMetaDatas = MetaData(DocumentFields)
            };
            var content = File.ReadAllBytes(path);
            try
            {
                if (WorkflowId != 0)
                {
                    var queue_item = new WorkflowItem { FentaZoWorkflow_ID = WorkflowId, DocumentMetaDatas = MetaData(WorkflowFields) };
                    _client.GetServiceInternal().AddQueueItem(ref document, ref queue_item, content, null);
                    _logger.LogInformation("Created queue item '{0}' in workflow '{1}'", queue_item.ID, WorkflowId);
                }
                else
                {
                    _client.GetServiceInternal().AddDocumentWithContent(ref document, content, null);
                }
            }
            catch (FaultException e)
            {
                error = e.Message;
                return false;
            }

            DocumentId = document.ID;
            _logger.LogInformation("Created document '{0}'", DocumentId);
            return true;
        }

        private static DocumentMetaData[] MetaData(List<DocumentField> fields) => fields.Select(field => new DocumentMetaData { FieldName = field.Name, Value = field.Value }).ToArray();
    }
}
