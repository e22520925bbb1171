/*
 * Works out where a scanned document is to be uploaded and what it will be named. It first finds
 * the named workgroup under the scanner batch's ManagedBy container. It then loads that
 * workgroup's work-to-be-allocated folder and confirms the current user can create in it. Only
 * after that does it format the document name against that folder and the document type.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Services;
using JetBrains.Annotations;
using Microsoft.Extensions.Logging;
using PriraTor.ObjectiveEcmApi;
using PriraTor.ObjectiveEcmApi.Extensions;
using PriraTor.ObjectiveEcmApi.Models.Requests;
using PriraTor.ObjectiveEcmApi.Models.Responses;
using PriraTor.ObjectiveEcmApi.Params;
using PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Exceptions;

namespace PriraTor.Connectors.ObjectiveWebTalkPlus.Ralrotro.Upload;

////////////////////////////////////////////////////////////////////
/// Upload Result Container
////////////////////////////////////////////////////////////////////

[UsedImplicitly]
internal record RalrotroUploadResult
{
    public required string DocumentName { get; init; }
    public required DocumentType DocumentType { get; init; }
    public required ResponseRef Parent { get; init; }
}

////////////////////////////////////////////////////////////////////
/// Distribution
////////////////////////////////////////////////////////////////////

[UsedImplicitly]
internal record RalrotroWorkgroupDistributionOptions
{
    public required ScannerBatch ScannerBatch { get; init; }
    public required DocumentType DocumentType { get; init; }
    /// <summary>
    ///     Workgroup Name the document will be uploaded to
    /// </summary>
    public required string WorkgroupName { get; init; }
    /// <summary>
    ///     Document name will be built with this free text included e.g. "{surname} {free_text} Purchase Order"
    /// </summary>
    public required string DocumentNameFreeText { get; init; }
}

[UsedImplicitly]
internal class RalrotroWorkgroupDistribution
{
    public const string SCANNER_BATCH_NAME = "Central";

    private readonly ILogger _logger;
    private readonly EcmHttpClient _client;
    private readonly WorkgroupService _workgroupService;

    public RalrotroWorkgroupDistribution(ILogger logger, EcmHttpClient client, WorkgroupService workgroup_service)
    {
        _logger = logger;
        _client = client;
        _workgroupService = workgroup_service;
    }
    
    /// <summary>
    /// Returns the upload target folder and the formatted name as a tuple, and catches no
    /// exceptions. A missing workgroup, a failed fetch or a failed privilege check stops the run
    /// before any name is built.
    /// </summary>
    public async Task<(ResponseRef ref_workgroup, string document_name)> Execute(RalrotroWorkgroupDistributionOptions options, CancellationToken cancellation_token)
    {
        _logger.LogDebug("Looking for workgroup with name '{Name}'", options.WorkgroupName);
        // The workgroup is looked up only among the children of the scanner batch's ManagedBy
        // container.
        var workgroup = await _workgroupService.FindChildByName(options.ScannerBatch.ManagedBy, options.WorkgroupName).ConfigureAwait(false);
        _logger.LogInformation("Found workgroup {Id}", workgroup.Id);
        
        // The folder id comes from the workgroup's WorkToBeAllocated value, not from the
        // workgroup's own id.
        var work_allocated_folder = await GetWorkAllocationFolderById(workgroup.WorkToBeAllocated).ConfigureAwait(false);
        
        // Only the free text is supplied, and the transaction reference is deliberately left null.
        var document_name_options = new DocumentNameFormatArguments
        {
            FreeText = options.DocumentNameFreeText,
            TransactionReference = null
        };
        
        // A new formatter is built for each call and bound to the target folder and document type.
        // The cancellation token is passed only here, because the lookups above take none.
        var document_name = await new DocumentNameFormatter(_logger, _client, work_allocated_folder, options.DocumentType)
            .Format(document_name_options, cancellation_token).ConfigureAwait(false);

        return (work_allocated_folder, document_name);
    }

    private async Task<ResponseRef> GetWorkAllocationFolderById(string folder_id)
    {
        // Expanding the security details and the current user's privileges puts them in this
        // single response, so the check below can read them without a second request.
        var options = new GetResourceOptions
        {
            Expand = new[] {"security", "security.currentUserPrivileges"}
        };

        _logger.LogInformation("Getting workgroup folder by id {FolderId}", folder_id);
        var folder_object = await _client.GetObjectByIdAsync(folder_id, options).ConfigureAwait(false);
        
        // Assumes the id refers to a folder; CastTo is applied to the result without a type check.
        var folder = folder_object.CastTo<ResponseFolder>();
        
        // CanCreate must be true for the current user on this folder, otherwise the upload is
        // refused by throwing InsufficientCreatePermissionsException.
        if (!folder.Security.CastTo<ResponseSecurityDetails>().CurrentUserPrivileges.CastTo<ResponsePrivilege>().CanCreate)
        {
            _logger.LogWarning("User has insuffient privileges to create document in workgroup folder. Id={Id}", folder.Id);
            throw new InsufficientCreatePermissionsException(folder);
        }

        return folder;
    }
}
