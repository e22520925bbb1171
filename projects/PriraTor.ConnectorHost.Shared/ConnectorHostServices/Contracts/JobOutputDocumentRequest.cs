/*
 * Request for IJobOutputDocumentService.OutputDocument: the connector and action ids, the
 * connection and output setting states, and the path of the one document to output.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class JobOutputDocumentRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }

    public string ActionId { get; set; }

    public List<ConnectorSettingValue> ConnectionSettings { get; set; }

    public List<ConnectorSettingValue> OutputSettings { get; set; }

    public string DocumentPath { get; set; }
}
