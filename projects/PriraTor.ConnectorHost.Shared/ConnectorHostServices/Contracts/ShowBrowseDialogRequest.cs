/*
 * Request for IKfiBrowseService.ShowBrowseDialogAsync, shaped like GetFieldValuesRequest. It
 * carries the ids, the connection and browse setting states, and display and hidden values as two
 * string arrays.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace PriraTor.ConnectorHost.Shared.ConnectorHostServices.Contracts;

[ProtoContract(ImplicitFields = ImplicitFields.AllPublic)]
public class ShowBrowseDialogRequest
{
    public RequestContext Context { get; set; }

    public string ConnectorId { get; set; }

    public string ActionId { get; set; }

    public List<ConnectorSettingValue> ConnectionSettings { get; set; }

    public List<ConnectorSettingValue> BrowseSettings { get; set; }

    public string[] DisplayValues { get; set; }

    public string[] HiddenValues { get; set; }
}
