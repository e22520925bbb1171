using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.WebApps.Metadata;

namespace PriraTor.WebApps.SDK.Pages.Forms;

/// <summary>
/// Creates saved forms on a forms page.
/// </summary>
public interface IFormsClient
{
    Task<SavedForm> CreatedSavedForm(string pageId, string? notificationAddress = null,
        CancellationToken cancellationToken = default, IMetadataCollection? metadata = null,
        Guid? campaignId = default);
}
