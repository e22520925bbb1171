using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using PriraTor.Connectors.iManageWork.Library;
using PriraTor.Connectors.iManageWork.Library.Models;

namespace PriraTor.Connectors.iManageWork.Common;

/// <summary>
/// Builds a new document's trustees: those of its container (when inherited), then those of the document to copy
/// security from, then the added ones; a later entry for the same id replaces an earlier one. Lists with no entry
/// are null, so the server applies its defaults.
/// </summary>
public class DocumentSecurityBuilder
{
    private readonly ILogger _logger;
    private readonly IRestClient _client;
    private readonly DocumentSecurityBuilderOptions _options;

    public DocumentSecurityBuilder(ILogger logger, IRestClient client, DocumentSecurityBuilderOptions options)
    {
        _logger = logger;
        _client = client;
        _options = options;
    }

    public async Task<DocumentSecurityTrustees> BuildAsync(CancellationToken cancellation_token)
    {
        var users = new List<Trustee>();
        var groups = new List<Trustee>();
        if (_options.InheritFromParent != null)
        {
            _logger.LogDebug("Inheriting security from " + _options.InheritFromParent.Id);
            Add((await _client.GetSecurityAsync(_options.InheritFromParent).ConfigureAwait(false)).Data, users, groups);
        }
        if (!string.IsNullOrEmpty(_options.CopyFromDocument))
        {
            _logger.LogDebug("Copying security from document " + _options.CopyFromDocument);
            Add((await _client.GetDocumentSecurityAsync(_options.CopyFromDocument).ConfigureAwait(false)).Data, users, groups);
        }
        Add(new DocumentSecurityTrustees { UserTrustees = _options.AppendUserTrustees?.ToList(), GroupTrustees = _options.AppendGroupTrustees?.ToList() }, users, groups);
        return new DocumentSecurityTrustees { UserTrustees = users.Count > 0 ? users : null, GroupTrustees = groups.Count > 0 ? groups : null };
    }

    private static void Add(DocumentSecurityTrustees trustees, List<Trustee> users, List<Trustee> groups)
    {
        void Merge(List<Trustee> to, IEnumerable<Trustee> from)
        {
            foreach (var trustee in from ?? Enumerable.Empty<Trustee>())
            {
                to.RemoveAll(x => x.Id == trustee.Id);
                to.Add(trustee);
            }
        }
        Merge(users, trustees?.UserTrustees);
        Merge(groups, trustees?.GroupTrustees);
    }
}
